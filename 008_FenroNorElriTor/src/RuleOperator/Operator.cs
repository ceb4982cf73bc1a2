namespace FenroNor.ElriTor.RuleOperator
{
    /// <summary>
    /// Base class for rule operators.
    /// </summary>
    public abstract class Operator
    {
        /// <summary>
        /// Creates an instance of the Operator class.
        /// </summary>
        protected Operator()
        {
        }
    }
}
