/*
 * Writes a grid of strings to the first worksheet of an Excel file through EPPlus, after creating
 * the target folder, and returns the writer's result flag.
 */
using System.Collections.Generic;
using System.IO;
using Ralvero.Common.Data.EPPlus;

namespace Ralvero.VALVARIO.KMLib {

	public static class ExcelSeq {
		public static bool WriteExcel(string writePath, List<List<string>> datas) {
			Directory.CreateDirectory(Path.GetDirectoryName(writePath));

			return ExcelEPPlus.Write(writePath, wb => {
				var ws = wb.Worksheets[1];

				for(int i=0; i<datas.Count; i++) {
					for(int j=0; j<datas[i].Count; j++) {
						// EPPlus cell indexes start at 1, so datas[0][0] lands in A1.
						ws.Cells[i+1, j+1].Value = datas[i][j];
					}
				}

				// Auto-fit covers only as many columns as the first row has.
				for(int j=0; j<datas[0].Count; j++) {
					ws.Column(j+1).AutoFit();    
				}
			});
		}
	}

}
