// Stand-in for IMAPI2, the interop of Windows' disc-burning COM API, which no package serves and
// these machines lack. It only lets Recorder's DiscRecorder field compile; it burns nothing.
namespace IMAPI2.Interop
{
  /// <summary>
  /// Stand-in for IMAPI2's disc recorder; no member of it is called here.
  /// </summary>
  public interface IDiscRecorder2
  {
  }
}
