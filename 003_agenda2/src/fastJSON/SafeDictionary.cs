namespace fastJSON
{
    using System.Collections.Generic;

    // <summary>
    //  Thread safe dictionary
    // </summary>
    public class SafeDictionary<TKey, TValue>
    {
        private readonly object _Padlock = new object();
        private readonly Dictionary<TKey, TValue> _Dictionary = new Dictionary<TKey, TValue>();

        /// <summary>
        /// Reads take no lock, so only Add is serialized against other Adds.
        /// </summary>
        public bool ContainsKey(TKey key)
        {
            return _Dictionary.ContainsKey(key);
        }
        public TValue this[TKey key] 
        {
        	get { return _Dictionary[key]; }
        }
        public void Add(TKey key, TValue value) 
        {
            // Add throws on a duplicate key, so callers racing to insert must check ContainsKey or
            // handle the exception.
            lock (_Padlock)
            {
                _Dictionary.Add(key, value);
            }
        }
	}
}
