namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Hands out the next free in-basket task order.
    /// </summary>
    public interface IOrderProvider
    {
        int GetNextAvailableTaskOrder();
    }
}
