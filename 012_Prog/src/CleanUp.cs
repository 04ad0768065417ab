/*
 * Resets the scrip master version when LastTDate is more than 14 days past the date saved by the
 * last reset, and deletes trace files dated over 7 days before LastTDate. The saved date is passed
 * through Encrypt, binary-serialized to one file under the all-users path, and read back into the
 * shared static field. Reading that file fills the field that CleanUpResetMaster then compares.
 * Failures are logged or swallowed rather than thrown to callers.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Core;
using AppLogs;
using System.Security.Cryptography;

namespace Prog
{
   public partial class CleanUp
    {
       /// <summary>
       /// Set by LoadLastHistoryDate and read right after it; it becomes empty when the file cannot
       /// be read back.
       /// </summary>
       private static string _clUpDateFromLocal;
     private static readonly string Cleanupfilepath = System.IO.Path.Combine(LoginManager.AllUsersPath, "Fenlario");
     private static readonly string LastTDate = LoginManager.LTDatePart;

       public static void CleanUpResetMaster()
       {
          
            try
            {
             // Parsed first, so a malformed LastTDate lands in the catch before any reset or file
             // write.
             DateTime lastTdateConvert = ConvertDt(LastTDate);
            
             if (!File.Exists(Cleanupfilepath))
             {
                ResetMasterVer(LastTDate);
             }
             else
             {
                 LoadLastHistoryDate();
                 // An empty stored date makes ParseExact throw, so that call only logs and does
                 // not reset.
                 DateTime lastClUpDtCvt = ConvertDt(_clUpDateFromLocal);
                 TimeSpan diff = lastTdateConvert.Subtract(lastClUpDtCvt);
                 int days = diff.Days;
                 // Only a gap of more than 14 days resets: 15 days resets, 14 does not.
                 if (days > 14)
                 {
                     ResetMasterVer(LastTDate);
                 }

             }
             }
            catch (Exception es)
            {
                Logs.Write("CleanUpResetMaster At LoginManager" + es);
            }
       }

       private static void ResetMasterVer(string lastTDate)
       {
         SDManager.ResetScripMasterVersion();
             // The date is written only after the reset returns, so a throwing reset leaves the
             // old date and is tried again next run.
             SaveCleanUpDate(lastTDate);
       }

       private static void LoadLastHistoryDate()
       {
           if (File.Exists(Cleanupfilepath))
           {
                  
               var fs = new FileStream(Cleanupfilepath, FileMode.Open, FileAccess.Read);
               try
               {
                   BinaryFormatter bf = new BinaryFormatter();
                   // NoTypeBinder throws for any type it is asked to bind; that error, or one from
                   // Decrypt, falls to the catch, which blanks the date.
                   bf.Binder = new NoTypeBinder();
                   byte[] data = bf.Deserialize(fs) as byte[];
                   _clUpDateFromLocal = Decrypt(data);

               }
               catch
               {
                   _clUpDateFromLocal = "";
               }
               finally
               {
                   if (fs != null)
                       fs.Close();
               }

           }
       }

       private static void SaveCleanUpDate(string lastTDate)
       {
          
              // FileMode.Create truncates any existing file first, and errors are swallowed; a
              // file left unreadable later reads back as an empty date.
              var fs = new FileStream(Cleanupfilepath, FileMode.Create,
                                FileAccess.Write);
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, Encrypt(lastTDate));
            }
            catch(Exception )
            {
               }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
       }

      /// <summary>
      /// Accepts exactly eight digits as year, month, day; any other text throws FormatException,
      /// which each caller's catch logs.
      /// </summary>
      private static DateTime ConvertDt(string lastTDate)
       {
          // convert using the custom format
          // and provider info to get a local.
          DateTime dt = DateTime.ParseExact(lastTDate, "yyyyMMdd", null);
          return dt;

       }

      public static void ClearTraceFiles()
       {
          try
          {
              string[] files = Directory.GetFiles(LoginManager.AllUsersPath, ".net.trc*");
              string[] filenames = files.Select(filename => Path.GetFileName(filename)).ToArray();

              DateTime lastLastTDateNYr = ConvertDt(LastTDate);

              // Files dated before LastTDate minus 7 days are deleted; a file dated exactly 7 days
              // back is kept.
              lastLastTDateNYr = lastLastTDateNYr.AddDays(-7);

              for (int i = 0; i < filenames.Length; i++)
              {
                  if (filenames[i].StartsWith(".net.trc."))
                  {
                      // Index 9 is the length of ".net.trc."; a shorter name or non-date digits
                      // throw and end the whole loop in the catch.
                      string datepart = filenames[i].Substring(9, 6);
                      DateTime filedt = DateTime.ParseExact(datepart, "yyMMdd", null);

                      int n = filedt.CompareTo(lastLastTDateNYr);
                      if (n < 0)       // varible < lastLattdate
                      {
                          // The path is rebuilt with a ".trc" suffix, so only files named prefix,
                          // six digits, then ".trc" are deleted.
                          string tracefilename = LoginManager.AllUsersPath + "\\.net.trc." + datepart + ".trc";
                          if (File.Exists(tracefilename))
                              File.Delete(tracefilename);
                      }
                  }
              }

          }
          catch (Exception es)
          {
              Logs.Write("CleanUpResetMaster At LoginManager" + es);
          }
       }

      private sealed class NoTypeBinder : SerializationBinder
      {
          public override Type BindToType(string assemblyName, string typeName)
          {
              throw new SerializationException(typeName);
          }
      }

    }
}
