using System.IO;

namespace GalleVio
{
    /// <summary> A user's agreement to the terms, as the program recorded it in its agreement file. </summary>
    public class TermsAgreementInfo
    {
        public string FileName { get; set; } = "";
        public string Text { get; set; } = "";

        public void Read(FileInfo file)
        {
            FileName = file.Name;
            Text = File.ReadAllText(file.FullName);
        }
    }
}
