using OfficeOpenXml;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>The product logo on the Excel outputs.</summary>
    public static class SelsarenMicsExcelLogo
    {
        /// <summary>Puts the logo at the top of every sheet, right of the sheet's used columns.</summary>
        public static void AddLogo(ExcelWorkbook wb)
        {
            foreach (var sheet in wb.Worksheets)
            {
                using (var logo = Properties.Resources.SelsarenMicsLogo)
                {
                    var picture = sheet.Drawings.AddPicture($"{nameof(SelsarenMicsExcelLogo)}{sheet.Index}", logo);
                    picture.SetPosition(0, 0, sheet.Dimension?.End.Column ?? 0, 0);
                }
            }
        }
    }
}
