/*
 * Holds the bottleneck process search condition, machine ids and a date range, and stores it
 * through IniFlow with the same defaults as the initializers. Show opens the search form as a
 * child form bound to this object.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMV.Forms;

namespace Ralvero.VALVARIO.KMV.Configs
{
    /// <summary>The condition of the bottleneck process search: machines and period.</summary>
    public class NeckProcessConfig : ConfigBase
    {
        private IniFlow<NeckProcessConfig> Flow { get; }

        public List<string> McIds { get; set; } = new List<string>();

        /// <summary>
        /// The defaults span eight days, from 7 days before today to the start of tomorrow, so all
        /// of today is included.
        /// </summary>
        public DateTime FromDate { get; set; } = DateTime.Today.AddDays(-7);

        public DateTime ToDate { get; set; } = DateTime.Today.AddDays(1);

        public NeckProcessConfig()
        {
            Flow = new IniFlow<NeckProcessConfig>(this);
            Flow.Add(x => x.McIds, () => new List<string>());
            Flow.Add(x => x.FromDate, DateTime.Today.AddDays(-7));
            Flow.Add(x => x.ToDate, DateTime.Today.AddDays(1));
        }

        /// <summary>Opens the search with this condition; searchEnabled searches right away.</summary>
        public void Show(bool searchEnabled)
        {
            Program.AddChildForm(new NeckProcessSearchForm(this) { SearchEnabled = searchEnabled });
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
