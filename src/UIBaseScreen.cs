/*
 * A screen whose badge objects are shown or hidden by index.
 */
using UnityEngine;

public class UIBaseScreen : MonoBehaviour {
  public GameObject[] notificationIcons;

  public void SetNotificationIcons(int index, bool show) {
    notificationIcons[index].SetActive(show);
  }
}
