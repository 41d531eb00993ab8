/*
 * Holds whether a work ID is taken from a macro variable and which variable number to use, and
 * loads and saves both through an IniFlow. The Flow property builds a fresh flow bound to this
 * instance each time it is read, so ReadInner and WriteInner always see the current properties.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLL.Configs
{
    public class MacroVariableWorkIdConfig : ConfigBase
    {
        public bool IsEnabled { get; set; } = false;
        public int MacroVariableNo { get; set; } = 0;

        IniFlow<MacroVariableWorkIdConfig> Flow
        {
            get
            {
                IniFlow<MacroVariableWorkIdConfig> flow = new(this);
                flow.Add(x => x.IsEnabled, false);
                flow.Add(x => x.MacroVariableNo, 0);

                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
