/*
 * Keeps, for each tool group, its tool numbers and its life-management record, and copies
 * tool-life data read from the Fanuc controller into those records. SetToolManageInfo walks a run
 * of consecutive group numbers in step with a list of controller records and updates only groups
 * that already have an entry in GrpManageInfoSet. GetToolGrpRange reports the first and last group
 * keys of ToolNoSet. Set LifeType before calling SetToolManageInfo, because its value is copied
 * into every entry that gets updated.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using GalleVio.Enums;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.FanucLib
{
    /// <summary>
    /// 每把刀組壽命設定
    /// </summary>
    internal class FanucToolManageSeq
    {
        /// <summary>
        /// 刀號集合，key為刀組號
        /// </summary>
        public Dictionary<int, List<int>> ToolNoSet { get; set; } = new Dictionary<int, List<int>>();

        /// <summary>
        /// 刀組號及壽命資訊
        /// </summary>
        public Dictionary<int, ToolAutoManageInfo> GrpManageInfoSet { get; set; } = new Dictionary<int, ToolAutoManageInfo>();

        /// <summary>
        /// Orders the ToolNoSet keys and returns the first and last, so the result is the span of
        /// groups. If ToolNoSet is empty, First() throws InvalidOperationException.
        /// </summary>
        public (int Head, int Last) GetToolGrpRange()
        {
            List<int> tempToolGrps = ToolNoSet.Keys.OrderBy().ToList();
            return (tempToolGrps.First(), tempToolGrps.Last());
        }

        /// <summary>
        /// 指定壽命單位
        /// </summary>
        public ToolChangeValueType LifeType { get; set; }

        /// <summary>
        /// 設定目前刀具資訊
        /// </summary>
        public void SetToolManageInfo(short start, short end, List<Focas1.IODBTR_data> dataList)
        {
            //壽命資訊更新
            int tempCount = end - start + 1;
            // For example, start 5 and end 7 give a count of 3 and groups 5, 6 and 7. When end is
            // start minus one the range is empty and nothing changes; a smaller end makes
            // Enumerable.Range throw.
            List<int> tempGrpTools = Enumerable.Range(start, tempCount).ToList();
            // A group with no entry in GrpManageInfoSet is skipped, so its record is ignored.
            // Remaining life is life minus count: life 100 and count 30 give 70.
            for (int i = 0; i < tempGrpTools.Count; i++)
            {
                //目前刀組號
                int grpFocasNum = tempGrpTools[i];
                // Records are matched by position, so element i belongs to group start+i, and
                // dataList must hold at least end-start+1 items.
                Focas1.IODBTR_data oneData = dataList[i];
                //設定是否啟用 
                if (GrpManageInfoSet.ContainsKey(grpFocasNum))
                {
                    //啟用
                    GrpManageInfoSet[grpFocasNum].Enabled = true;
                    //壽命單位
                    GrpManageInfoSet[grpFocasNum].LifeValueType = LifeType;
                    //固定壽命值，直接設定
                    GrpManageInfoSet[grpFocasNum].ConfigLifeValue = oneData.life;
                    //設備壽命值
                    GrpManageInfoSet[grpFocasNum].RemainingLifeValue = (oneData.life - oneData.count).ToDbl();
                }
            }
        }
    }
}
