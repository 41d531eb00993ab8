/*
 * Pairs an image key with a single character and turns the pair into a "key=char" string and back,
 * so a property grid can show and edit it as text. The converter builds a new template from any
 * string through FromString and turns one back into text through ToString. ImgAndChar simply holds
 * an image together with the character it stands for.
 */
using System;
using System.Linq;
using OpenCvSharp;
using System.ComponentModel;
using System.Globalization;

using Ralvero.Common.Data;

namespace Ralvero.Common.IA
{
	/// <summary>
	/// 配線チップキャラクタマッチングテンプレート
	/// </summary>
	[TypeConverter(typeof(IACharMatchTemplateConverter))]
	public class IACharMatchTemplate
	{
		/// <summary>
		/// 画像キー
		/// </summary>
		public string ImgKey { get; set; }

		/// <summary>
		/// 文字
		/// </summary>
		public char Character { get; set; }

		/// <summary>
		/// The default has an empty key and '0', so Valid stays false until a key is set.
		/// </summary>
		public IACharMatchTemplate() : this("", '0') { }

		/// <param name="imgKey">画像キー</param>
		/// <param name="character">文字</param>
		public IACharMatchTemplate(string imgKey, char character)
		{
			ImgKey = imgKey;
			Character = character;
		}

		public override string ToString()
		{
			return StringMixIn.FormatStr("{0}={1}", ImgKey, Character);
		}

		public void FromString(string str)
		{
			// The text is split on every '=' and everything after the first part is joined back,
			// so "a=b=c" gives key "a", rest "b=c", character 'b'. "a=" gives character '0'. Text
			// with no '=' resets both values to the defaults.
			if (str.Contains('='))
			{
				var idx = str.Split('=');
				ImgKey = idx[0];
				var charStr = idx.Skip(1).ToList().JoinStr("=");
				Character = charStr.Length >= 1 ? charStr[0] : '0';
			}
			else
			{
				ImgKey = "";
				Character = '0';
			}
		}

		/// <summary>妥当か</summary>
		[Browsable(false)]
		public bool Valid
		{
			get
			{
				// Only the key decides validity; the character is never checked.
				return StringMixIn.IsNullOrWhiteSpace(ImgKey).Not();
			}
		}
	}

	class IACharMatchTemplateConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// A value that is not a string gives the default template instead of an exception.
			var result = new IACharMatchTemplate();

			if (value is string)
			{
				result.FromString((string)value);
			}

			return result;
		}


		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && (value is IACharMatchTemplate))
			{
				return value.ToString();
			}
			else
			{
				// Any other target type, or a value of another type, becomes an empty string.
				return "";
			}
		}
	}



	class ImgAndChar
	{
		/// <summary>画像</summary>
		public IplImage Img { get; set; }
		/// <summary>文字</summary>
		public char Character { get; set; }

		public ImgAndChar(IplImage img, char character)
		{
			Img = img;
			Character = character;
		}
	}


}
