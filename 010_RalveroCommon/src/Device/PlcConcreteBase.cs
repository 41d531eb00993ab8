using System.Collections.Generic;
using System.Windows.Forms;

namespace Ralvero.Common.Device
{
    /// <summary>
    /// Base of the PLC connections. A PLC names its registers by address, and keeps the debug
    /// values of its bit and word registers in DebugValues.
    /// </summary>
    public class PlcConcreteBase
    {
        private Dictionary<string, string> Names { get; } = new Dictionary<string, string>();

        public string Name { get; set; } = "";

        public PlcDebugValues DebugValues { get; } = new PlcDebugValues();

        public void SetName(string key, string name)
        {
            lock (this.Names) { this.Names[key] = name; }
        }

        public Dictionary<string, string> CloneNames()
        {
            lock (this.Names) { return new Dictionary<string, string>(this.Names); }
        }

        /// <summary>Opens the register list of this PLC, where the debug values can be watched and set.</summary>
        public Form ShowDebugForm()
        {
            var frm = new PlcDebugForm(this);
            frm.Show();
            return frm;
        }
    }

    /// <summary>
    /// Register values by address, bits and words apart, with their names; safe to use from
    /// the PLC thread and the debug form at once.
    /// </summary>
    public class PlcDebugValues
    {
        private readonly object sync = new object();
        private Dictionary<string, string> Names { get; } = new Dictionary<string, string>();
        private Dictionary<string, bool> BitValues { get; } = new Dictionary<string, bool>();
        private Dictionary<string, short> WordValues { get; } = new Dictionary<string, short>();

        public void SetName(string key, string name) { lock (this.sync) { this.Names[key] = name; } }

        public void SetValue(string key, bool value) { lock (this.sync) { this.BitValues[key] = value; } }

        public void SetValue(string key, short value) { lock (this.sync) { this.WordValues[key] = value; } }

        public Dictionary<string, string> CloneNames() { lock (this.sync) { return new Dictionary<string, string>(this.Names); } }

        public Dictionary<string, bool> CloneBitValues() { lock (this.sync) { return new Dictionary<string, bool>(this.BitValues); } }

        public Dictionary<string, short> CloneWordValues() { lock (this.sync) { return new Dictionary<string, short>(this.WordValues); } }
    }
}
