/*
 * Loads and saves the Web API connection settings (login ID, passwords, two server URLs and the
 * target server) through an IniFlow that the constructor sets up. The read delegate takes each key
 * and replaces stored URLs that match a list of old values with built-in current ones. It decrypts
 * non-empty values with CryptoString, and the write delegate encrypts them again. ReadInner and
 * WriteInner only pass the INI handle on to Flow. WebApiUrl picks one of the two URLs by Target,
 * and ValidateTarget may force Target to Out; ServerTargetMixin lists the enum values and gives
 * their display names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Principal;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Configs {
	/// <summary>
	/// WEBAPI通信クラスのための設定値を提供します
	/// </summary>
	[TypeConverter(typeof(CommentPropertyConverter))]
	public class WebApiConfig : ConfigBase {

		/// <summary>
		/// WEBAPI通信クライアント用資格情報の帳号[暗号化]
		/// </summary>
		public string LoginId { get; set; }

		/// <summary>
		/// 案件情報用通信先Web APIのURL[暗号化]
		/// </summary>
		public string DefaultInUrl { get; set; }

		/// <summary>
		/// 案件情報用通信先Web APIのURL[暗号化]
		/// </summary>
		public string DefaultOutUrl { get; set; }

		/// <summary>
		/// 古い値
		/// </summary>
		private string[] BefoDefaultInUrls {
			get {
				// A new array is built on every access; the read delegate compares the stored,
				// still-encrypted text against these entries before any decryption.
				return new[] {
					"elTAyr3a0gPnijL4dIUjBXV/B2REPQ8SExCTsRKdQoA=",	// 202212以前
					"elTAyr3a0gN091vnJatzfTmsUXNNKL2px23ANNlJ0ixJU6Yc1aSm8w=="	// 202301以降
				};
			}
		}
		/// <summary>
		/// 古い値
		/// </summary>
		private string[] BefoDefaultOutUrls {
			get {
				// Matched against the raw stored DefaultOutUrl, in the same way as the inbound
				// list.
				return new[] {
					"elTAyr3a0gN5/d8AgIgWfUnQYHXGLSGou9+urlwmPZghKlB5NZF9sw==",   // 202212以前
					"elTAyr3a0gPy3rnLufS8BKzpybo2HfKieyuv+P2Vp/XsX33GtXn6Hg=="    // 202301以降
				};
			}
		}

		/// <summary>
		/// この設定値を再現して扱い易くするための変換器
		/// </summary>
		private IniFlow<WebApiConfig> Flow { get; }

		/// <summary>
		/// WEBAPI通信クライアント用資格情報のパスワード[暗号化]
		/// </summary>
		public string LoginPassword { get; set; }

		/// <summary>
		/// 管理者パスワード[暗号化]
		/// </summary>
		public string AdminPassword { get; set; }


		/// <summary>
		/// 対象サーバ
		/// </summary>
		public ServerTarget Target { get; set; }

		/// <summary>
		/// まっさらなインスタンスを生成します
		/// </summary>
		public WebApiConfig() {
			// Flow must exist before the delegates below are registered, because each delegate
			// reads and writes through Flow.Ini.
			Flow = new IniFlow<WebApiConfig>(this);

			Flow.AddRead(() => {
				LoginId = Flow.Ini.GetValue("LoginId", "");
				// LoginId is decrypted only when StrCanCrypto accepts it, so a value that fails
				// that check is kept as stored; the other keys are decrypted whenever they are
				// non-empty.
				if (LoginId.IsNullOrEmpty().Not() && LoginId.StrCanCrypto()) {
					LoginId = CryptoString.Decrypto(LoginId);
				}

				LoginPassword = Flow.Ini.GetValue("LoginPassword", "");
				if (LoginPassword.IsNullOrEmpty().Not()) {
					LoginPassword = CryptoString.Decrypto(LoginPassword);
				}

				// The fallback equals the first old inbound value. A missing key therefore matches
				// the check below and is replaced by the current default, then decrypted.
				DefaultInUrl = Flow.Ini.GetValue("DefaultInUrl", "elTAyr3a0gPnijL4dIUjBXV/B2REPQ8SExCTsRKdQoA=");

				// The old values are swapped for the current default before decryption, so the
				// replacement must also be the encrypted form.
				if (BefoDefaultInUrls.Any(x => x.Equals(DefaultInUrl))) {
					// Only these two application names get the separate viewer URL; every other
					// application gets NowDefaultInUrl.
					if (App.Name.EqualsAny("SELSAREN-MICS Viewer", "SELSAREN-MICS Maintenance")) {
						DefaultInUrl = NowDefaultInUrlViewer;
					} else {
						DefaultInUrl = NowDefaultInUrl;
					}
				}

				if (DefaultInUrl.IsNullOrEmpty().Not()) {
					DefaultInUrl = CryptoString.Decrypto(DefaultInUrl);
				}

				DefaultOutUrl = Flow.Ini.GetValue("DefaultOutUrl", "elTAyr3a0gN5/d8AgIgWfUnQYHXGLSGou9+urlwmPZghKlB5NZF9sw==");

				// Unlike the inbound URL, the outbound replacement does not depend on the
				// application name.
				if (BefoDefaultOutUrls.Any(x => x.Equals(DefaultOutUrl))) {
					DefaultOutUrl = NowDefaultOutUrl;
				}

				if (DefaultOutUrl.IsNullOrEmpty().Not()) {
					DefaultOutUrl = CryptoString.Decrypto(DefaultOutUrl);
				}

				AdminPassword = Flow.Ini.GetValue("AdminPassword", "");
				if (AdminPassword.IsNullOrEmpty().Not()) {
					AdminPassword = CryptoString.Decrypto(AdminPassword);
				}
			});
			Flow.AddWrite(() => {
				// Empty or null values are written as an empty string rather than encrypted, which
				// matches the read side skipping decryption for empty values.
				Flow.Ini.SetValue("LoginId", LoginId.IsNullOrEmpty() ? "" : CryptoString.Encrypto(LoginId));
				Flow.Ini.SetValue("LoginPassword", LoginPassword.IsNullOrEmpty() ? "" : CryptoString.Encrypto(LoginPassword));
				Flow.Ini.SetValue("DefaultInUrl", DefaultInUrl.IsNullOrEmpty() ? "" : CryptoString.Encrypto(DefaultInUrl));
				Flow.Ini.SetValue("DefaultOutUrl", DefaultOutUrl.IsNullOrEmpty() ? "" : CryptoString.Encrypto(DefaultOutUrl));
				Flow.Ini.SetValue("AdminPassword", AdminPassword.IsNullOrEmpty() ? "" : CryptoString.Encrypto(AdminPassword));
			});

			// Target is handled by Flow's generic property mapping, with In as its default.
			Flow.Add(x => x.Target, () => ServerTarget.In);
		}

		/// <summary>
		/// 既定値とするクラウドインスタンスのURL[暗号化]
		/// </summary>
		private string NowDefaultInUrl {
			// Returns the same encrypted text as NowDefaultOutUrl.
			get { return "elTAyr3a0gOMbsQ6t1Vlp0BGTermXMkzhZOv8AvPs+WGiUd6CgRSVK1FfEyxcKDV"; }
		}

		/// <summary>
		/// 既定値とするクラウドインスタンスのURL[暗号化]
		/// </summary>
		private string NowDefaultInUrlViewer {
			get { return "elTAyr3a0gMoLfs37bwgKTzhc4GI1JrayjiAjwiAQ5RRPt+cp0Oz2w=="; }
		}

		/// <summary>
		/// 既定値とするクラウドインスタンスのURL[暗号化]
		/// </summary>
		private string NowDefaultOutUrl {
			get { return "elTAyr3a0gOMbsQ6t1Vlp0BGTermXMkzhZOv8AvPs+WGiUd6CgRSVK1FfEyxcKDV"; }
		}

		/// <summary>
		/// 設定ファイルのパス
		/// </summary>
		protected override string DefaultFilePath {
			get {
				return "";
			}
		}

		/// <summary>
		/// Web APIのURL
		/// </summary>
		public string WebApiUrl {
			get {
				// Returns the already-decrypted URL that the read delegate produced.
				switch (Target) {
					case ServerTarget.In:
						return DefaultInUrl;
					case ServerTarget.Out:
						return DefaultOutUrl;
					default:
						// Any Target value other than In or Out ends in this exception instead of
						// returning a URL.
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// すでにメモリに格納されている暗号化パスワードを復号化し、返します
		/// </summary>
		/// <returns>復号化パスワード</returns>
		public string GetDecryptedLoginPassword() {
			// Uses SecretKey, the counterpart of Encrypt below, not the CryptoString scheme used
			// for the INI file.
			return SecretKey.Decrypt(LoginPassword);
		}

		/// <summary>
		/// すでにメモリに格納されている暗号化管理者パスワードを復号化し、返します
		/// </summary>
		/// <returns>復号化管理者パスワード</returns>
		public string GetDecryptedAdminPassword()
		{
			return SecretKey.Decrypt(AdminPassword);
		}

		/// <summary>
		/// パスワードをすべて暗号化します
		/// </summary>
		public void Encrypt() {
			// The properties are overwritten in place, so each extra call encrypts the current
			// values again.
			LoginPassword = SecretKey.Encrypt(LoginPassword);
			AdminPassword = SecretKey.Encrypt(AdminPassword);
		}

		/// <summary>
		/// ファイル読み取りのさらに中身の処理
		/// </summary>
		/// <param name="ini">読み取り中のファイルハンドルモデル</param>
		/// <returns>読み取れた場合はtrue</returns>
		protected override bool ReadInner(IniBase ini) {

			// ファイル読み取り
			return Flow.Read(ini);
		}

		/// <summary>
		/// 自己の妥当性を検査します
		/// </summary>
		public override void Validate() {
		}

		/// <summary>
		/// 妥当性に基づき対象サーバを自動調整します
		/// </summary>
		public void ValidateTarget(bool isDeveloperDebug) {
			// This only ever moves Target to Out; it never resets Target to In.
			if (TargetIsOutOnly(isDeveloperDebug)) {
				Target = ServerTarget.Out;
			}
		}

		/// <summary>
		/// 設定値が外部ネットワーク専用かどうか。端的に知りたい時のために
		/// </summary>
		public static bool TargetIsOutOnly(bool isDeveloperDebug) {
			// Outside developer debugging, a machine not on the IsIxberiaDomain domain may only
			// use the external server.
			return isDeveloperDebug.Not() && AnyClass.IsIxberiaDomain.Not();
		}

		/// <summary>
		/// メモリに格納している全情報を対象IniBaseに書き込み、成功したかどうかを返します
		/// </summary>
		/// <param name="ini">書き込み中のファイルハンドルモデル</param>
		/// <param name="all">全部書き込むかどうか</param>
		/// <returns>書き込めた場合はtrue</returns>
		protected override bool WriteInner(IniBase ini, bool all) {

			// ファイル書き込み
			return Flow.Write(ini, all);
		}
	}

	/// <summary>
	/// 対象サーバのための拡張メソッド集
	/// </summary>
	public static class ServerTargetMixin {

		/// <summary>
		/// 全対象サーバを得る
		/// </summary>
		/// <returns>対象サーバリスト</returns>
		public static List<ServerTarget> GetAll() {
			// Returns every ServerTarget value, as enumerated by EnumMixIn.
			return EnumMixIn.GetAll<ServerTarget>();
		}

		/// <summary>
		/// 対象サーバの表示名を返す
		/// </summary>
		/// <param name="type">対象サーバ</param>
		/// <returns>表示名</returns>
		public static string Name(this ServerTarget type) {
			// In and Out map to resource numbers 1 and 2; any other value throws.
			switch (type) {
				case ServerTarget.In:
					return ResStr(1);
				case ServerTarget.Out:
					return ResStr(2);
				default:
					throw new ArgumentOutOfRangeException("type");
			}
		}

		private static string ResStr(int no) {
			// Looks up the text by number in the "WebApiConfig" resource group.
			return App.ResStr.Get("WebApiConfig", no);
		}
	}
}
