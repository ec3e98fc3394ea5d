/*
 * Builds a font table from an RTF font-table destination. The \f word sets the current font
 * number, \fcharset records a charset index for it, and the text naming the font is stored under
 * the font number as a decimal string key.
 */
using System;
using genrap.rtfimporter.utils;
using genrap.rtfimporter.types;
using genrap.convertschema.rtf;

namespace genrap.rtfimporter.impl
{
	public class FontTableDestinationProcessor
	{
		/// <summary>
		/// For fcharset, maps the RTF charset number through CharacterSetsHelper and sets a flag so
		/// that dumpText uses it instead of the document default.
		/// </summary>
		public static FontComplex processControlWord(FontComplex complex, String controlWord, int param)
		{
			if (controlWord.CompareTo("f") == 0)
			{
				complex = complex.setState(complex.getState().setCurIndex(param));
			} else if (controlWord.CompareTo("fcharset") == 0)
			{
				int charsetIndex = CharacterSetsHelper.charsetFontToIndex(param);
				complex = complex.setState(complex.getState().setNotDefCharset(true));
				complex = complex.setState(complex.getState().setCurCharsetIndex(charsetIndex));
			}
			
			return complex;
		}
		
		public static FontComplex createDefaultComplex(TextConversionState tcState)
		{
			FontComplex res = FontComplex.create( 
						  FontState.create(0, false, 0), 
						  FontContent.create(FontTable.create(), tcState.getCharsetIndex())
						);
			return res;
		}
		
		/// <summary>
		/// Strips one trailing ';', and an empty name adds nothing. For example, after \f2 the text
		/// "Arial;" stores "Arial" under key "2".
		/// </summary>
		public static FontComplex dumpText(FontComplex complex, String text)
		{
			FontTable ft = complex.getContent().getFonts();
			
			if (text.Length > 0 && text[text.Length-1] == ';')
			{
				text = text.Substring(0, text.Length-1);
			}
			
			if (text.Length == 0)
			{
				return complex;
			}
			
            String index = java.lang.Integer.toString(complex.getState().getCurIndex());
			
			if (index != null)
			{
				if (complex.getState().getNotDefCharset())
				{
					ft =   ft.put (FontTableElem.create(index, RtfFontSpec.create(text, complex.getState().getCurCharsetIndex())));
				}
				else
				{
					ft =   ft.put (FontTableElem.create(index, RtfFontSpec.create(text, complex.getContent().getDefaultCharsetIndex())));
				}			
			}
			FontComplex res = complex.setContent(
			   complex.getContent().setFonts(ft));
			   
			return res;
		}
	}
}
