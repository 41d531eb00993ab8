/*
 * Evaluates a user expression over up to six value sources from other tasks and publishes one
 * result per index. The config keeps six source keys in SrcValueKeys, exposed one by one as
 * SrcValueKeys0 to SrcValueKeys5, plus the expression text. The task gathers each source's values
 * and treats any source with a single value as a constant. It then checks that the remaining
 * sources have matching counts. For each index of the first source, it stores the expression's
 * result as Value followed by that index.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.ComponentModel;
using OpenCvSharp;

namespace Ralvero.Common.IA
{
    [TypeConverterAttribute(typeof(Ralvero.Common.UI.CommentPropertyConverter))]
    public class IAExpressionCalcTaskConfig : IATaskConfigBase 
    {

        /// <summary>
        /// After ReadInner this list holds six entries. The SrcValueKeys0 to SrcValueKeys5
        /// accessors index it directly and would fail on a shorter list.
        /// </summary>
        internal List<string> SrcValueKeys { get; set; }

        public string Expression { get; set; }

        public string SrcValueKeys0 { get { return this.SrcValueKeys[0]; } set { this.SrcValueKeys[0] = value; } }

        public string SrcValueKeys1 { get { return this.SrcValueKeys[1]; } set { this.SrcValueKeys[1] = value; } }

        public string SrcValueKeys2 { get { return this.SrcValueKeys[2]; } set { this.SrcValueKeys[2] = value; } }

        public string SrcValueKeys3 { get { return this.SrcValueKeys[3]; } set { this.SrcValueKeys[3] = value; } }

        public string SrcValueKeys4 { get { return this.SrcValueKeys[4]; } set { this.SrcValueKeys[4] = value; } }

        public string SrcValueKeys5 { get { return this.SrcValueKeys[5]; } set { this.SrcValueKeys[5] = value; } }

        #region IATaskConfigBase メンバ

        protected override bool ReadInner(Data.IniBase ini)
        {
            // The six empty slots are created before anything is read, so the indexed accessors
            // have slots to use and a missing ini entry leaves an empty key.
            this.SrcValueKeys = new List<string>();
            for (int i = 0; i < 6; i++)
            {
                this.SrcValueKeys.Add("");
            }
            if (!base.ReadInner(ini)) { return false; }
            Expression = ini.GetValue("Expression", "");
            for (int i = 0; i < this.SrcValueKeys.Count; i++)
			{
                this.SrcValueKeys[i] = ini.GetValue("SrcValueKey" + i.ToString() , "");
			}

            return true;
        }

        protected override bool WriteInner(Data.IniBase ini, bool all)
        {
            if (!base.WriteInner(ini, all)) { return false; }
            ini.SetValue("Expression", Expression);

            for (int i = 0; i < this.SrcValueKeys.Count; i++)
            {
                ini.SetValue("SrcValueKey" + i.ToString(), this.SrcValueKeys[i]);
            }

            return true;
        }

        public override void Validate()
        {
            
        }

        public override IATaskBase CreateTask()
        {
            return new IAExpressionCalcTask();
        }

        public override List<string> UsedTaskKeys
        {
            get
            {
                List<string> list = base.UsedTaskKeys;

                // Blank slots are skipped, so unused sources add no dependency.
                foreach (var key in this.SrcValueKeys)
                {
                    if (!string.IsNullOrWhiteSpace(key))
                    {
                        list.AddRange(IAResult.KeyToTaskKeys(key));
                    }
                }
                return list;
            }
        }

        [Browsable(false)]
        public override string Name
        {
            get { return ResStr(1); }
        }

        #endregion

        #region IATaskConfigBase メンバ


        public override IATaskCategory Category
        {
            get { return IATaskCategory.ValueCalc; }
        }

        #endregion

        static string ResStr(int no) { return Program.ResStr.Get("IAExpressionCalcTask", no); }
    }

    public class IAExpressionCalcTask : IATaskBase 
    {
        #region IATaskBase メンバ

        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            IAExpressionCalcTaskConfig config = configBase as IAExpressionCalcTaskConfig;

            var valuess = new List<SortedList<int, object>>();


            foreach (var valueKey in config.SrcValueKeys)
            {
                var values = this.GetObjects<object>(valueKey);
                // A source with no values becomes a single 0 at index 0, so it acts as the
                // constant 0 in the expression.
                if (values.Count <= 0) { values.Add(0, 0); }
                valuess.Add(values);
            }

            // A source with exactly one value skips the count check and is applied to every index.
            // The other sources must match the first source's count: if source 0 holds 3 values, a
            // source with 3 or 1 values passes and one with 2 throws.
            for (int i = 0; i < valuess.Count; i++)
			{
                if (valuess[i].Count != 1)
                {
                    if(valuess.First().Count != valuess[i].Count){throw new Exception(Data.StringMixIn.FormatStr("SrcValue{0} Count error", i));}
                }
			}

            var resValues = new SortedList<int, object>();

            // The first source's indices drive the loop. Example: source 0 has indices 0, 1 and 2,
            // and source 1 holds a single 5. The expression runs three times with 5 as the second
            // argument each time, yielding Value0, Value1 and Value2.
            foreach (var key1 in valuess.First().Keys.ToList())
            {
                var values = new List<object>();

                foreach (var valuesItem in valuess)
                {
                    // Arguments are passed in slot order, and that order includes the 0
                    // placeholders of unused slots.
                    values.Add(valuesItem.Count == 1 ? valuesItem.First().Value : valuesItem[key1]);
                }
                
                resValues.Add(key1,Data.StringMixIn.Calc<object>(config.Expression, values.ToArray()));
            }

            foreach (var v in resValues)
            {
                taskResult.Objects.Add("Value" + v.Key.ToString(), v.Value);    
            }
        }

        #endregion

    }
}
