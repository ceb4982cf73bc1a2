namespace FenroNor.ElriTor
{
    public interface IAutogenPropertyProvider
    {
        /// <summary>
        /// Reads the project counter as last used and step. Returns false when the property has no
        /// counter.
        /// </summary>
        bool GetProjectAutogenPropertyValue(string propName, out int lastUsed, out int increment);

        /// <summary>
        /// Gets the next project value without storing it. Store it with the matching Set method.
        /// </summary>
        bool GetProjectAutogenNextValue(string propName, out int nextValue);

        void SetProjectAutogenPropertyValue(string propName, int lastUsed);

        /// <summary>
        /// Drawing counters work like project counters but are kept separately for each drawing
        /// guid.
        /// </summary>
        bool GetDrawingAutogenPropertyValue(string dwgGuid, string propName, out int lastUsed, out int increment);

        bool GetDrawingAutogenNextValue(string dwgGuid, string propName, out int nextValue);

        void SetDrawingAutogenPropertyValue(string dwgGuid, string propName, int lastUsed);
    }
}
