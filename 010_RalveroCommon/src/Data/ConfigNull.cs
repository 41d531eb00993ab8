/*
 * ConfigNull is a ConfigBase whose read and write hooks do nothing and report success;
 * ConfigBaseMixIn adds typed cloning and a swap of two configs' contents.
 */
namespace Ralvero.Common.Data
{
	public class ConfigNull : ConfigBase
	{
		protected override string DefaultFilePath => "";
		protected override bool ReadInner( IniBase ini ) => true;
		protected override bool WriteInner( IniBase ini, bool all ) => true;
		public override void Validate() { }
	}

	public static class ConfigBaseMixIn
	{
		public static TConfig CloneAndCast<TConfig>( this TConfig config )
			where TConfig : ConfigBase
			=> config.Clone() as TConfig;

		public static void Swap<TConfig>( this TConfig config1, TConfig config2 )
			where TConfig : ConfigBase
		{
			// clone1 keeps config1's old values, because config1 is overwritten before config2
			// receives them.
			var clone1 = config1.CloneAndCast();

			config1.CopyFrom( config2 );
			config2.CopyFrom( clone1 );
		}
	}
}
