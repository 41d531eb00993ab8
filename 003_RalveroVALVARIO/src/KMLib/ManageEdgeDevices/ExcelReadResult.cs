/*
 * Holds the outcome of an edge device Excel import: the converted infos, the kind of error, and
 * the sheet row numbers that failed to convert. It also turns the error kind into a localized
 * message.
 */
using Ralvero.Common.Data;
using GalleVio.SqlServerModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.ManageEdgeDevices{
    public class ExcelReadResult {
        public List<EdgeDeviceMngInfo> MngInfos { get; } = new List<EdgeDeviceMngInfo>();
        public List<int> ErrorRowNo { get; } = new List<int>();
        public ErrorType Error { get; set; }
        /// <summary>
        /// Any kind other than None counts as a failure.
        /// </summary>
        public bool IsFailed => Error != ErrorType.None;

        public enum ErrorType {
            /// <summary> エラーなし </summary>
            None,
            /// <summary> シートフォーマットエラー </summary>
            SheetFormatError,
            /// <summary> データが見つからなかったエラー </summary>
            DataNotFoundError,
            /// <summary> データフォーマットエラー </summary>
            DataFormatError,
        }

        public string GetErrorMessage() {
            switch (Error) {
                case ErrorType.None:return "";
                case ErrorType.SheetFormatError:return ResStr(4);
                case ErrorType.DataNotFoundError:return ResStr(5);
                // Resource 6 is followed by one line per failing row, each made by formatting
                // resource 7 with the row number and joined with newlines; rows 3 and 5 give two
                // such lines.
                case ErrorType.DataFormatError: return ResStr(6) + ErrorRowNo.Select(x => string.Format(ResStr(7), x)).JoinStr("\n");
                default: throw new ArgumentOutOfRangeException();
            }
        }

        private static string ResStr(int no) => App.ResStr.Get("EdgeDeviceExcel", no);
    }

    public static class ExcelReadResultErrorTypeMixIn {
        /// <summary>
        /// Sets only Error, so both lists start empty and the caller fills them.
        /// </summary>
        public static ExcelReadResult ToResult(this ExcelReadResult.ErrorType errorType) => new ExcelReadResult() { Error = errorType };
    }
}
