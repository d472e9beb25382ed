/*
 * A cancellable task that reports its WcfConnectionTaskType.
 */
namespace CALBEREL.Atlas.ExternalProcess
{
    public interface IWcfConnectionTask
    {
        WcfConnectionTaskType TaskType { get; }

        void Cancel();
    }
}
