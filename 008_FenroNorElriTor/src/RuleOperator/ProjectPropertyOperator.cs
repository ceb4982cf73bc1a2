namespace FenroNor.ElriTor.RuleOperator
{
    /// <summary>
    /// Class represents an operator required for a project property operation.
    /// </summary>
    public class ProjectPropertyOperator : CategoryPropertyOperator
    {
        /// <summary>
        /// Creates an instance of the ProjectPropertyOperator class.
        /// </summary>
        /// <param name="category">Category name.</param>
        /// <param name="property">Property name.</param>
        public ProjectPropertyOperator(string category, string property) :
            base(category, property)
        {
        }
    }
}
