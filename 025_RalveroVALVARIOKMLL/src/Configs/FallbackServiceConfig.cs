/*
 * Holds the on/off switch and IP address for a fallback service and moves them to and from an INI
 * source. GetFlow binds both properties, with their defaults, into a new IniFlow on each call, and
 * ReadInner and WriteInner hand the INI object straight to it.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLL.Configs
{
    [TypeConverter(typeof(Ralvero.Common.UI.CommentPropertyConverter))]
    public class FallbackServiceConfig : ConfigBase
    {
        public bool Use { get; set; } = false;
        public string IpAddress { get; set; } = "";

        /// <summary>
        /// 項目一覧
        /// </summary>
        IniFlow<FallbackServiceConfig> GetFlow()
        {
            IniFlow<FallbackServiceConfig> self = new IniFlow<FallbackServiceConfig>(this);
            self.Add(x => x.Use, false);
            self.Add(x => x.IpAddress, "127.0.0.1");
            return self;
        }

        protected override bool ReadInner(IniBase ini) => GetFlow().Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => GetFlow().Write(ini, all);
    }
}
