// The type net48 lacks for init accessors and records (C# 9); public so the projects that
// reference Ralvero.Common can use them too.
namespace System.Runtime.CompilerServices
{
    public static class IsExternalInit { }
}
