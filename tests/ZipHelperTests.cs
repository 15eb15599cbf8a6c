/*
 * Runs ZipHelper's two zip builders on real files in fresh temporary folders, then reopens each
 * archive with DotNetZip to check its entry count, encryption and contents. NewFolder gives each
 * test its own folder so archives cannot collide, and ReadEntry extracts one entry into memory
 * with a given password.
 */
using System.IO;
using Ionic.Zip;
using Xunit;

namespace MedicalDisc.NET.Tests
{
  public class ZipHelperTests
  {
    static string NewFolder()
    {
      string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      Directory.CreateDirectory(folder);
      return folder;
    }

    static string ReadEntry(ZipEntry entry, string password)
    {
      MemoryStream stream = new MemoryStream();
      // A wrong password makes this throw BadPasswordException, which the first test relies on;
      // null is passed for entries that are not encrypted.
      entry.ExtractWithPassword(stream, password);
      return System.Text.Encoding.ASCII.GetString(stream.ToArray());
    }

    [Fact]
    public void AddFileToZipEncryptsOnlyWithAPassword()
    {
      string folder = NewFolder();
      string file = Path.Combine(folder, "image.dcm");
      File.WriteAllText(file, "pixels");

      Assert.True(ZipHelper.AddFileToZip(file, "secret", Path.Combine(folder, "secret.zip")));
      using (ZipFile zip = ZipFile.Read(Path.Combine(folder, "secret.zip")))
      {
        ZipEntry entry = Assert.Single(zip.Entries);
        Assert.True(entry.UsesEncryption);
        Assert.Equal("pixels", ReadEntry(entry, "secret"));
        Assert.Throws<BadPasswordException>(() => ReadEntry(entry, "wrong"));
      }

      // The same file is zipped again with an empty password, which must give an entry that is not
      // encrypted.
      Assert.True(ZipHelper.AddFileToZip(file, "", Path.Combine(folder, "plain.zip")));
      using (ZipFile zip = ZipFile.Read(Path.Combine(folder, "plain.zip")))
      {
        ZipEntry entry = Assert.Single(zip.Entries);
        Assert.False(entry.UsesEncryption);
        Assert.Equal("pixels", ReadEntry(entry, null));
      }
    }

    [Fact]
    public void AddFileToZipGivesFalseWhenTheFileIsLocked()
    {
      string folder = NewFolder();
      string file = Path.Combine(folder, "image.dcm");
      File.WriteAllText(file, "pixels");

      // FileShare.None keeps ZipHelper from reading the file while this stream is open, so it must
      // report false instead of throwing.
      using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
      {
        Assert.False(ZipHelper.AddFileToZip(file, "", Path.Combine(folder, "locked.zip")));
      }
    }

    [Fact]
    public void AddFolderToZipFollowsRecursiveAndPassword()
    {
      string folder = NewFolder();
      string images = Path.Combine(folder, "images");
      Directory.CreateDirectory(Path.Combine(images, "series"));
      File.WriteAllText(Path.Combine(images, "top.dcm"), "top");
      File.WriteAllText(Path.Combine(images, "series", "deep.dcm"), "deep");

      // Not recursive, so the archive must hold only top.dcm and leave out series/deep.dcm.
      Assert.True(ZipHelper.AddFolderToZip(images, "pw", false, Path.Combine(folder, "top.zip")));
      using (ZipFile zip = ZipFile.Read(Path.Combine(folder, "top.zip")))
      {
        Assert.EndsWith("top.dcm", Assert.Single(zip.Entries).FileName);
      }

      // Recursive, so both files must be present and each must be encrypted with the folder's
      // password.
      Assert.True(ZipHelper.AddFolderToZip(images, "pw", true, Path.Combine(folder, "all.zip")));
      using (ZipFile zip = ZipFile.Read(Path.Combine(folder, "all.zip")))
      {
        Assert.Equal(2, zip.Count);
        foreach (ZipEntry entry in zip.Entries)
        {
          Assert.True(entry.UsesEncryption);
          Assert.Contains(ReadEntry(entry, "pw"), new[] { "top", "deep" });
        }
      }
    }
  }
}
