namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Interface for data validator.
    /// </summary>
    public interface IValidator
    {
        /// <summary>
        /// Validate an object.
        /// </summary>
        /// <param name="obj">An object.</param>
        /// <remarks>Throw ValidationException if the object is assessed as invalid.</remarks>
        void Validate(object obj);

        /// <summary>
        /// Determine whether an object is valid.
        /// </summary>
        /// <param name="obj">An object.</param>
        /// <returns>True if the object is valid, false otherise. </returns>
        bool TryValidate(object obj);
    }
}
