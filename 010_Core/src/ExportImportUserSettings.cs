using System;
using System.IO;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Packs the top-level .dll files of the user folder into one file and unpacks them again.
    /// Layout: Int32 count, then for each file a length-prefixed name, an Int32 byte length and the
    /// bytes.
    /// </summary>
    public static class ExportImportUserSettings
    {
        //full paths of the user setting files to be packed on export
        private static string[] datafilenames;

        ///<summary>Save All user setting files to a file.</summary>
        public static void SaveUserSettings(string strFileName)
        {
            // The file list is refreshed only for a target ending in the settings extension
            // (case-insensitive). Any other target writes the list left by an earlier call.
            if (strFileName.EndsWith("<settings-file-extension>", true, null))
            {
                string strPath = LoginManager.UserPath;
                if (Directory.Exists(strPath))
                {
                    datafilenames = Directory.GetFiles(strPath, "*.dll", SearchOption.TopDirectoryOnly);
                }
            }
            WriteFile(strFileName);
        }

        /// <summary>Create All user setting files, will put the files in User folder.</summary>
        public static void ReadUserSettings(string strFileName)
        {
            // Any failure, such as a missing or truncated file, ends the import and reaches the
            // caller. Files already written stay in place.
            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(strFileName, FileMode.Open))
                using (BinaryReader br = new BinaryReader(fs))
                {
                    // Reads the fields in the same order WriteFile writes them.
                    int filesCount = br.ReadInt32();
                    for (int filesNo = 0; filesNo < filesCount; filesNo++)
                    {
                        string filename = br.ReadString();
                        int len = br.ReadInt32();
                        // The bytes are read before the name check, so a skipped entry still moves
                        // the stream on to the next entry.
                        byte[] Data = br.ReadBytes(len);
                        // Fewer bytes than the length says means the file was cut short.
                        if (Data.Length < len)
                            throw new EndOfStreamException();
                        // Empty names, "." or "..", and names with separators or invalid
                        // characters are skipped, so each write goes straight into UserPath.
                        if (!IsPlainFileName(filename))
                            continue;
                        // FileMode.Create overwrites a same-named file already in the user folder.
                        using (BinaryWriter bw = new BinaryWriter(new System.IO.FileStream(LoginManager.UserPath + @"\" + filename, FileMode.Create)))
                        {
                            bw.Write(Data);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        private static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && name != "." && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>Write all user setting files to a X setup file.</summary>
        private static void WriteFile(string filename)
        {
            string strName = "";
            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(filename, FileMode.Create, FileAccess.ReadWrite))
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    bw.Write(datafilenames.Length);
                    for (int index = 0; index < datafilenames.Length; index++)
                    {
                        // The last segment after '\\' or '/' is the bare name, e.g. "dir\\a.dll" or
                        // "dir/a.dll" gives "a.dll".
                        string[] arr = datafilenames[index].Split('\\', '/');
                        foreach (string str in arr)
                            strName = str;
                        FileInfo fi = new FileInfo(datafilenames[index]);
                        long Len = fi.Length;
                        byte[] Data = new byte[Len];
                        using (BinaryReader br = new BinaryReader(File.Open(datafilenames[index], FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                        {
                            Data = br.ReadBytes((int)Len);
                        }
                        bw.Write(strName);
                        // The length is written as Int32 to match ReadInt32 on import.
                        bw.Write((int)Len);
                        bw.Write(Data);
                        strName = "";
                    }
                }
            }
            catch
            {
                // A failed export leaves no partly written file and reaches the caller.
                File.Delete(filename);
                throw;
            }
        }
    }
}
