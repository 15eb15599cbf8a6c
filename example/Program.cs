using System;
using System.IO;

namespace MedicalDisc.NET
{
  /// <summary>
  /// In the role of the burning program's main function: fills in globalConfig, then zips the path it is given.
  /// </summary>
  class Program
  {
    static int Main(string[] args)
    {
      if (args.Length < 2)
      {
        Console.WriteLine("Usage: dotnet run --project example -- <file-or-folder> <zip-file> [password]");
        return 1;
      }
      globalConfig.CommandLine = args;
      globalConfig.ImageStorageDir = args[0];
      string password = args.Length > 2 ? args[2] : "";
      bool ok = Directory.Exists(globalConfig.ImageStorageDir)
        ? ZipHelper.AddFolderToZip(globalConfig.ImageStorageDir, password, true, args[1])
        : ZipHelper.AddFileToZip(globalConfig.ImageStorageDir, password, args[1]);
      Console.WriteLine(ok ? "ZipHelper reported success." : "ZipHelper reported an error.");
      return ok ? 0 : 1;
    }
  }
}
