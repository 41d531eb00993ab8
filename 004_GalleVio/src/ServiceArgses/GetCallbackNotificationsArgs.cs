namespace GalleVio.ServiceArgses
{
    /// <summary>Asks for the notifications waiting for one machine.</summary>
    public class GetCallbackNotificationsArgs
    {
        public string McId { get; set; }
    }
}
