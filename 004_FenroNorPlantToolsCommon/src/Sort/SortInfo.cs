/*
 * Keeps an ordered list of sort levels together with a map of column keys to display names
 * supplied by the caller, which Validate uses only to name a column in its error text. Levels are
 * added at the end and removed or moved by index, with out-of-range indexes ignored. Validate
 * throws a ValidationException with a resource message for the first rule that is broken.
 */
using System.Collections.Generic;

namespace FenroNor.PlantToolsCommon.Sort
{
    public class SortInfo
    {

        private readonly Dictionary<string, string> m_availableColumns;

        /// <summary>
        /// Stores the caller's dictionary itself, so later changes to it show through
        /// AvailableColumns.
        /// </summary>
        public SortInfo(Dictionary<string, string> columns)
        {
            m_availableColumns = columns;
        }

        public Dictionary<string, string> AvailableColumns
        {
            get { return m_availableColumns; }
        }

        private readonly List<SortLevel> m_sortLevels = new List<SortLevel>();
        public List<SortLevel> SortLevels
        {
            get { return m_sortLevels; }
        }

        public SortLevel AddLevel()
        {
            var sortLevel = new SortLevel();
            SortLevels.Add(sortLevel);
            return sortLevel;
        }

        public void DeleteLevel(int levelIndex)
        {
            if (levelIndex >= 0 && levelIndex < SortLevels.Count)
            {
                SortLevels.RemoveAt(levelIndex);
            }
        }

        /// <summary>
        /// Returns the first level whose Column equals the key by ordinal, case-sensitive string
        /// equality, or null.
        /// </summary>
        public SortLevel GetLevelForColumn(string column)
        {
            foreach (var level in m_sortLevels)
            {
                if (level.Column == column)
                {
                    return level;
                }
            }
            return null;
        }

        /// <summary>
        /// Checks in order: at least one level, every level valid, then no column used twice, so an
        /// incomplete level is reported before a duplicate.
        /// </summary>
        internal void Validate()
        {
            if (m_sortLevels.Count == 0)
                throw new ValidationException(global::FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_NoSortLevel);

            foreach (SortLevel level in SortLevels)
            {
                if (!level.IsValid)
                    throw new ValidationException(global::FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_SortLevelsIncomplete);
            }

            foreach (SortLevel level1 in SortLevels)
            {
                foreach (SortLevel level2 in SortLevels)
                {
                    // Reference inequality skips comparing a level with itself.
                    if((level2 != level1) && (level1.Column == level2.Column))
                    {
                        string column = level1.Column;
                        // Uses the display name in the message when the key is known, and the raw
                        // key otherwise.
                        if (m_availableColumns.ContainsKey(level1.Column))
                        {
                            column = m_availableColumns[level1.Column];
                        }
                        throw new ValidationException(string.Format(global::FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ColumnMultipleSort, column));
                    }
                }
            }
        }

        /// <summary>
        /// Swaps with the previous level: [A,B,C] with index 2 gives [A,C,B], and index 0 or an
        /// out-of-range index is ignored.
        /// </summary>
        internal void MoveLevelUp(int index)
        {
            // if not already first element
            if (index > 0 && index < m_sortLevels.Count)
            {
                // get sort level
                var sortLevel = m_sortLevels[index];

                // remove sort level at current position
                m_sortLevels.RemoveAt(index);

                // insert sort level at new position
                m_sortLevels.Insert(index - 1, sortLevel);
            }
        }

        /// <summary>
        /// Swaps with the next level: [A,B,C] with index 0 gives [B,A,C], and the last index or an
        /// out-of-range index is ignored.
        /// </summary>
        internal void MoveLevelDown(int index)
        {
            // if not already last element
            if (index >= 0 && index < m_sortLevels.Count - 1)
            {
                // get sort level
                var sortLevel = m_sortLevels[index];

                // remove sort level at current position
                m_sortLevels.RemoveAt(index);

                // insert sort level at new position
                m_sortLevels.Insert(index + 1, sortLevel);
            }
        }
    }
}
