namespace GalleVio.ServiceArgses
{
    public class GetCallbackNotificationsArgs
    {
        /// <summary> The machine whose notifications are asked for. </summary>
        public string McId { get; set; } = "";
    }
}
