namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Decides which tasks a task list shows.
    /// </summary>
    public interface TaskListFilter
    {
        bool isMatch(Task task);
    }
}
