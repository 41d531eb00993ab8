using System;
using System.ComponentModel;
using Ralvero.Common.Data;

namespace Ralvero.Common.Device
{
    public enum PlcDebugValueMode
    {
        /// <summary>The value is typed in the debug form.</summary>
        Manual,
        /// <summary>The value follows another register (SyncKey) once it has kept its value for Delay seconds.</summary>
        Sync,
        Sine,
        Square,
        Triangle,
        Sawtooth,
    }

    public static class PlcDebugValueModeMixIn
    {
        public static bool IsWave(this PlcDebugValueMode mode) => mode >= PlcDebugValueMode.Sine;
    }

    /// <summary>
    /// How the debug form sets one register: by hand, in sync with another register, or as a
    /// wave of Amplitude around Offset repeating every Period seconds.
    /// </summary>
    public class PlcDebugValueConfig : ConfigBase
    {
        public PlcDebugValueMode Mode { get; set; }
        public string SyncKey { get; set; } = "";
        [Description("sec")]
        public double Delay { get; set; }
        public double Amplitude { get; set; } = 100;
        public double Offset { get; set; }
        [Description("sec")]
        public double Period { get; set; } = 10;

        private IniFlow<PlcDebugValueConfig> Flow
        {
            get
            {
                var flow = new IniFlow<PlcDebugValueConfig>(this);
                flow.Add(x => x.Mode, PlcDebugValueMode.Manual);
                flow.Add(x => x.SyncKey, "");
                flow.Add(x => x.Delay, 0d);
                flow.Add(x => x.Amplitude, 100d);
                flow.Add(x => x.Offset, 0d);
                flow.Add(x => x.Period, 10d);
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => this.Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => this.Flow.Write(ini, all);
    }

    /// <summary>
    /// Wave values of a register's config, by the time since the generator was made.
    /// </summary>
    public class PlcDebugWaveGenerator
    {
        private PlcDebugValueConfig Config { get; }
        private DateTime Start { get; } = DateTime.Now;

        public PlcDebugWaveGenerator(PlcDebugValueConfig config)
        {
            this.Config = config;
        }

        public double GetValue()
        {
            var c = this.Config;
            if (c.Period <= 0) { return c.Offset; }
            // phase runs from 0 to 1 over each period.
            var phase = (DateTime.Now - this.Start).TotalSeconds % c.Period / c.Period;
            switch (c.Mode)
            {
                case PlcDebugValueMode.Sine: return c.Offset + c.Amplitude * Math.Sin(2 * Math.PI * phase);
                case PlcDebugValueMode.Square: return c.Offset + (phase < 0.5 ? c.Amplitude : -c.Amplitude);
                case PlcDebugValueMode.Triangle: return c.Offset + c.Amplitude * (phase < 0.5 ? 4 * phase - 1 : 3 - 4 * phase);
                case PlcDebugValueMode.Sawtooth: return c.Offset + c.Amplitude * (2 * phase - 1);
                default: return c.Offset;
            }
        }
    }

    /// <summary>
    /// One register shown in the debug form.
    /// </summary>
    public class PlcDebugValueItem
    {
        private short _Value;

        public PlcDebugValueItem(string key, PlcDebugValueConfig config)
        {
            this.Key = key;
            this.Config = config ?? new PlcDebugValueConfig();
            this.RefreshGenerator();
        }

        public string Key { get; }
        public string Name { get; set; } = "";
        public bool IsBit { get; set; }
        public PlcDebugValueConfig Config { get; }
        public PlcDebugWaveGenerator Generator { get; private set; }
        public DateTime ValueChangedDate { get; private set; } = DateTime.Now;

        public short Value
        {
            get { return this._Value; }
            set
            {
                if (this._Value == value) { return; }
                this._Value = value;
                this.ValueChangedDate = DateTime.Now;
            }
        }

        /// <summary>Only a register set by hand takes input; a word also as hex and text.</summary>
        public bool CanInputDec => this.Config.Mode == PlcDebugValueMode.Manual;
        public bool CanInputHex => this.CanInputDec && !this.IsBit;
        public bool CanInputStr => this.CanInputDec && !this.IsBit;

        /// <summary>Makes a new generator for a wave mode, none for the others.</summary>
        public void RefreshGenerator()
        {
            this.Generator = this.Config.Mode.IsWave() ? new PlcDebugWaveGenerator(this.Config) : null;
        }
    }
}
