/*
 * Loads string resources once, in the static constructor, from an assembly file beside the
 * binaries, and answers each lookup by reflection. If the file is missing or loading throws,
 * lookups return null.
 */
using System;
using System.Reflection;
using System.IO;
using Core.Res;
using Strings;
using System.Windows.Forms;

namespace Core.Res
{
	public class Strings
	{
		static Assembly asm;
		static Type asmType;

		static bool isLoaded = false;

		static Strings()
		{
			try
			{
				string sb = SysPaths.BinPath + "Strings.en-US.x-pack";
				
				if (File.Exists(sb))
				{
					asm = Assembly.LoadFrom(sb);
					asmType = asm.GetType(SysConstants.StringClassName);
					isLoaded = true;
				}	// if
			}
			catch (Exception ex)
			{
				isLoaded = false;
				DialogResult dr = MessageBox.Show("Unable to load the string resources: " + ex.Message);
				Application.Exit();
			}
		}	// cctor

		public static string Get(string key)
		{
			if (!isLoaded)
			{
				return null;
			}
			else
			{

				// Looks up the static method with one string parameter on each call; a null result
				// from it becomes an empty string through Convert.ToString.
				MethodInfo method = asmType.GetMethod(SysConstants.StringGetMethod, new Type[] { typeof(string) });
				MethodInfo mi = method;
				object res = mi.Invoke(null, new Object[] { key });
				return Convert.ToString(res);
			}
		}

		/// <summary>
		/// Temp string function
		/// used till all strings in dlls moves to string assembly
		/// </summary>
		/// <param name="key"></param>
		public static string Get(string key, bool arabic)
		{
			return "";
		}
	}

}
