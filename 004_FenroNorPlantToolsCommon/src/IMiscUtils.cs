namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Interface for AcPersMisc or misc.zip
    /// </summary>
    public interface IMiscUtils
    {
        /// <summary>
        /// Stores file in the misc file
        /// </summary>
        /// <param name="filePath"> The file path</param>
        void AddFile(string filePath);

        /// <summary>
        /// Removes file stored in misc
        /// </summary>
        /// <param name="filePath"> The file path</param>
        void RemoveFile(string filePath);

        /// <summary>
        /// Determines if given file is stored in the misc file.
        /// </summary>
        /// <param name="filePath">The file path</param>
        /// <returns>True if exists </returns>
        bool ExistsInMisc(string filePath);

        /// <summary>
        /// Migrates from Acperstorage to zip file.
        /// </summary>
        void MigrateToZip();
    }
}
