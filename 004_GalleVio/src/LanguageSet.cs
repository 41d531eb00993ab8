namespace GalleVio
{
    public class LanguageSet<T>
    {
    }
}
