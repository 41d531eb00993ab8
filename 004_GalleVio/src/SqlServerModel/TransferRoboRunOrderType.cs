namespace GalleVio.SqlServerModel
{
    /// <summary>Order in which the transfer robot serves the machines of a link.</summary>
    public enum TransferRoboRunOrderType
    {
        /// <summary>As the machines stop.</summary>
        Normal,
        /// <summary>Machine after machine in the order of the link (固定出力).</summary>
        SpecifiedOrder,
    }

    public static class TransferRoboRunOrderTypeMixIn
    {
        public static bool IsSpecifiedOrder(this TransferRoboRunOrderType type) => type == TransferRoboRunOrderType.SpecifiedOrder;
    }
}
