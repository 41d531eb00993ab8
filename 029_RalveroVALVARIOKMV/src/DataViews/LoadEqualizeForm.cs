using System.Linq;
using Ralvero.VALVARIO.KMLib.ShareConfigs;

namespace Ralvero.VALVARIO.KMV.DataViews
{
    /// <summary>Cutting force stabilisation: the main axis load (max and average) of each path of the chosen cycle.</summary>
    public class LoadEqualizeForm : CutResultForm
    {
        public LoadEqualizeForm()
        {
            if (Program.IsDesignMode) return;
            Text = TargetFormType.LoadEqualize.Name();
        }

        public static new string GetMenuId() => "CuttingForceStabilized";

        public override string MenuId => GetMenuId();

        protected override object GetGridSource()
        {
            if (Seq.Result.IsNull) return null;
            return Seq.Result.PathResults.Keys.OrderBy(x => x).Select(x => Seq.Result.GetLoadStatics(x).Value).ToList();
        }
    }
}
