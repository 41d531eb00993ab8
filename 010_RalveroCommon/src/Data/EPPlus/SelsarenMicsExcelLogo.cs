using OfficeOpenXml;

namespace Ralvero.Common.Data.EPPlus
{
    /// <summary>Puts the SelsarenMics logo at the top right of every sheet of a workbook written for SelsarenMics.</summary>
    public static class SelsarenMicsExcelLogo
    {
        public static void AddLogo(ExcelWorkbook wb)
        {
            foreach (var sheet in wb.Worksheets)
            {
                var picture = sheet.Drawings.AddPicture(sheet.Drawings.Count + "_Logo", Properties.Resources.SelsarenMicsLogo);
                picture.SetPosition(0, 0, sheet.Dimension?.End.Column ?? 1, 0);
            }
        }
    }
}
