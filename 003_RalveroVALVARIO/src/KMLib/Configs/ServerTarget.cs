namespace Ralvero.VALVARIO.KMLib.Configs {
	/// <summary>
	/// 対象サーバ
	/// </summary>
	public enum ServerTarget {
		In,
		Out,
	}
}
