/*
 * Checks that Recorder.ToString gives the product first, then the vendor in parentheses.
 */
using Xunit;

namespace MedicalDisc.NET.Tests
{
  public class RecorderTests
  {
    [Fact]
    public void ToStringShowsProductThenVendor()
    {
      Recorder recorder = new Recorder { Product = "DVD-RW", Vendor = "Acme" };
      Assert.Equal("DVD-RW (Acme)", recorder.ToString());
    }
  }
}
