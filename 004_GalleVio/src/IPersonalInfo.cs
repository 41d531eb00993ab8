namespace GalleVio
{
    /// <summary>Who uses a PC: the data a user gives when asking for the PC's authentication.</summary>
    public interface IPersonalInfo
    {
        string Place { get; set; }
        string Department { get; set; }
        string Group { get; set; }
        string PersonalName { get; set; }
        string UserMailAddress { get; set; }
    }

    public static class IPersonalInfoMixIn
    {
        public static void CopyPersonalInfoFrom(this IPersonalInfo info, IPersonalInfo src)
        {
            info.Place = src.Place;
            info.Department = src.Department;
            info.Group = src.Group;
            info.PersonalName = src.PersonalName;
            info.UserMailAddress = src.UserMailAddress;
        }
    }
}
