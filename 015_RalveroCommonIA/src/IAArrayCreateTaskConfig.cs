/*
 * Holds the settings of the array-creation task: a start index, an item count and a value
 * expression whose {Index} placeholder is filled in per item. IniFlow reads and writes these
 * settings. The same expression-filling method serves the task and the dependency scan of
 * referenced task keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.AccessControl;
using System.Windows;
using System.Windows.Forms;
using Ralvero.Common.Data;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// 配列作成タスク設定
    /// </summary>
    [TypeConverter(typeof(UI.CommentPropertyConverter))]
    public class IAArrayCreateTaskConfig : IATaskConfigBase
    {
        /// <summary>
        /// 先頭インデックス
        /// </summary>
        public IAIntTag FirstIndex { get; set; }
        
        /// <summary>
        /// アイテム数
        /// </summary>
        public IAIntTag Count { get; set; }
        
        /// <summary>
        /// 値の式
        /// </summary>
        /// <remarks>
        /// {Index}はインデックスに置き換わります。
        /// </remarks>
        public string ValueExpression { get; set; }
        
        /// <summary>
        /// Each access builds a fresh IniFlow bound to this instance, so defaults of 0, 10 and
        /// "{Index} * 10" apply to any key missing from the ini.
        /// </summary>
        private Data.IniFlow<IAArrayCreateTaskConfig> Flow =>
            new(this)
            {
                {x => x.FirstIndex, 0},
                {x => x.Count, 10},
                {x => x.ValueExpression, "{Index} * 10"}
            };
        
        /// <summary>
        /// The base settings are read first, and because of the short-circuit a failed base read
        /// skips this class's own fields.
        /// </summary>
        protected override bool ReadInner(Data.IniBase ini) => base.ReadInner(ini) && Flow.Read(ini);

        protected override bool WriteInner(Data.IniBase ini, bool all) => base.WriteInner(ini, all) && Flow.Write(ini, all);

        public override void Validate()
        {
        }

        public override IATaskBase CreateTask() => new IAArrayCreateTask();

        /// <summary>
        /// Keys come from image keys, from tags only when their Key is non-empty, and from the
        /// expression filled with index 0, so "{Index} * 10" is scanned as "(0) * 10"; the
        /// parentheses keep an index such as -1 intact inside larger expressions.
        /// </summary>
        public override List<string> UsedTaskKeys =>
            base.UsedTaskKeys
                .Doing(x => x.AddRange(UsedImageTaskKeys))
                .VIf(FirstIndex.Key.Any(), x => x.AddRange(FirstIndex.TaskKeys))
                .VIf(Count.Key.Any(), x => x.AddRange(Count.TaskKeys))
                .Doing(x => x.AddRange(IAResult.ExpressionToTaskKeys(GetValueExpression(0))));

        /// <summary>
        /// 値の式を取得
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>値の式</returns>
        internal string GetValueExpression(int index) =>
            ValueExpression.Replace("{Index}", $"({index})");
        
        [Browsable(false)]
        public override string Name => ResStr(1);
        
        /// <summary>
        /// Looks up the localized text number no in the resource group named after the task class.
        /// </summary>
        private static string ResStr(int no) => 
            Program.ResStr.Get(nameof(IAArrayCreateTask), no);

        public override IATaskCategory Category => 
            IATaskCategory.ValueCalc;
    }
}
