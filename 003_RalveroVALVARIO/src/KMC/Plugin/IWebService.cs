namespace Ralvero.Valvario.KMC.Plugin
{
    /// <summary> The GalleVio web service as the plug-ins see it; WebService is the client. </summary>
    public partial interface IWebService
    {
        bool IsConnected { get; }
        string OperationUserName { get; }
        string ProcessName { get; }
        void Relogin();
    }
}
