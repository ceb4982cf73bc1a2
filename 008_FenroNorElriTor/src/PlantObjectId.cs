using System;

namespace FenroNor.ElriTor
{
    /// <summary>
    /// Identifies one plant object by its database row id and its object type (placed or not
    /// placed). The default value has row id 0 and type None and is not valid.
    /// </summary>
    public struct PlantObjectId : IEquatable<PlantObjectId>
    {
        public static readonly PlantObjectId Null = new PlantObjectId();

        private readonly int m_rowId;
        private readonly PlantObjectType m_objectType;

        public PlantObjectId(int rowId, PlantObjectType objectType)
        {
            m_rowId = rowId;
            m_objectType = objectType;
        }

        public int RowId
        {
            get { return m_rowId; }
        }

        public bool IsNull
        {
            get { return this == Null; }
        }

        public bool IsValid
        {
            get { return m_rowId > 0 && m_objectType != PlantObjectType.None; }
        }

        public bool IsPlaced
        {
            get { return m_objectType == PlantObjectType.Placed; }
        }

        public bool Equals(PlantObjectId other)
        {
            return m_rowId == other.m_rowId && m_objectType == other.m_objectType;
        }

        public override bool Equals(object obj)
        {
            return obj is PlantObjectId && Equals((PlantObjectId)obj);
        }

        public override int GetHashCode()
        {
            return (m_rowId * 3) ^ (int)m_objectType;
        }

        public static bool operator ==(PlantObjectId first, PlantObjectId second)
        {
            return first.Equals(second);
        }

        public static bool operator !=(PlantObjectId first, PlantObjectId second)
        {
            return !first.Equals(second);
        }

        /// <summary>
        /// The object type followed by the row id, for example "Placed[12]".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}[{1}]", m_objectType, m_rowId);
        }
    }
}
