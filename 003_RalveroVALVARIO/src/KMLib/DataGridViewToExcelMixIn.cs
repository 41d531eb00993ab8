/*
 * Adds file-selection front ends to DataGridViewToExcel. Each one asks for a save file through
 * KmSaveFileDialogMixIn, with the grid's form as owner, then passes the grid or grids and the
 * chosen file to excel.Write. A cancelled dialog leads to App.ThrowCancel rather than to a return
 * value.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WinForm = System.Windows.Forms;
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// <see cref="DataGridViewToExcel"/>の機能を<see cref="KmSaveFileDialogMixIn"/>、<see cref="DataGridViewEx"/>に対応させるMixIn
    /// </summary>
    public static class DataGridViewToExcelMixIn
    {
        /// <summary>
        /// ファイル選択->DataGridViewをExcelへ書き込む ファイルを選択してから書き込む
        /// </summary>
        /// <param name="defaultFile">デフォルトのファイル名</param>
        /// <param name="dgv">出力するDataGridView（nullの場合は何もしない）</param>
        public static void SelectAndWrite(this DataGridViewToExcel excel, DataGridViewEx dgv, FileInfo defaultFile)
        {
            if (dgv == null) { return; }

            // defaultFile is dereferenced for its Extension, so it must not be null, and that
            // extension is passed to the dialog.
            var file = KmSaveFileDialogMixIn.SelectWriteFileAndOpen(defaultFile, dgv.FindForm(), defaultFile.Extension);
            if (file == null) { App.ThrowCancel(); }

            excel.Write(dgv, file);
        }

        /// <summary>
        /// ファイル選択->複数のDataGridViewをExcel(Book)へ書き込む（ファイル選択は一回）
        /// </summary>
        /// <param name="nameDgvSet">Excelの出力シートのシート名と、出力するデータを含有するDataGridView</param>
        /// <param name="defaultFile">デフォルトのファイル名</param>
        /// <returns>ファイルのパス</returns>
        public static string SelectAndWrites(this DataGridViewToExcel excel, Dictionary<string, DataGridViewEx> nameDgvSet, FileInfo defaultFile)
        {
            //ノルマ未達
            var isNoQuota = nameDgvSet == null || nameDgvSet.Any(x => x.Value == null);
            // A null dictionary or any null grid returns an empty path without showing the dialog.
            if (isNoQuota)
            {
                return "";
            }

            // Only the first entry's form owns the dialog, and one file receives all the sheets.
            var first = nameDgvSet.First();

            FileInfo file = KmSaveFileDialogMixIn.SelectWriteFileAndOpen(defaultFile, first.Value.FindForm(), defaultFile.Extension);
            if (file == null) { App.ThrowCancel(); }

            excel.Write(nameDgvSet, file);
            return file.FullName;
        }


    }
}
