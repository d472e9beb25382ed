/*
 * License client driven by a poll cycle timer event and asked whether it is alive.
 */
namespace CALBEREL.Atlas.License
{
    public interface IATLicenseClient
    {
        void PollCycleTimerEvent();

        bool IsAlive();
    }
}
