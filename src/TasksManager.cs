/*
 * Tells subscribers a task set is complete; with none, completing does nothing.
 */
using System;

public class TasksManager {
  public static TasksManager Instance = new TasksManager();
  public event Action onTaskSetComplete;

  public void CompleteTaskSet() {
    if(onTaskSetComplete != null) {
      onTaskSetComplete();
    }
  }
}
