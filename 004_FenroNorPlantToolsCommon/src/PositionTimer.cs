namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// A timer that remembers which dialog it belongs to, so its Elapsed handler can forget that
    /// dialog's last position.
    /// </summary>
    public class PositionTimer : System.Timers.Timer
    {
        public PositionTimer(int dialogId, double interval) : base(interval)
        {
            DialogId = dialogId;
        }

        public int DialogId { get; }
    }
}
