/*
 * Base of the notifications the server calls back to clients with. Each has a kind set by its
 * subclass, a target machine, a creation time and a lifetime, and reads and writes itself to an
 * ini through one IniFlow.
 */
using System;
using Ralvero.Common.Data;

namespace GalleVio.Callbacks
{
    /// <summary>
    /// サーバーからクライアントへのコールバック通知の基本。
    /// </summary>
    public abstract class CallbackNotifyInfo : ConfigBase
    {
        public CallbackNotifyType Type { get; protected set; }

        /// <summary>通知先の機械</summary>
        public string McId { get; set; } = "";

        /// <summary>通知の作成日時</summary>
        public DateTimeOffset CreateDate { get; set; } = DateTimeOffset.Now;

        /// <summary>通知の有効期間 (過ぎたものは届けない)</summary>
        public TimeSpan LifeTime { get; set; } = TimeSpan.FromMinutes(1);

        /// <summary>
        /// Built anew on each get and bound to this object; LifeTime is not added, so this flow
        /// neither writes nor reads it.
        /// </summary>
        protected IniFlow<CallbackNotifyInfo> Flow
        {
            get
            {
                var flow = new IniFlow<CallbackNotifyInfo>(this);
                flow.Add(x => x.Type);
                flow.Add(x => x.McId, "");
                flow.Add(x => x.CreateDate);
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);

        /// <summary>
        /// おおよそ一致か判定 (同じ種類で同じ機械宛てなら重複とみなす)
        /// </summary>
        public virtual bool NearlyEquals(CallbackNotifyInfo info) => info is object && info.Type == Type && info.McId == McId;
    }
}
