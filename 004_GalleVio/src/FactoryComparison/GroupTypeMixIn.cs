namespace GalleVio.FactoryComparison
{
    public static class GroupTypeMixIn
    {
        /// <summary>Groups by date (the operating-ratio graphs) rather than by place.</summary>
        public static bool IsOperatingRatioType(this GroupType type) =>
            type == GroupType.Month || type == GroupType.Day || type == GroupType.DayHour;
    }
}
