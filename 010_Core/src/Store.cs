/*
 * Keeps string settings in a static dictionary saved to a file under the user's path with
 * BinaryFormatter. The static constructor loads the file if it exists and is not empty, and
 * StoreBinder limits deserialization to strings, string dictionaries, their pairs and string
 * comparers. If reading fails, the error is ignored and the empty dictionary created first stays
 * in place. Insert and Get work only in memory; changes reach disk only when Save overwrites the
 * whole file, which also ignores errors.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Reflection;

namespace Core
{
	public class Store
	{
		public static Store tmp = new Store();

		static Dictionary<string, string> store = null;
		/// <summary>
		/// The path is built once, at type initialization, from the user path current at that time.
		/// </summary>
		static string fn = LoginManager.UserPath + StoreHelper.Decrypt(19984);

		static Store()
		{
			try
			{
				store = new Dictionary<string, string>();

				if (File.Exists(fn))
				{
					using (System.IO.FileStream fs = File.Open(fn, FileMode.Open, FileAccess.Read))
					{
						if (fs.Length > 0)
						{
							BinaryFormatter bf = new BinaryFormatter();
							bf.Binder = new StoreBinder();

							store = bf.Deserialize(fs) as Dictionary<string, string>;
						}
					}
				}
			}

			catch { }
		}

		#region Save

		public static void Save()
		{
			try
			{
				using (System.IO.FileStream fs = File.Open(fn, FileMode.Create, FileAccess.Write))
				{
					BinaryFormatter bf = new BinaryFormatter();

					bf.Serialize(fs, store);
				}
			}
			catch
			{ }
		}

		#endregion

		#region Singleton

		public static void Insert(string key, string data)
		{
			// An existing key is overwritten, so each key holds one value.
			if (store.ContainsKey(key) == true)
			{
				store[key] = data;
			}
			else
			{
				store.Add(key, data);
			}
		}

		public static string Get(string key)
		{
			// An empty key, a missing key and a stored empty value all return "", so callers
			// cannot tell them apart.
			if (key == "")
			{
				return "";
			}

			if (store.ContainsKey(key) == true)
			{
				return store[key];
			}

			return "";
		}

		#endregion

		/// <summary>
		/// Keys of the settings other parts keep here.
		/// </summary>
		public static class Keys
		{
			public const string BulkBlockDeals = "BulkBlockDeals";
		}

		sealed class StoreBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// The type is looked up without throwing, so an unresolved name gives null and
				// falls through to the exception.
				Type type = Type.GetType(typeName + ", " + assemblyName, false);

				if (type != null && type.Assembly == typeof(string).Assembly)
				{
					// Besides the dictionary, its pair types and strings, the comparer check lets
					// the dictionary's key comparer bind; anything else throws a
					// SerializationException, which the static constructor catches.
					if (type == typeof(string) || type == typeof(Dictionary<string, string>) || type == typeof(KeyValuePair<string, string>) || type == typeof(KeyValuePair<string, string>[]) || typeof(IEqualityComparer<string>).IsAssignableFrom(type))
					{
						return type;
					}
				}

				throw new SerializationException();
			}
		}
	}
}
