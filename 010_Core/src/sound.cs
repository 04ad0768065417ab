/*
 * Plays notification sounds through the Windows PlaySound API and stores the user's alert and
 * announcement sound paths in a per-user binary file. The default paths are built from an
 * environment-variable folder and the startup path. The static constructor creates the user folder
 * if it is missing and sets the settings path. Loading replaces the two configurable paths only
 * when the leading version string matches, and saving writes the same three strings in the same
 * order.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Core
{
	public sealed class Sound
	{
		private static string  	  root        = Environment.GetEnvironmentVariable(UsefulTools.GetString(21017)) + UsefulTools.GetString(21042);
		public static string  MarketOpenSound         = root+UsefulTools.GetString(21057);
		public static string  MarketPreCloseSound     = root+UsefulTools.GetString(21078);
		public static string  AlertSound              = root+UsefulTools.GetString(21121);
		public static string  AnnouncementSound       = root+UsefulTools.GetString(21138);
		public static string  BeepSound 			  = Application.StartupPath+UsefulTools.GetString(21159);

		[DllImport("winmm.dll", EntryPoint = "PlaySound")]  
		private static extern bool PlaySound(string fname, IntPtr handle, SoundFlags flag);  
		private static string filePath;
		static Sound()
		{
			filePath = LoginManager.UserPath + UsefulTools.GetString(21178);
			if (!Directory.Exists(LoginManager.UserPath))
			{
				DirectoryInfo dir = Directory.CreateDirectory(LoginManager.UserPath);
			}
			filePath = LoginManager.UserPath + UsefulTools.GetString(21178);
		}
		public static void LoadSoundFilePath()
		{
			string version = UsefulTools.GetString(20960);
			if(!File.Exists(filePath))
				return;
			try
			{
				System.IO.FileStream file = new System.IO.FileStream(filePath, FileMode.Open, FileAccess.Read);
				try
				{
					BinaryReader reader = new BinaryReader(file);
					try
					{
						string v = reader.ReadString();
						// On a version mismatch both paths stay unchanged. If a read fails after
						// the first path has been read, AlertSound is updated, AnnouncementSound
						// is not, and the catch below swallows the error.
						if(v != version)	return;
						AlertSound        = reader.ReadString();
						AnnouncementSound = reader.ReadString();
					}
					finally
					{
						if (reader != null)
							((IDisposable)reader).Dispose();
					}
				}
				finally
				{
					if (file != null)
						((IDisposable)file).Dispose();
				}
			}
			catch
			{
			}
		}
		public static void SaveSoundFilePath()
		{
			string version = UsefulTools.GetString(20960);

			// FileMode.Create truncates any existing file. Unlike loading, errors here propagate
			// to the caller.
			System.IO.FileStream file = new System.IO.FileStream(filePath, FileMode.Create, FileAccess.Write);
			try
			{
				BinaryWriter writer = new BinaryWriter(file);
				try
				{
					writer.Write(version);
					writer.Write(AlertSound);
					writer.Write(AnnouncementSound);
				}
				finally
				{
					if (writer != null)
					{
						((IDisposable)writer).Dispose();
					}
				}
			}
			finally
			{
				if (file != null)
					((IDisposable)file).Dispose();
			}
		}

		public static bool Play(string ToWhom)
		{
			string fileName = "";
			// Any name not listed leaves the path empty, so Play returns false without calling the
			// API.
			switch(ToWhom)
			{
				case  "MarketOpen":
					fileName = MarketOpenSound;
					break;
				case  "MarketPreClose":
					fileName = MarketPreCloseSound;
					break;
				case  "Alert":
					fileName = AlertSound;
					break;
				case  "Announcement":
					fileName = AnnouncementSound;
					break;
				default:
					fileName = "";
					break;
			}
			try 
			{
				return (fileName != "") ? SoundEffect(fileName) : false;
			} 
			catch 
			{
				return false;
			} 
		}
		
		public static bool SoundEffect(string sndFileName)
		{
			// SND_FILENAME treats the string as a file path, and SND_ASYNC returns without waiting
			// for playback to finish.
			return PlaySound(sndFileName, IntPtr.Zero, SoundFlags.SND_ASYNC | SoundFlags.SND_FILENAME);
		}
	}
}
