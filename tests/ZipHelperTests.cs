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

      using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
      {
        Assert.False(ZipHelper.AddFileToZip(file, "", Path.Combine(folder, "locked.zip")));
      }
    }
  }
}
