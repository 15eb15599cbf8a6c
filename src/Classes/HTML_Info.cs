/*
 * Holds one image's patient, study and series details as public fields, pairing internal numeric
 * IDs with text values and folder names.
 */
namespace MedicalDisc.NET.Classes
{
  public class HTML_Info
  {
    public int InternalPatID;
    public int InternalStudyID;
    public int InternalSeriesID;
    public int InternalImageID;
    public string PatientName;
    public string PatientID;
    public string DateOfBirth;
    /// <summary>
    /// Dates and times are plain strings, so no format is enforced here.
    /// </summary>
    public string Studydate;
    public string StudyTime;
    public string StudyDescription;
    public string SeriesDescription;
    public string SeriesModality;
    public string Bodypart;
    public string PatientFolder;
    public string StudyFolder;
    public string SeriesFolder;
  }
}
