namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Marks the Outlook items (contacts, emails, notes) that a task can be made from.
    /// </summary>
    public interface ITaskAttachment
    {
    }
}
