using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace BootStrap
{
	class Program
	{
		[STAThread]
		static void Main()
		{
			// Updates are copied before AppMain.dll is loaded, because a loaded assembly file
			// stays locked and could not be overwritten.
			CheckForNewUpdateFiles();
			
			Assembly assembly = Assembly.LoadFile(Application.StartupPath + "\\AppMain.dll");
			Type type = assembly.GetType("AppMain.Program");
			// Startup must be public, static and take no arguments, since Invoke passes null for
			// both target and parameters.
			MethodInfo methodInfo = type.GetMethod("Startup", BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Public);
			methodInfo.Invoke(null, null);
		}


		private static bool CheckForNewUpdateFiles()
		{
			bool ok = true;
			string destDir = Application.StartupPath;
			string SrcDir = Application.StartupPath + "\\Updates";

			// If the directory doesn't exist there is nothing to update
			if (!Directory.Exists(SrcDir))
			{
				return false;
			}

			try
			{
				DirectoryInfo yroot = new DirectoryInfo(SrcDir);
				FileInfo[] files = yroot.GetFiles();
				if (files.Length > 0)
				{
					// Copy all the files
					for (int i = 0; i < files.Length; i++)
					{
						// Exclude the Amendments and vers files
						if (!files[i].Name.Equals("Amendment.txt") && !files[i].Name.Equals("vers.txt"))
						{
							// Overwrite the old files with new ones
							files[i].CopyTo(destDir + "\\" + files[i].Name, true);
						}
					}
				}

			}
			catch (Exception ep)
			{
				MessageBox.Show("Unable to update the new version, please check your security settings...\r\n" + ep.Message);
				ok = false;
			}
			finally
			{
				// After copying all the files delete the folder 
				if (ok && Directory.Exists(SrcDir))
				{
					Directory.Delete(SrcDir, true);
				}
			}

			return ok;
		}
	}
}
