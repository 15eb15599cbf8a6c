using System;
using System.IO;
using Ionic.Zip;

namespace MedicalDisc.NET
{
   public class ZipHelper
  {
      static bool noerror = true;

      /// <summary>
      /// Adds a single file to a zip file
      /// </summary>
      /// <param name="pathToFile">the cannonical name of the full path to the file you're trying to zip</param>
      /// <param name="passWord">Encrypts the zip file so it can only be opened with the password set here. Leave the string empty to not encrypt</param>
      /// <param name="zipFileName">Full file path/name the archive is saved at.</param>
      /// <returns>true if no error has occured during the creation of the zip file</returns>
      public static bool AddFileToZip(string pathToFile, string passWord, string zipFileName)
      {
          // The flag is static and shared, so it is reset before each archive; two archives built
          // at once on different threads would report each other's errors.
          ZipHelper.noerror = true;
          using (ZipFile archive = new ZipFile(zipFileName))
          {
              archive.ZipError += new EventHandler<ZipErrorEventArgs>(zf_ZipError);
              if (passWord != "")
                  archive.Password = passWord;
              archive.AddFile(pathToFile);
              archive.Save();              
              archive.ZipError -= new EventHandler<ZipErrorEventArgs>(zf_ZipError);
          }
          return ZipHelper.noerror;
      }


      /// <summary>
      /// Adds every file in a folder to a single zip file.
      /// </summary>
      public static bool AddFolderToZip(string pathName, string passWrod, bool recursive, string zipFileName)
      {
          ZipHelper.noerror = true;
          using (ZipFile archive = new ZipFile(zipFileName))
          {
              archive.ZipError += new EventHandler<ZipErrorEventArgs>(zf_ZipError);
              archive.AddProgress += new EventHandler<AddProgressEventArgs>(zf_AddProgress);
              if (passWrod != "")
                  archive.Password = passWrod;
              string[] filenames = Directory.GetFiles(pathName, "*.*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
              archive.AddFiles(filenames, true, "\\");
              archive.Save();
              archive.ZipError -= new EventHandler<ZipErrorEventArgs>(zf_ZipError);
          }
          return ZipHelper.noerror;
      }

      private static void zf_AddProgress(object sender, AddProgressEventArgs e)
      {
      }

      /// <summary>
      /// Detects if a zip error has occured while archiving. The noerror flag is set to false.
      /// </summary>
      private static void zf_ZipError(object sender, ZipErrorEventArgs e){
          // Only records that an error happened; the error itself is not kept, so callers learn
          // just true or false.
          ZipHelper.noerror = false;  
          e.CurrentEntry.ZipErrorAction = ZipErrorAction.Skip;

      }
  }
}
