namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// One-based counter used by the "C" variable; Reset returns it to 1 and there is no upper
    /// bound check, so Increase at int.MaxValue wraps around.
    /// </summary>
    internal class CounterManager
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CounterManager"/> class.
        /// </summary>
        public CounterManager()
        {
            Value = 1;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the counter to 1
        /// </summary>
        public void Reset()
        {
            Value = 1;
        }

        public void Increase()
        {
            Value++;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the counter number.
        /// </summary>
        public int Value { get; private set; } = 1;

        #endregion
    }
}
