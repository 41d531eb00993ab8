using System;
using System.Linq;
using System.Threading;
using GalleVio.Callbacks;
using GalleVio.ServiceArgses;
using Newtonsoft.Json.Linq;

namespace Ralvero.Valvario.KMC
{
    /// <summary>
    /// The server's notifications to the service's machine as events: polled once a second while
    /// the service is connected (notifications fetched are removed), and the machine's remote
    /// config watched for changes.
    /// </summary>
    public class WebServiceCallback
    {
        private readonly WebService _service;
        private readonly Timer _timer;
        private string _remoteConfig;

        public event EventHandler RemoteConfigChanged;
        public event EventHandler<RemoteCameraCompleteCallbackNotifyInfo> RemoteCameraComplete;

        internal WebServiceCallback(WebService service)
        {
            _service = service;
            _timer = new Timer(_ => Poll(), null, 1000, 1000);
        }

        internal void Poll()
        {
            if (!_service.IsConnected || string.IsNullOrEmpty(_service.McId)) return;
            try
            {
                foreach (var info in _service.GetCallbackNotifications(true, new GetCallbackNotificationsArgs { McId = _service.McId }))
                    if (info is RemoteCameraCompleteCallbackNotifyInfo complete) RemoteCameraComplete?.Invoke(this, complete);
                var config = _service.GetRemoteConfigRecord(_service.McId)?.ToString() ?? "";
                if (_remoteConfig != null && config != _remoteConfig) RemoteConfigChanged?.Invoke(this, EventArgs.Empty);
                _remoteConfig = config;
            }
            catch (Exception) { }
        }
    }
}
