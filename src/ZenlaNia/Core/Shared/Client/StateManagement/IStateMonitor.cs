namespace ZenlaNia.Core.Shared.Client.StateManagement
{
    /// <summary>
    /// Marks a class whose State properties are watched by client state management.
    /// </summary>
    public interface IStateMonitor
    {
    }
}
