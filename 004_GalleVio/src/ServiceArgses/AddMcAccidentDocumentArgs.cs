using GalleVio.AzureDb;

namespace GalleVio.ServiceArgses
{
    public class AddMcAccidentDocumentArgs
    {
        public McAccidentDocumentInfo DocumentInfo { get; set; } = new McAccidentDocumentInfo();
        public byte[] Bytes { get; set; } = new byte[0];
    }
}
