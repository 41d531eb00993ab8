using OfficeOpenXml;

namespace Ralvero.Common.Data.EPPlus
{
    /// <summary>Puts the KomMics logo at the top right of every sheet of a workbook written for KomMics.</summary>
    public static class KomMicsExcelLogo
    {
        public static void AddLogo(ExcelWorkbook wb)
        {
            foreach (var sheet in wb.Worksheets)
            {
                var picture = sheet.Drawings.AddPicture(sheet.Drawings.Count + "_Logo", Properties.Resources.KomMicsLogo);
                picture.SetPosition(0, 0, sheet.Dimension?.End.Column ?? 1, 0);
            }
        }
    }
}
