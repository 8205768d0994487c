using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace SelnoVel.Stars.Avetmiss
{
    /// <summary>
    /// A list of common identifiers for countries and their mappings to full names
    /// </summary>
    public class CountryIdentifierList : IDictionary<string, CountryIdentifierItem>
    {
        /// <summary>
        /// The resource name is the default namespace followed by the folder and file name, so
        /// renaming or moving the embedded file breaks loading at first use of Instance.
        /// </summary>
        private const string RESOURCE_NAME = "SelnoVel.Stars.Avetmiss.Resources.Country+identifier+-+revised+3+Dec+2013.txt";

        /// <summary>
        /// Built lazily on first access without locking; two threads reaching Instance together can
        /// each build a list, and the last assignment wins.
        /// </summary>
        private static CountryIdentifierList _instance;
        private readonly Dictionary<string, CountryIdentifierItem> _countryIdentifierItems;

        /// <summary>
        /// Singleton instance
        /// </summary>
        public static CountryIdentifierList Instance => _instance ?? (_instance = new CountryIdentifierList());

        private CountryIdentifierList()
        {
            // Keys compare case-insensitively under the current culture, so lookups such as "au"
            // and "AU" match, but the outcome can differ between thread cultures.
            _countryIdentifierItems = new Dictionary<string, CountryIdentifierItem>(StringComparer.CurrentCultureIgnoreCase);

            Assembly currentAssembly = Assembly.GetExecutingAssembly();
            // The cast assumes the resource comes back as an UnmanagedMemoryStream, as it does for
            // resources embedded in a loaded assembly; if the resource is missing, the null passes
            // through the cast and is caught by the check below.
            using (UnmanagedMemoryStream resourceStream = (UnmanagedMemoryStream)currentAssembly.GetManifestResourceStream(RESOURCE_NAME))
            {
                if (resourceStream == null) throw new InvalidDataException("The Country Identifier List does not exist");

                using (StreamReader reader = new StreamReader(resourceStream))
                {
                    string headerLine = reader.ReadLine();
                    // The first line must be exactly these three tab-separated column names, with
                    // no trailing spaces and in this order, otherwise the whole list is rejected.
                    if (headerLine == null || !headerLine.Equals("identifier\tfull_name\tlast_update")) throw new InvalidDataException("The Country Identifier List is not valid");

                    string dataLine;
                    while ((dataLine = reader.ReadLine()) != null)
                    {
                        // Every data line needs at least three tab-separated fields; a shorter
                        // line, such as a trailing blank line, throws IndexOutOfRangeException
                        // here.
                        string[] dataLineFields = dataLine.Split('\t');
                        // A key repeated in the file, or repeated up to case, throws
                        // ArgumentException. Dates are day-first without leading zeros, for
                        // example "3/12/2013 0:00:00", and are read as local time.
                        _countryIdentifierItems.Add(dataLineFields[0], new CountryIdentifierItem(dataLineFields[0], dataLineFields[1], DateTime.ParseExact(dataLineFields[2], "d/M/yyyy H:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal)));
                    }
                }
            }
        }

        #region IEnumerable<KeyValuePair<string, CountryIdentifierItem>> implementation

        /// <summary>
        /// Returns an enumerator that iterates through the keys and values in the <see cref="IDictionary{TKey,TValue}" />
        /// </summary>
        public IEnumerator<KeyValuePair<string, CountryIdentifierItem>> GetEnumerator()
        {
            return _countryIdentifierItems.GetEnumerator();
        }

        #endregion

        #region IEnumerable implementation

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region ICollection<KeyValuePair<string,CountryIdentifierItem>> implementation

        /// <summary>
        /// Throws <see cref="InvalidOperationException"/> because the dictionary is readonly
        /// </summary>
        public void Add(KeyValuePair<string, CountryIdentifierItem> item)
        {
            // Each mutator throws, so after construction the contents never change through this
            // type.
            throw new InvalidOperationException("The dictionary is readonly");
        }

        /// <summary>
        /// Throws <see cref="InvalidOperationException"/> because the dictionary is readonly
        /// </summary>
        public void Clear()
        {
            throw new InvalidOperationException("The dictionary is readonly");
        }

        /// <summary>
        /// Explicit implementation, so a pair matches only if both key and value equal an entry.
        /// </summary>
        bool ICollection<KeyValuePair<string, CountryIdentifierItem>>.Contains(KeyValuePair<string, CountryIdentifierItem> item)
        {
            return ((ICollection<KeyValuePair<string, CountryIdentifierItem>>)_countryIdentifierItems).Contains(item);
        }

        void ICollection<KeyValuePair<string, CountryIdentifierItem>>.CopyTo(KeyValuePair<string, CountryIdentifierItem>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<string, CountryIdentifierItem>>)_countryIdentifierItems).CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Throws <see cref="InvalidOperationException"/> because the dictionary is readonly
        /// </summary>
        public bool Remove(KeyValuePair<string, CountryIdentifierItem> item)
        {
            throw new InvalidOperationException("The dictionary is readonly");
        }

        /// <summary>
        /// Gets the number of elements contained in the <see cref="ICollection{T}" />
        /// </summary>
        /// <returns>
        /// The number of elements contained in the <see cref="ICollection{T}" />
        /// </returns>
        public int Count => _countryIdentifierItems.Count;

        /// <summary>
        /// Gets a value indicating whether the <see cref="ICollection{T}" /> is read-only.
        /// </summary>
        /// <returns>
        /// true if the <see cref="ICollection{T}" /> is read-only; otherwise, false.
        /// </returns>
        public bool IsReadOnly => true;

        #endregion

        #region IDictionary<string,CountryIdentifierItem> implementation

        /// <summary>
        /// Determines whether the <see cref="IDictionary{TKey,TValue}" /> contains an element with the specified key.
        /// </summary>
        /// <returns>
        /// true if the <see cref="IDictionary{TKey,TValue}" /> contains an element with the key; otherwise, false.
        /// </returns>
        /// <param name="key">The key to locate in the <see cref="IDictionary{TKey,TValue}" />.</param>
        public bool ContainsKey(string key)
        {
            // A null key throws ArgumentNullException from the inner dictionary.
            return _countryIdentifierItems.ContainsKey(key);
        }

        /// <summary>
        /// Throws <see cref="InvalidOperationException"/> because the dictionary is readonly
        /// </summary>
        /// <param name="key">The key of the element to add.</param>
        /// <param name="value">The value of the element to add.</param>
        public void Add(string key, CountryIdentifierItem value)
        {
            throw new InvalidOperationException("The dictionary is readonly");
        }

        /// <summary>
        /// Throws <see cref="InvalidOperationException"/> because the dictionary is readonly
        /// </summary>
        /// <param name="key">The key of the element to remove.</param>
        public bool Remove(string key)
        {
            throw new InvalidOperationException("The dictionary is readonly");
        }

        /// <summary>
        /// Gets the value associated with the specified key.
        /// </summary>
        /// <returns>
        /// true if the object that implements <see cref="IDictionary{TKey, TValue}" /> contains an element with the specified key; otherwise, false.
        /// </returns>
        /// <param name="key">The key whose value to get.</param>
        /// <param name="value">When this method returns, the value associated with the specified key, if the key is found; otherwise, the default value for the type of the <paramref name="value" /> parameter. This parameter is passed uninitialized.</param>
        public bool TryGetValue(string key, out CountryIdentifierItem value)
        {
            return _countryIdentifierItems.TryGetValue(key, out value);
        }

        /// <summary>
        /// Gets the element with the specified key; setting throws <see cref="InvalidOperationException"/> because the dictionary is readonly.
        /// </summary>
        /// <returns>
        /// The element with the specified key.
        /// </returns>
        /// <param name="key">The key of the element to get.</param>
        public CountryIdentifierItem this[string key]
        {
            // An unknown key throws KeyNotFoundException; use TryGetValue when absence is
            // expected.
            get => _countryIdentifierItems[key];
            set => throw new InvalidOperationException("The dictionary is readonly");
        }

        /// <summary>
        /// Gets an <see cref="ICollection{T}" /> containing the keys of the <see cref="IDictionary{TKey,TValue}" />.
        /// </summary>
        /// <returns>
        /// An <see cref="ICollection{T}" /> containing the keys of the object that implements <see cref="IDictionary{TKey,TValue}" />.
        /// </returns>
        public ICollection<string> Keys => _countryIdentifierItems.Keys;

        /// <summary>
        /// Gets an <see cref="ICollection{T}" /> containing the values in the <see cref="IDictionary{TKey,TValue}" />.
        /// </summary>
        /// <returns>
        /// An <see cref="ICollection{T}" /> containing the values in the object that implements <see cref="IDictionary{TKey,TValue}" />.
        /// </returns>
        public ICollection<CountryIdentifierItem> Values => _countryIdentifierItems.Values;

        #endregion
    }
}
