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
        /// Reads and Add share one lock, so every access is serialized.
        /// </summary>
        public bool ContainsKey(TKey key)
        {
            lock (_Padlock)
            {
                return _Dictionary.ContainsKey(key);
            }
        }
        public TValue this[TKey key] 
        {
        	get { lock (_Padlock) { return _Dictionary[key]; } }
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
