using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio.Callbacks;
using GalleVio.ServiceArgses;
using Newtonsoft.Json.Linq;

namespace Ralvero.Valvario.KMC
{
    // Notifications (kind CallbackNotification: McId, Expire, Info).
    public partial class WebService
    {
        private WebServiceCallback _callback;

        /// <summary> Events of the server's notifications to this program's machine; polled once a second from the first use. </summary>
        public WebServiceCallback Callback => _callback ?? (_callback = new WebServiceCallback(this));

        /// <summary> The record of the machine's remote camera config as it is on the server (for change checks). </summary>
        internal JToken GetRemoteConfigRecord(string mcId) => Get<JToken>("RemoteConfig", mcId);

        /// <summary> A notification for its machine, kept until fetched or its life time ends. </summary>
        private void Notify(CallbackNotifyInfo info) =>
            Put("CallbackNotification", null, new { info.McId, Expire = DateTime.Now + info.LifeTime, Info = info });

        public void NotifyRemoteCameraCapture(NotifyRemoteCameraCaptureArgs args) => Notify(new RemoteCameraCaptureCallbackNotifyInfo(args));
        public void NotifyRemoteCameraComplete(NotifyRemoteCameraCompleteArgs args) => Notify(new RemoteCameraCompleteCallbackNotifyInfo(args));

        public List<CallbackNotifyInfo> GetCallbackNotifications(bool remove, GetCallbackNotificationsArgs args)
        {
            var found = FindWithIds<JObject>("CallbackNotification", new { args.McId });
            if (remove) found.ForEach(x => Delete("CallbackNotification", x.id));
            return found.Where(x => (DateTime)x.item["Expire"] > DateTime.Now).Select(x => FromJson<CallbackNotifyInfo>(x.item["Info"])).ToList();
        }
    }
}
