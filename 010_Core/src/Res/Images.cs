/*
 * Loads an image assembly from the application's startup folder once, in the static constructor,
 * and serves images from it through reflection. Each accessor returns null when the file was
 * absent. A load exception shows a message and exits the application. AppIcon reads a static
 * property, and Get and GetTransparent call static methods that take a key string. Standard icons
 * come from SystemIcons, and GetCursor always returns null.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

namespace Core.Res
{
	public class Images
	{
		static Assembly asm = null;
		static Type asmType = null;
		static bool isLoaded = false;

		static Images()
		{
			try
			{
				string asmLocation = Application.StartupPath + StoreHelper.Decrypt(25);

				if (File.Exists(asmLocation))
				{
					asm = Assembly.LoadFrom(asmLocation);
					asmType = asm.GetType(StoreHelper.Decrypt(20047));
					isLoaded = true;
				}
			}
			catch (Exception ex)
			{
				isLoaded = false;

				MessageBox.Show(StoreHelper.Decrypt(65) + ex.Message);
				Application.Exit();
			}
		}

		public static Icon AppIcon
		{
			get
			{
				if (isLoaded == false)
				{
					return null;
				}

				PropertyInfo pi = asmType.GetProperty(StoreHelper.Decrypt(20003));

				// The property is static, so no target object is passed; the as cast gives null
				// when the value is not an Icon.
				return pi.GetValue(null, null) as Icon;
			}
		}

		public static Icon QuestionIcon
		{
			get { return SystemIcons.Question; }
		}

		public static Icon WarningIcon
		{
			get { return SystemIcons.Warning; }
		}

		public static Icon ErrorIcon
		{
			get { return SystemIcons.Error; }
		}

		public static Icon InfoIcon
		{
			get { return SystemIcons.Information; }
		}

		public static Cursor GetCursor(string key)
		{
			return null;
		}

		public static Image Get(string key)
		{
			if (isLoaded == false)
			{
				return null;
			}

			MethodInfo mi = asmType.GetMethod(StoreHelper.Decrypt(18), new Type[] { typeof(string) });

			// The method is called with a null target because it is static; a result that is not
			// an Image comes back as null.
			object ret = mi.Invoke(null, new object[] { key });

			return ret as Image;
		}

		public static Image GetTransparent(string key)
		{
			if (isLoaded == false)
			{
				return null;
			}

			MethodInfo mi = asmType.GetMethod(StoreHelper.Decrypt(20018), new Type[] { typeof(string) });

			object ret = mi.Invoke(null, new object[] { key });

			return ret as Image;
		}
	}
}
