namespace FenroNor.ElriTor.RuleOperator
{
    /// <summary>
    /// Class represents an operator required to perform an operation on a drawing property.
    /// </summary>
    public class DrawingPropertyOperator : CategoryPropertyOperator
    {
        /// <summary>
        /// Creates an instance of the DrawingPropertyOperator class.
        /// </summary>
        /// <param name="category">Drawing file category name.</param>
        /// <param name="property">Property name.</param>
        public DrawingPropertyOperator(string category, string property) :
            base(category, property)
        {
        }
    }
}
