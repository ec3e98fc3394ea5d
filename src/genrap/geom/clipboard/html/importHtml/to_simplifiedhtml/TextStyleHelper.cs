// The CSS font properties (font-family, font-size, font-weight, font-style, vertical-align, direction) of a tag's style.
using System;
using genrap.convertschema;
using genrap.geom.clipboard.html.importHtml.types;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml
{
	/// <summary>
	/// Every handler walks all the values of one property and passes the style on through its
	/// setters; a value it does not recognise leaves the style as it came in.
	/// </summary>
	public class TextStyleHelper
	{
		/// <summary>
		/// Returns the style unchanged when the property is not a font property. Names come in
		/// lower case from TextStyleWalker.walkStyle.
		/// </summary>
		public static SimplifiedHTMLTextStyle textStyleHelper(Context context, string name, PropertyValues values, SimplifiedHTMLTextStyle result)
		{
			// Exactly one branch runs for a given name, and an unmatched name falls through to
			// return the input style.
			if (name.Equals("font-family"))
			{
				result = fontFamilyStyle(values, result);
			}
			else if (name.Equals("font-size"))
			{
				result = fontSizeStyle(values, context, result);
			}
			else if (name.Equals("font-weight"))
			{
				result = fontWeightStyle(values, result);
			}
			else if (name.Equals("font-style"))
			{
				result = fontStyleStyle(values, result);
			}
			else if (name.Equals("vertical-align"))
			{
				result = verticalAlignStyle(values, result);
			}
			else if (name.Equals("direction"))
			{
				result = directionStyle(values, result);
			}
			return result;
		}

		/// <summary>
		/// The first family named is used; quotes around it are dropped.
		/// </summary>
		private static SimplifiedHTMLTextStyle fontFamilyStyle(PropertyValues values, SimplifiedHTMLTextStyle result)
		{
			for (int i = 0; i < values.size(); i++)
			{
				PropertyValue value = values.get(i);
				if (value.isStr())
				{
					// Quotes are stripped before trimming, so "'Arial'" and "\"Arial\"" both reach
					// selectFontName as Arial.
					string font = TagWalkerUtils.selectFontName(value.asStr().Replace("\"", "").Replace("'", "").Trim());
					// An empty name (quotes only, or an empty selectFontName result) moves on to
					// the next value instead of clearing the font; the break keeps a later family
					// from replacing the first usable one.
					if (font.Length > 0)
					{
						result = result.setFontName(font);
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// A length is taken as it is; "larger" and "smaller" step the context's HTML font size by
		/// one; other keywords ("small", "x-large", ...) go through styleFontSizeToLength.
		/// </summary>
		private static SimplifiedHTMLTextStyle fontSizeStyle(PropertyValues values, Context context, SimplifiedHTMLTextStyle result)
		{
			// There is no break here, so every recognised value overwrites the previous one and
			// the last size in the list wins.
			for (int i = 0; i < values.size(); i++)
			{
				PropertyValue value = values.get(i);
				if (value.isLen())
				{
					result = result.setFontSize(value.asLen());
				}
				else if (value.isStr())
				{
					// Lower-casing lets "LARGER" or "Larger" match as well.
					string s = value.asStr().ToLower();
					if (s.Equals("larger"))
					{
						// countFontSize takes the step as a signed string applied to the context's
						// size, and its result is turned back into a length.
						result = result.setFontSize(SimplifiedHTMLUtils.htmlFontSizeToLength(TagWalkerUtils.countFontSize("+1", context)));
					}
					else if (s.Equals("smaller"))
					{
						result = result.setFontSize(SimplifiedHTMLUtils.htmlFontSizeToLength(TagWalkerUtils.countFontSize("-1", context)));
					}
					else if (!s.Equals("inherit"))
					{
						// "inherit" never reaches this call, so it leaves the size unchanged.
						result = result.setFontSize(SimplifiedHTMLUtils.styleFontSizeToLength(s));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// "bold", "bolder" and the weights 600 and above give bold; "normal", "lighter" and the
		/// lower weights clear it.
		/// </summary>
		private static SimplifiedHTMLTextStyle fontWeightStyle(PropertyValues values, SimplifiedHTMLTextStyle result)
		{
			for (int i = 0; i < values.size(); i++)
			{
				PropertyValue value = values.get(i);
				if (value.isStr())
				{
					string s = value.asStr().ToLower();
					// A non-null weight means the string parsed as an integer, e.g. "700" gives
					// bold and "400" clears it.
					java.lang.Integer weight = ocean.common.IntegerHelper.tryParse(s);
					if (s.Equals("bold") || s.Equals("bolder") || (weight != null && weight.intValue() >= 600))
					{
						result = result.setBold(java.lang.Boolean.TRUE);
					}
					else if (s.Equals("normal") || s.Equals("lighter") || weight != null)
					{
						result = result.setBold(java.lang.Boolean.FALSE);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// "italic" and "oblique" both set italic and "normal" clears it; any other value leaves
		/// the flag, and the last recognised value wins.
		/// </summary>
		private static SimplifiedHTMLTextStyle fontStyleStyle(PropertyValues values, SimplifiedHTMLTextStyle result)
		{
			for (int i = 0; i < values.size(); i++)
			{
				PropertyValue value = values.get(i);
				if (value.isStr())
				{
					string s = value.asStr().ToLower();
					if (s.Equals("italic") || s.Equals("oblique"))
					{
						result = result.setItalic(java.lang.Boolean.TRUE);
					}
					else if (s.Equals("normal"))
					{
						result = result.setItalic(java.lang.Boolean.FALSE);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// "sub" and "super" pick subscript or superscript and "baseline" clears both; other
		/// keywords such as "middle" and all non-string values are ignored.
		/// </summary>
		private static SimplifiedHTMLTextStyle verticalAlignStyle(PropertyValues values, SimplifiedHTMLTextStyle result)
		{
			for (int i = 0; i < values.size(); i++)
			{
				PropertyValue value = values.get(i);
				if (value.isStr())
				{
					string s = value.asStr().ToLower();
					if (s.Equals("sub"))
					{
						result = result.setSubSup(SubSup.createSub());
					}
					else if (s.Equals("super"))
					{
						result = result.setSubSup(SubSup.createSup());
					}
					else if (s.Equals("baseline"))
					{
						result = result.setSubSup(SubSup.createNone());
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Only "rtl" and "ltr" change the direction, and when both appear the later one decides.
		/// </summary>
		private static SimplifiedHTMLTextStyle directionStyle(PropertyValues values, SimplifiedHTMLTextStyle result)
		{
			for (int i = 0; i < values.size(); i++)
			{
				PropertyValue value = values.get(i);
				if (value.isStr())
				{
					string s = value.asStr().ToLower();
					if (s.Equals("rtl"))
					{
						result = result.setDirection(RSDirection.createRightToLeft());
					}
					else if (s.Equals("ltr"))
					{
						result = result.setDirection(RSDirection.createLeftToRight());
					}
				}
			}
			return result;
		}
	}
}
