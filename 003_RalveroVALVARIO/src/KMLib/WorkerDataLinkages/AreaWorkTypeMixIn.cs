namespace Ralvero.VALVARIO.KMLib.WorkerDataLinkages
{
    public static class AreaWorkTypeMixIn
    {
        /// <summary>
        /// Position of the work type's areas in the graphs: inside work first, then outside work,
        /// then the rest, as the man-machine graph lists them.
        /// </summary>
        public static int GetGraphOrderNo(this AreaWorkType type)
        {
            switch (type)
            {
                case AreaWorkType.InsideWork: return 0;
                case AreaWorkType.OutsideWork: return 1;
                default: return 2;
            }
        }
    }
}
