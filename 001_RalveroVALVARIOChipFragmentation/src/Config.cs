/*
 * Holds a program condition and an auto-tune history config and reads or writes both through an
 * INI flow that is rebuilt on each read or write.
 */
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs;
using Ralvero.VALVARIO.KMVL.FileConfig;

namespace Ralvero.VALVARIO.ChipFragmentationPrgPlugin
{
    public class Config : ConfigBase
    {
        public PrgCondition PrgCondition { get; set; } = new PrgCondition();
 
        public AutoTuneHistoryConfig AutoTuneHistoryConfig { get; set; } = new AutoTuneHistoryConfig();

        /// <summary>
        /// Built anew on every access, so it always uses the current property objects; the history
        /// config is added as a child under the name "AutoTuneHistoryConfig".
        /// </summary>
        IniFlow<Config> Flow
        {
            get
            {
                var flow = new IniFlow<Config>(this);
                flow.AddFlow(PrgCondition.Flow);
                flow.AddChildConfig(AutoTuneHistoryConfig, "AutoTuneHistoryConfig");

                return flow;
            }
        }

        public override void Validate()
        {
            PrgCondition.Validate();
        }

        protected override bool ReadInner(IniBase ini)
        {
            return Flow.Read(ini);
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            return Flow.Write(ini, all);
        }
    }
}
