/*
 * Carries the options for a machine picker and the picker's result. Both classes can be turned
 * into a hex string of their data-contract serialized bytes and rebuilt from one, so they can
 * travel as plain text. Select gets the machine list from the web service and keeps only the
 * allowed major types when ValidTypes is set. It then matches the preselected IDs to machines in
 * that list, shows the selection for the given window, and returns the chosen IDs with a success
 * flag.
 */
using Ralvero.Common.Data;
using Ralvero.Valvario.KMC.Plugin;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Plugin;
using GalleVio.SqlServerModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLL.LoggerSettings
{
    public class McSelectArgs
    {
        /// <summary>
        /// 選択済みとするMCのIDリスト
        /// </summary>
        public List<string> SelectedMcIds { get; set; } = new List<string>();

        /// <summary>
        /// 複数MC選択可能かどうか
        /// </summary>
        public bool IsMultiSelect { get; set; }

        /// <summary>
        /// 自社MCのみを対象とするかどうか trueの場合自社MCを対象とする falseの場合他社MCも対象となる
        /// </summary>
        public bool IsMyCompanyOnly { get; set; }

        /// <summary>
        /// Null means no type filter, while an empty list would filter out every machine.
        /// </summary>
        public List<GalleVio.MachineMajorType> ValidTypes { get; set; } = null;

        public string ToHexStr()
        {
            return new DataContractSerializer<McSelectArgs>()
                .GetBytes(this)
                .ToHexStr();
        }

        /// <summary>
        /// The input must be a string made by ToHexStr on this same type, because the bytes are
        /// read back with the same serializer.
        /// </summary>
        public static McSelectArgs FromHexStr(string hexStr)
        {
            return new DataContractSerializer<McSelectArgs>()
                .GetObject(StringMixIn.HexStrToBytes(hexStr));
        }

        public McSelectResult Select(IWebService service, IWin32Window window)
        {
            var mcs = service.GetMcInfos(IsMyCompanyOnly, true, false, false);

            if (ValidTypes != null)
            {
                mcs = mcs.Where(x => ValidTypes.Contains(x.MajorType)).ToList();
            }


            // Each preselected ID that is not in the filtered list maps to null and is dropped. A
            // machine removed by the company or type filter is therefore not preselected. The
            // remaining machines keep the order of SelectedMcIds.
            var selectedMcInfos = SelectedMcIds
                .ToList(x => mcs.FirstOrDefault(mc => mc.McId == x))
                .RemoveNull()
                .ToList();
            // The second argument is passed as the negation of IsMultiSelect.
            var result = mcs.SelectItemsAndSuccess(
                window,
                !IsMultiSelect,
                selectedMcInfos
                );
            return new McSelectResult()
            {
                Success = result.IsSuccess,
                SelectedMcIds = result.Value.ToList(x => x.McId)
            };
        }
    }

    public class McSelectResult
    {
        public string ToHexStr()
        {
            return new DataContractSerializer<McSelectResult>()
                .GetBytes(this)
                .ToHexStr();
        }

        public static McSelectResult FromHexStr(string hexStr)
        {
            return new DataContractSerializer<McSelectResult>()
                .GetObject(StringMixIn.HexStrToBytes(hexStr));
        }
        public bool Success { get; set; }
        public List<string> SelectedMcIds { get; set; } = new List<string>();
    }
}
