// Stands in for the public TaskExecutorScript snippet: tasks scheduled from any thread run on the main thread, in Update.
using System.Collections.Generic;
using UnityEngine;

public delegate void Task();

public class TaskExecutorScript : MonoBehaviour
{
    private static TaskExecutorScript instance = null;

    private Queue<Task> tasks = new Queue<Task>();
    private object tasksLock = new object();

    public static TaskExecutorScript Instance
    {
        get { return instance; }
    }

    private void Awake()
    {
        instance = this;
    }

    public void ScheduleTask(Task task)
    {
        lock (tasksLock)
        {
            tasks.Enqueue(task);
        }
    }

    private void Update()
    {
        Task[] dueTasks;
        lock (tasksLock)
        {
            dueTasks = tasks.ToArray();
            tasks.Clear();
        }

        foreach (Task task in dueTasks)
        {
            task();
        }
    }
}
