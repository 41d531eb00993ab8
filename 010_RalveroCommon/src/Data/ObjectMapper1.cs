using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Ralvero.Common.Data
{
	/// <summary>
	/// T1 と T2 のプロパティに対し、名前単位で「コピー」「相互コピー」「Equals」を行う。
	/// マッピングはコード側で手動指定する。
	/// プロパティ名文字列 は使わず、式木 でプロパティを指定する。
	///
	/// 例：
	/// class Some1 { 　public string Column1 { get; set; } }
	/// class Some2 { 　public string Column2 { get; set; } }
	///
	/// ObjectMapper&lt;Some1, Some2&gt; mapper = new ObjectMapper&lt;Some1, Some2&gt;();
	/// mapper.Add（x1 =&gt; x1.Column1, x2 =&gt; x2.Column2）;
	/// </summary>
	public class ObjectMapper<T1, T2>
	{
		/// <summary>
		/// T1側プロパティ と T2側プロパティ の組を1件マッピング登録する。
		/// たとえば、
		/// mapper.Add（x1 =&gt; x1.Column1, x2 =&gt; x2.Column2）;
		/// mapper.Add（x1 =&gt; x1.Column1, x2 =&gt; x2.LongColumnName1）;
		///
		/// など。
		/// </summary>
		public void Add<TValue>(Expression<Func<T1, TValue>> t1Getter, Expression<Func<T2, TValue>> t2Getter)
		{
			Action<T2, TValue> t2Setter;
			Func<T1, TValue> t1Getter2;
			Action<T1, TValue> t1Setter;
			Func<T2, TValue> t2Getter2;
			string name;
			ExpressionMixIn.GetNameAndGetterSetter(t1Getter, out name, out t1Setter, out t1Getter2);
			ExpressionMixIn.GetNameAndGetterSetter(t2Getter, out name, out t2Setter, out t2Getter2);

			// Mappings run in registration order, so a later mapping to the same target property
			// overwrites an earlier one.
			this.T1ToT2Funcs.Add((t1, t2) =>
			{
				t2Setter(t2, t1Getter2(t1));
			});

			this.T2ToT1Funcs.Add((t2, t1) =>
			{
				t1Setter(t1, t2Getter2(t2));
			});

			this.EqualFuncs.Add((t1, t2) =>
			{
				TValue t1Value = t1Getter2(t1);
				TValue t2Value = t2Getter2(t2);

				// Both null count as equal and one null as different. For non-nullable value types
				// both checks are always false.
				if (t1Value == null && t2Value == null)
				{
					return true;
				}
				else if (t1Value == null || t2Value == null)
				{
					return false;
				}
				else
				{
					// Equality uses the T1-side value's Equals, so an override on that type
					// decides.
					return t1Getter2(t1).Equals(t2Getter2(t2));
				}
			});
		}

		/// <summary>
		/// t1 のマッピング対象プロパティの値を t2 にコピーする。
		/// マッピング登録していないプロパティは t2 への自動マッピングをしない。
		/// </summary>
		public void Copy(T1 t1, T2 t2)
		{
			foreach (var act in this.T1ToT2Funcs)
			{
				act(t1, t2);
			}
		}

		/// <summary>
		/// t2 のマッピング対象プロパティの値を t1 にコピーする。
		/// マッピング登録していないプロパティは t1 への自動マッピングをしない。
		/// </summary>
		public void Copy(T2 t2, T1 t1)
		{
			foreach (var act in this.T2ToT1Funcs)
			{
				act(t2, t1);
			}
		}

		/// <summary>
		/// t1 からマッピング対象プロパティをコピーした新しい T2 のインスタンスを返す。
		/// マッピング登録していないプロパティはデフォルト値のまま。
		/// </summary>
		public T2 Clone(T1 t1)
		{
			// Unmapped properties keep whatever the new instance starts with.
			T2 ret = (T2)typeof(T2).CreateInstance();
			this.Copy(t1, ret);
			return ret;
		}

		/// <summary>
		/// t2 からマッピング対象プロパティをコピーした新しい T1 のインスタンスを返す。
		/// マッピング登録していないプロパティはデフォルト値のまま。
		/// </summary>
		public T1 Clone(T2 t2)
		{
			T1 ret = (T1)typeof(T1).CreateInstance();
			this.Copy(t2, ret);
			return ret;
		}

		/// <summary>
		/// マッピング対象の全プロパティについて値が等しいかを文字列比較ではなくEquals で判定する。
		/// </summary>
		public bool Equals(T1 t1, T2 t2)
		{
			foreach (var act in this.EqualFuncs)
			{
				// Stops at the first difference; with no mappings the result is true.
				if (act(t1, t2) == false) return false;
			}

			return true;
		}

		private List<Action<T1, T2>> T1ToT2Funcs { get; } = new List<Action<T1, T2>>();

		private List<Action<T2, T1>> T2ToT1Funcs { get; } = new List<Action<T2, T1>>();

		private List<Func<T1, T2, bool>> EqualFuncs { get; } = new List<Func<T1, T2, bool>>();
	}
}
