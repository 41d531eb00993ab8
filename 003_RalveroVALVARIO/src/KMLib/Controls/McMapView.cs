/*
 * A WinForms user control holding a target machine and a map type. InitLazily creates and docks
 * one McMap on its first call, and later calls just return a completed task. HasTargetMc is false
 * for a null machine or an empty id.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>Map of one target machine; the map itself is created on first open (InitLazily).</summary>
    public class McMapView : UserControl
    {
        public McMap Map { get; private set; }
        public MachineInfo TargetMc { get; private set; }
        public bool HasTargetMc => !string.IsNullOrEmpty(TargetMc?.McId);
        public MapType MapType { get; set; }

        public void SetTargetMc(MachineInfo mc) => TargetMc = mc;

        public Task InitLazily()
        {
            if (Map == null)
            {
                Map = new McMap { Dock = DockStyle.Fill };
                Controls.Add(Map);
            }
            return Task.CompletedTask;
        }
    }
}
