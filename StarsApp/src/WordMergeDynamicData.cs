using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars
{
    /// <summary>
    /// A class to represent key/value pairs for inserting into a merged document
    /// </summary>
    public class WordMergeDynamicData
    {
        /// <summary>
        /// Shared instance behind Empty; nothing on the base class can add to it, so it stays
        /// empty.
        /// </summary>
        private static WordMergeDynamicData _empty;

        /// <summary>
        /// Keys compare with the default ordinal, case-sensitive string comparer, so "Name" and
        /// "name" are different keys.
        /// </summary>
        protected Dictionary<string, string> items = new Dictionary<string, string>();

        /// <summary>
        /// Hidden constructor - create by calling the constructors.
        /// </summary>
        protected WordMergeDynamicData() { }

        /// <summary>
        /// Get the value from the collection
        /// </summary>
        /// <param name="key">Key to find</param>
        /// <param name="value">Value to return</param>
        /// <returns>True if the value was found</returns>
        public virtual bool TryGetValue(string key, out string value)
        {
            return items.TryGetValue(key, out value);
        }

        /// <summary>
        /// Check whether a key is in the collection
        /// </summary>
        /// <param name="key"></param>
        public virtual bool ContainsKey(string key)
        {
            return items.ContainsKey(key);
        }

        /// <summary>
        /// Add a key to the collection, if it doesn't exist
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        protected virtual void Add(string key, string value)
        {
            // The first value added for a key wins; a later Add with the same key is silently
            // ignored rather than throwing or overwriting.
            if (!items.ContainsKey(key))
                items.Add(key, value);
        }

        /// <summary>
        /// Empty word merge data
        /// </summary>
        public static WordMergeDynamicData Empty
        {
            get
            {
                // Lazily created and not locked, so two threads reading Empty at once may each
                // build an instance; both are empty, so either is usable.
                if (_empty == null)
                {
                    _empty = new WordMergeDynamicData();
                }

                return _empty;
            }
        }
    }
}
