namespace Ralvero.Common.Data
{
    /// <summary>
    /// A plug-in class that PluginMng finds in a DLL: it is kept when its AuthenticationKey is the
    /// one asked for and Init returns true; Term runs when the plug-ins are unloaded.
    /// </summary>
    public abstract class PluginBase
    {
        public virtual string Name => GetType().Assembly.GetName().Name;

        public virtual string AuthenticationKey => "";

        public virtual bool Init() => true;

        public virtual bool Term() => true;
    }
}
