/*
 * Describes one trend value to watch and a threshold it is compared against, stored in INI with
 * the trend info nested under "TrendInfo". Validate keeps the threshold in range, Valid tells
 * whether a trend type is chosen, and IsMatch decides whether a given value crosses the threshold.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Work;
using System;

namespace GalleVio.Remotes
{
    public class RemoteCameraDataChangedItemConfig : ConfigBase
    {
        public CutResultTrendInfo TrendInfo { get; set; } = new CutResultTrendInfo();

        public double Threshold { get; set; } = 100;

        public bool IsUnder { get; set; }

        IniFlow<RemoteCameraDataChangedItemConfig> Flow
        {
            get
            {
                var zz = new IniFlow<RemoteCameraDataChangedItemConfig>(this);
                zz.AddConfig(TrendInfo, "TrendInfo");
                zz.Add(x => x.Threshold, 100.0);
                zz.Add(x => x.IsUnder, false);
                return zz;
            }
        }

        protected override bool ReadInner(IniBase ini)
        {
            return Flow.Read(ini);
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            return Flow.Write(ini, all);
        }

        public override void Validate()
        {
            // Brings an out-of-range threshold back into ThresholdRange instead of rejecting it.
            Threshold = ThresholdRange.ValidateValue(Threshold);
        }

        public Range<double> ThresholdRange
        {
            get
            {
                // Allows -100000 to 100000 with a step of 0.00001.
                return new Range<double>(-100000, 100000, 0.00001);
            }
        }

        public bool Valid
        {
            get
            {
                return TrendInfo.TrendType != null;
            }
        }

        /// <summary>
        /// With Threshold 100 and IsUnder false, 150 matches and 50 does not; with IsUnder true the
        /// reverse holds, and exactly 100 matches either way. A value for which IsValue is false
        /// never matches.
        /// </summary>
        public bool IsMatch(double value)
        {
            if (value.IsValue())
            {
                if (IsUnder)
                {
                    return value <= Threshold;
                }
                return value >= Threshold;
            }
            return false;
        }
    }
}
