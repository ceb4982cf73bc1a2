namespace FenroNor.ElriTor.Tag
{
    /// <summary>
    /// Static class that contains helper methods to manipulate tag values and nozzle tags.
    /// </summary>
    public static class TagUtils
    {
        /// <summary>
        /// Determines if the tag value contains no authoring placeholders ('?').
        /// </summary>
        /// <param name="tagValue">Tag value to analyse.</param>
        /// <returns>True if tag is authored and false otherwise.</returns>
        public static bool IsComplete(string tagValue)
        {
            // A null or empty tag is never complete, so an unset tag is always treated as
            // incomplete.
            if (string.IsNullOrEmpty(tagValue))
            {
                return false;
            }
            return (!tagValue.Contains("?"));
        }

        /// <summary>
        /// Returns a the given tag as an incomplete tag by appending a '?' to it's value.
        /// If the given tag is already in incomplete format, then the same tag will be returned
        /// with no modifications.
        /// If the tag is null then returns single character string '?'.
        /// </summary>
        /// <param name="tagValue">Tag value to convert to incomplete format.</param>
        /// <returns>Incomplete format tag.</returns>
        public static string MakeTagIncomplete(string tagValue)
        {
            if (string.IsNullOrEmpty(tagValue))
            {
                return ("?");
            }
            // A '?' is added only when none is present, so calling this repeatedly adds at most
            // one.
            return IsComplete(tagValue) ? tagValue + "?" : tagValue;
        }

        /// <summary>
        /// Assembles the nozzle tag based on a valid nozzle tag selected for placement.
        /// </summary>
        /// <param name="nozzleTag">The nozzle tag to merge with the owner.</param>
        /// <param name="ownerId">The owner that this nozzle tag will be placed on.</param>
        /// <returns>Assembled nozzle tag.</returns>
        public static string AssembleNozzleTag(string nozzleTag, PlantObjectId ownerId)
        {
            // The owner row id keeps nozzle tags unique per owner; the "-" prefix marks an owner
            // that is not yet placed, so "N1" on row 12 gives "N1_12" or "N1_-12".
            if (ownerId.IsValid)
            {
                if (ownerId.IsPlaced)
                {
                    return (string.Format("{0}_{1}", nozzleTag, ownerId.RowId));
                }
                return (string.Format("{0}_-{1}", nozzleTag, ownerId.RowId));
            }
            return (nozzleTag);
        }
    }
}
