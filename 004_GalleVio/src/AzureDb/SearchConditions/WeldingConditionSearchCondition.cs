/*
 * Filters of a welding-condition search. Text, diameter and length filters pair an Enabled flag
 * with a list. Current, feed rate, inverted robot base B, weight and leg length pair a flag with
 * Min and Max values, and the last three also carry a Range object.
 */
using System.Collections.Generic;
using Ralvero.Common.Data;
namespace GalleVio.AzureDb.SearchConditions
{
    public class WeldingConditionSearchCondition : SearchConditionBase
    {
        public bool WeldingPowerSupplyEnabled { get; set; }
        public List<string> WeldingPowerSupplys { get; set; } = new List<string>();
        public bool WireNameEnabled { get; set; }
        public List<string> WireNames { get; set; } = new List<string>();
        public bool WireDiameterEnabled { get; set; }
        public List<double> WireDiameteres { get; set; } = new List<double>();
        public bool WireTypeEnabled { get; set; }
        public List<string> WireTypeNames { get; set; } = new List<string>();
        public bool GasEnabled { get; set; }
        public List<string> GasNames { get; set; } = new List<string>();
        public bool ProtrudingLengthEnabled { get; set; }
        public List<double> ProtrudingLengths { get; set; } = new List<double>();
        public bool TorchNameEnabled { get; set; }
        public List<string> TorchNames { get; set; } = new List<string>();
        public bool LabelEnabled { get; set; }
        public List<string> Labels { get; set; } = new List<string>();
        public bool JointLabelEnabled { get; set; }
        public List<string> JointLabels { get; set; } = new List<string>();
        /// <summary>
        /// Weld current bounds are integers; the other Min and Max pairs are doubles.
        /// </summary>
        public bool WeldCurrentEnabled { get; set; }
        public int WeldCurrentMin { get; set; }
        public int WeldCurrentMax { get; set; }
        public bool WireFeedRateEnabled { get; set; }
        public double WireFeedRateMin { get; set; }
        public double WireFeedRateMax { get; set; }
        /// <summary>
        /// Named RobotBaseB, yet it is the flag of the InvertedRobotBaseB bounds below.
        /// </summary>
        public bool RobotBaseBEnabled { get; set; }
        public double InvertedRobotBaseBMin { get; set; }
        public double InvertedRobotBaseBMax { get; set; }
        /// <summary>
        /// Each Range starts from the same arguments, 0, 999999.9999 and 0.0001; nothing in this
        /// class ties it to the Min and Max pair beside it.
        /// </summary>
        public Range<double> InvertedRobotBaseBRange { get; set; } = Range.New<double>(0, 999999.9999, 0.0001);
        public bool WeldingWeightEnabled { get; set; }
        public double WeldingWeightMin { get; set; }
        public double WeldingWeightMax { get; set; }
        public Range<double> WeldingWeightRange { get; set; } = Range.New<double>(0, 999999.9999, 0.0001);
        public bool LegLengthEnabled { get; set; }
        public double LegLengthMin { get; set; }
        public double LegLengthMax { get; set; }
        public Range<double> LegLengthRange { get; set; } = Range.New<double>(0, 999999.9999, 0.0001);
        /// <summary>
        /// WireTypes and Gases have no flag of their own; the flags WireTypeEnabled and GasEnabled
        /// sit beside WireTypeNames and GasNames.
        /// </summary>
        public List<string> WireTypes { get; set; } = new List<string>();
        public List<string> Gases { get; set; } = new List<string>();
    }
}
