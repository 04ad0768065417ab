/*
 * Keeps named lists as name-to-string pairs in a dictionary loaded once from "opp.dll" under the
 * user's path. When that file is missing, the static constructor first copies an embedded resource
 * of the same name to that path. Loading goes through OppItemsBinder, and a failed or absent load
 * leaves an empty dictionary. The static methods edit the dictionary in memory, and SaveOpplis
 * writes the whole dictionary back to the same file.
 */
using System;
using System.IO;

namespace Prog
{
	/// <summary>
	/// Summary description for oppfin.
	/// </summary>
	public class oppfin
	{
		private static readonly oppfin dum;
		public static System.Collections.Generic.Dictionary<string, string> oppitems;
		private static string fname;

		static oppfin()
		{
			dum = new oppfin();
			// The path is fixed when the class is first used; SaveOpplis computes it again so that
			// a later UserPath is used.
			fname = Core.LoginManager.UserPath + "\\opp.dll";
			
			if(!File.Exists(fname))
				GetEmbeddedResource();
			
			if(File.Exists(fname))
			{
				FileStream fs = new FileStream(fname, FileMode.Open, FileAccess.Read);
				try
				{
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = 
						new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					bf.Binder = new OppItemsBinder();
					// A payload of any other type makes the cast yield null, which the check below
					// turns into an empty dictionary.
					oppitems = bf.Deserialize(fs) as System.Collections.Generic.Dictionary<string, string>; 
				}
				catch(Exception e)
				{
					AppLogs.Logs.Write(e, "Loading watch predefined lists");
					oppitems = null;
				}
				finally
				{
					if(fs != null)
						fs.Close();
				}
			}
			
			if (oppitems == null)
				oppitems = new System.Collections.Generic.Dictionary<string, string>();
		}

		public oppfin()
		{
		}

		public static void SaveOpplis()
		{
			try
			{
				fname = Core.LoginManager.UserPath + "\\opp.dll";
				if(!Directory.Exists(Core.LoginManager.UserPath))
				{
					Directory.CreateDirectory(Core.LoginManager.UserPath);
				}
				// FileMode.Create truncates any existing file, so each save replaces the whole
				// file.
				FileStream fs = new FileStream(fname, FileMode.Create, FileAccess.Write);
				try
				{
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = 
						new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					bf.Serialize(fs, oppitems);
				}
				finally
				{
					if(fs != null)
						fs.Close();
				}
			}
			catch(Exception e)
			{ 
				AppLogs.Logs.Write(e);
			}
		}

		private static void GetEmbeddedResource()
		{
			try
			{
				Type type = typeof(oppfin);
				// This overload prefixes the resource name with the namespace of oppfin.
				System.IO.Stream stream = type.Assembly.GetManifestResourceStream(type, "opp.dll");
				if (stream == null) 
					return;


				byte[] buf = new byte[stream.Length];
				stream.Read(buf, 0, buf.Length);

				FileStream fs = new FileStream(fname, FileMode.Create, FileAccess.Write);
				try
				{
					fs.Write(buf, 0, buf.Length);
				}
				finally
				{
					if(fs != null)
						fs.Close();
				}

			}
			catch(Exception e)
			{
				AppLogs.Logs.Write(e, "Loading watch predefined lists");
			}
		}

		/// <summary>
		/// Replaces the items of an existing name instead of adding a duplicate key.
		/// </summary>
		public static void AddWLItems(string wlName, string items)
		{
			if(oppitems.ContainsKey(wlName))
				oppitems[wlName] = items;
			else
				oppitems.Add(wlName, items);
		}

		public static bool AddWL(string wlName)
		{
			return true;
		}
		
		public static string[] GetWL()
		{
			string[] all = new string[oppitems.Count];
			oppitems.Keys.CopyTo(all, 0);
			return all;
		}
		
		public static void DeleteWL(string wlName)
		{
			if(oppitems.ContainsKey(wlName))
				oppitems.Remove(wlName);
		}

		public static void RemoveItem(string wlName, int token)
		{
			if(oppitems.ContainsKey(wlName))
			{
				string wlItems = oppitems[wlName].Remove(token);
			} 
		}

		public static void RemoveAll(string wlName)
		{
			
		}

		/// <summary>
		/// Returns null for a null or empty name, and also for a name that is not present.
		/// </summary>
		public static string GetWLItems(string wlName)
		{
			if(wlName == null || wlName == "") return null;
			if(oppitems.ContainsKey(wlName))
				return oppitems[wlName];
			return null;
		}

		public static int GetWLItemsCount(string wlName)
		{
			return 0;
		}

		/// <summary>
		/// Matches the given string against list names (the keys), not against the item strings.
		/// </summary>
		public static bool Contains(string token)
		{
			string[] join = GetWL();
			foreach(string item in join)
			{
				if(item != null)
				{
					if(item == token)
						return true;	
				}
			}
			return false;
		}
	}

	/// <summary>
	/// Limits deserialization to strings, to arrays of allowed element types, and to
	/// System.Collections.Generic types whose generic arguments are all string. For example,
	/// Dictionary&lt;string,string&gt; and KeyValuePair&lt;string,string&gt;[] resolve, while
	/// Dictionary&lt;string,int&gt; throws. A type name that cannot be resolved also throws.
	/// </summary>
	internal sealed class OppItemsBinder : System.Runtime.Serialization.SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			Type type = Type.GetType(typeName + ", " + assemblyName, false);
			if (type != null && IsAllowed(type))
				return type;

			throw new System.Runtime.Serialization.SerializationException("Type not allowed: " + typeName);
		}

		private static bool IsAllowed(Type type)
		{
			if (type.IsArray)
				return IsAllowed(type.GetElementType());

			if (type == typeof(string))
				return true;

			// Non-generic types in this namespace are not checked any further and are accepted.
			if (type.Namespace != "System.Collections.Generic")
				return false;

			if (type.IsGenericType)
			{
				foreach (Type arg in type.GetGenericArguments())
				{
					if (arg != typeof(string))
						return false;
				}
			}

			return true;
		}
	}
}
