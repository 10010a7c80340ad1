using System;

public class TasksManager {
  public static TasksManager Instance = new TasksManager();
  public event Action onTaskSetComplete;

  // Called when the player has done every task of the current set.
  public void CompleteTaskSet() {
    if(onTaskSetComplete != null) {
      onTaskSetComplete();
    }
  }
}
