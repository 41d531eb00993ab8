/*
 * Part of the service interface for callback notifications and for remote camera capture and
 * completion notices, each of which takes its own args type.
 */
using System.Collections.Generic;
using GalleVio.Callbacks;
using GalleVio.ServiceArgses;

namespace Ralvero.Valvario.KMC.Plugin
{
    public partial interface IWebService
    {
        WebServiceCallback Callback { get; }
        void NotifyRemoteCameraCapture(NotifyRemoteCameraCaptureArgs args);
        void NotifyRemoteCameraComplete(NotifyRemoteCameraCompleteArgs args);
        List<CallbackNotifyInfo> GetCallbackNotifications(bool remove, GetCallbackNotificationsArgs args);
    }
}
