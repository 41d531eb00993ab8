/*
 * Base class for the sequences that edit one target's map location. Each sequence builds its
 * PositionEditForm and hands itself to the form. Subclasses supply the title, the name, the
 * existence check and the service calls for reset, select, register and delete.
 */
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMV.Forms;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV
{

    abstract class PositionEditSeqBase
    {
        public abstract string TargetTitle { get; }
        public abstract string TargetName { get; }
        /// <summary>
        /// Starts as a default LatLng, so it is never null before Reset runs.
        /// </summary>
        public LatLng LatLng { get; protected set; } = new LatLng();
        public abstract void Reset();
        public abstract bool HasTarget { get; }

        protected PositionEditForm Form { get; }

        public double DefaultZoom { get; }
        public MapType DefaultMapType { get; }

        public PositionEditSeqBase(double zoom = 10, MapType mapType = MapType.roadmap)
        {
            // The form receives this before any subclass constructor body has run, so subclass
            // fields such as the target are still unset at this point.
            Form = new PositionEditForm(this);
            DefaultMapType = mapType;
            DefaultZoom = zoom;
        }

        public void Show(IWin32Window owner)
        {
            Form.ShowDialogAndDispose(owner);
        }
        /// <summary>
        /// Defaults to false; the machine and edge device sequences implement Select but do not
        /// override this.
        /// </summary>
        public virtual bool CanSelect => false;
        public abstract void Select();
        public abstract void Register(LatLng latLng);
        public abstract void Delete();


    }
}
