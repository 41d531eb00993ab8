/*
 * A ConfigBase with no settings of its own. Reading and writing the ini do nothing and always
 * report success.
 */
using Ralvero.Common.Data;

namespace GalleVio.SqlServerModel
{
    public class InterMcLinkConfig : ConfigBase
    {
        protected override bool ReadInner(IniBase ini) => true;
        protected override bool WriteInner(IniBase ini, bool all) => true;
    }
}
