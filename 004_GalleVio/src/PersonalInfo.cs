namespace GalleVio
{
    public class PersonalInfo
    {
    }
}
