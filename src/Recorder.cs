/*
 * Describes one disc recorder alongside its IMAPI2 recorder interface.
 */
using IMAPI2;

namespace MedicalDisc.NET
{
  public class Recorder
  {
    public string Product;
    public string Vendor;
    public string DriveLetter;
    public string UniqueRecorderID;
    public IMAPI2.Interop.IDiscRecorder2 DiscRecorder;
    public override string ToString()
    {
      // Product comes first: Vendor "V" and Product "P" yield "P (V)".
      return string.Format("{1} ({0})",Vendor, Product);
    }
  }
}
