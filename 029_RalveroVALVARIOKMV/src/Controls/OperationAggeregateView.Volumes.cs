using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMV.Controls.VolumeViews;
using Steema.TeeChart.Styles;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMV.Controls
{
    public partial class OperationAggeregateView
    {
        /// <summary>
        /// The volumes of the graph dates. Only the date graphs show them; they are read again on a full draw and
        /// otherwise taken from the last read.
        /// </summary>
        private Dictionary<DateTime, Dictionary<string, VolumeCount>> GetVolumes(bool resetAxis, ICancellationPending cancel)
        {
            if (this.Result.Config.AggregateType.IsDayType().Not())
            {
                return new Dictionary<DateTime, Dictionary<string, VolumeCount>>();
            }
            if (resetAxis.Not() && this.ViewData.Volumes.Any())
            {
                return this.ViewData.Volumes;
            }
            return cancel.ForcedCancelableInvoke(() => this.ViewData.Read(this.Result.Config, this.Seq.GraphDates()));
        }

        /// <summary>A click on a date's bar shows the volumes of that date by process.</summary>
        private void graph_ClickSeries(object sender, Series s, int valueIndex, System.Windows.Forms.MouseEventArgs e)
        {
            if (valueIndex < 0 || this.GraphVolumes.Count <= valueIndex)
            {
                return;
            }
            var volumes = this.GraphVolumes.ElementAt(valueIndex);
            if (volumes.Value.Count == 0)
            {
                return;
            }
            MsgBox.Show(volumes.Value.JoinStr("\n", x => $"{x.Key} : {x.Value.Count}"), volumes.Key.ToYYMMDD());
        }
    }
}
