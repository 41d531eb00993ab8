using System.Drawing;
using Ralvero.VALVARIO.KMLib;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms
{
    /// <summary>What a row, the selected view and a map marker show of one sensor.</summary>
    class SensorDisplayInfo
    {
        public EnOceanSensorInfo Info { get; set; } = new EnOceanSensorInfo();
        public MachineInfo Mc { get; set; } = new MachineInfo();
        public WbgtInfo Wbgt { get; set; } = new WbgtInfo();

        public Color BackColor => Wbgt.Level.BackColor();
        public Color ForeColor => Wbgt.Level.ForeColor();
        public string StateText => Wbgt.Level.Name();
    }
}
