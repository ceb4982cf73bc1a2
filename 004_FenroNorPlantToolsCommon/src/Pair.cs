namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Simple generic pair class of two items.
    /// </summary>
    /// <typeparam name="K">1st item type.</typeparam>
    /// <typeparam name="V">2nd item type.</typeparam>
    public class Pair<K, V>
    {
        private K _key;
        private V _value;

        /// <summary>
        /// Leaves Key and Value at their defaults: null for reference types, 0 for int.
        /// </summary>
        public Pair()
        {
        }

        public Pair(K key, V value)
        {
            _key = key;
            _value = value;
        }

        public K Key { get => _key; set => _key = value; }

        public V Value { get => _value; set => _value = value; }
    }

    /// <summary>
    /// Pair of a string key and an int value. Copy duplicates the key through StringCopy.
    /// </summary>
    public class StringIntPair : Pair<string, int>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StringIntPair"/> class.
        /// </summary>
        public StringIntPair()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StringIntPair"/> class.
        /// </summary>
        /// <param name="key">The key of the pair.</param>
        /// <param name="value">The value of the pair.</param>
        public StringIntPair(string key, int value) : base(key, value)
        {
        }

        /// <summary>
        /// Copies a StringIntPair object into a new independent object.
        /// </summary>
        public StringIntPair Copy()
        {
            // The int is a value type, so the copy holds its own value.
            return new StringIntPair(this.Key.StringCopy(), this.Value);
        }
    }

    public class StringPair : Pair<string, string>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StringPair"/> class.
        /// </summary>
        public StringPair()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StringPair"/> class.
        /// </summary>
        /// <param name="key">The key of the pair.</param>
        /// <param name="value">The value of the pair.</param>
        public StringPair(string key, string value) : base(key, value)
        {
        }

        /// <summary>
        /// Copies a StringPair object into a new independent object.
        /// </summary>
        public StringPair Copy()
        {
            // Both strings go through StringCopy.
            return new StringPair(this.Key.StringCopy(), this.Value.StringCopy());
        }
    }

    public class StringObjectPair : Pair<string, object>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StringObjectPair"/> class.
        /// </summary>
        public StringObjectPair()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StringObjectPair"/> class.
        /// </summary>
        /// <param name="key">The key of the pair.</param>
        /// <param name="value">The value of the pair.</param>
        public StringObjectPair(string key, object value) : base(key, value)
        {
        }

        /// <summary>
        /// Copies a StringObjectPair object into a new independent object.
        /// </summary>
        public StringObjectPair Copy()
        {
            // Only the key goes through StringCopy. The object value is the same reference in both
            // pairs, so changes to it show in each.
            return new StringObjectPair(this.Key.StringCopy(), this.Value);
        }
    }
}
