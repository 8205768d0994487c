/*
 * Reads an embedded, tab-separated language list once into a dictionary keyed by description,
 * matched with current-culture case-insensitive comparison, and exposes it as a read-only
 * IDictionary whose Add, Clear, Remove and indexer setter all throw InvalidOperationException.
 * Instance creates the list on first access, so a missing or malformed resource surfaces as
 * InvalidDataException at that point. Any description that appears on more than one row is left
 * out of the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace SelnoVel.Stars.Avetmiss
{
	public class LanguageIdentifierItem
	{
		public short Value { get; private set; }
		public string Description { get; private set; }
		public LanguageIdentifierItem(short value, string description)
		{
			Value = value;
			Description = description;
		}
	}
	
	/// <summary>
	/// Holds an identifier, full name and update time, each set only by the constructor.
	/// </summary>
	public class CountryIdentifierItem
	{
		public string Identifier { get; private set; }
		public string FullName { get; private set; }
		public DateTime LastUpdate { get; private set; }
		public CountryIdentifierItem(string identifier, string fullName, DateTime lastUpdate)
		{
			Identifier = identifier;
			FullName = fullName;
			LastUpdate = lastUpdate;
		}

	}
	
	public class LanguageIdentifierList : IDictionary<string, LanguageIdentifierItem>
	{

		#region Singleton

		private static LanguageIdentifierList _instance;

		/// <summary>
		/// Keys are the description column, not the numeric code, so lookups go by name, and
		/// "English" and "ENGLISH" find the same entry.
		/// </summary>
		private readonly Dictionary<string, LanguageIdentifierItem> _languageIdentifierItems;
		private const string RESOURCE_NAME = "SelnoVel.Stars.Avetmiss.Resources.language_index_systemfile_2011.txt";

		public static LanguageIdentifierList Instance
		{
			get {
				if (_instance == null)
					_instance = new LanguageIdentifierList();
				return _instance;
				}
		}

		private LanguageIdentifierList()
		{

			_languageIdentifierItems = new Dictionary<string, LanguageIdentifierItem>(StringComparer.CurrentCultureIgnoreCase);

			var assembly = Assembly.GetExecutingAssembly();
			// A null result from GetManifestResourceStream passes the cast and reaches the check
			// below; a stream of any other type makes the cast throw InvalidCastException.
			using(var stream = (UnmanagedMemoryStream)assembly.GetManifestResourceStream(RESOURCE_NAME))
				{
				if(stream == null)
					throw new InvalidDataException("The Language Identifier List does not exist");

				using(var reader = new StreamReader(stream))
					{
					var line = reader.ReadLine();
					// The header must be exactly these two names separated by one tab, or nothing
					// is loaded.
					if(line == null || !line.Equals("value\tdescription")) throw new InvalidDataException("The Language Identifier List is not valid");
					var duplicates = new HashSet<string>();
					while((line = reader.ReadLine()) != null)
						{
						 
						var l = line.Split('\t');
						// Rows whose first column is "@@@@" are skipped before any parsing.
						if(l[0] == "@@@@")
							continue;

						if(duplicates.Contains(l[1]))
							continue;

						// The first repeat of a description removes the entry already added and
						// records it, and later repeats stop at the check above. Example: rows
						// "1201\tX" then "1202\tX" leave no key X.
						if(_languageIdentifierItems.ContainsKey(l[1]))
							{
							// add to the duplicates
							duplicates.Add(l[1]);
							_languageIdentifierItems.Remove(l[1]);
							continue;
							}
							
						// A row without a tab makes l[1] throw IndexOutOfRangeException, and a
						// non-numeric first column makes Int16.Parse throw FormatException.
						_languageIdentifierItems.Add(l[1], new LanguageIdentifierItem(Int16.Parse(l[0]), l[1]));
						}


					}
				}

		}

		#endregion Singleton

		public IEnumerator<KeyValuePair<string, LanguageIdentifierItem>> GetEnumerator()
		{
			return _languageIdentifierItems.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void Add(KeyValuePair<string, LanguageIdentifierItem> item)
		{
			throw new InvalidOperationException("The dictionary is readonly");
		}

		public void Clear()
		{
			throw new InvalidOperationException("The dictionary is readonly");
		}

		/// <summary>
		/// LanguageIdentifierItem does not override Equals, so a pair matches only when it holds
		/// the same item instance that is stored.
		/// </summary>
		bool ICollection<KeyValuePair<string, LanguageIdentifierItem>>.Contains(KeyValuePair<string, LanguageIdentifierItem> item)
		{
			return ((ICollection<KeyValuePair<string, LanguageIdentifierItem>>)_languageIdentifierItems).Contains(item);
		}

		void ICollection<KeyValuePair<string, LanguageIdentifierItem>>.CopyTo(KeyValuePair<string, LanguageIdentifierItem>[] array, int arrayIndex)
		{
			((ICollection<KeyValuePair<string, LanguageIdentifierItem>>)_languageIdentifierItems).CopyTo(array, arrayIndex);
		}

		public bool Remove(KeyValuePair<string, LanguageIdentifierItem> item)
		{
			throw new InvalidOperationException("The dictionary is readonly");
		}

		public int Count
		{
			get { return _languageIdentifierItems.Count; }
		}

		public bool IsReadOnly
		{
			get { return true; }
		}

		public bool ContainsKey(string key)
		{
			return _languageIdentifierItems.ContainsKey(key);
		}

		public void Add(string key, LanguageIdentifierItem value)
		{
			throw new InvalidOperationException("The dictionary is readonly");
		}

		public bool Remove(string key)
		{
			throw new InvalidOperationException("The dictionary is readonly");
		}

		public bool TryGetValue(string key, out LanguageIdentifierItem value)
		{
			return _languageIdentifierItems.TryGetValue(key, out value);
		}

		/// <summary>
		/// The getter throws KeyNotFoundException for an unknown description; TryGetValue avoids
		/// that.
		/// </summary>
		public LanguageIdentifierItem this[string key]
		{
			get { return _languageIdentifierItems[key]; }
			set { throw new InvalidOperationException("The dictionary is readonly"); }
		}

		public ICollection<string> Keys
		{
			get { return _languageIdentifierItems.Keys; }
		}

		public ICollection<LanguageIdentifierItem> Values
		{
			get { return _languageIdentifierItems.Values; }
		}
	}
}
