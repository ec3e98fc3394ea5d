/*
 * Builds a color table from an RTF color-table destination. The red, green and blue control words
 * update a current color in the state, and each ';' in the text appends that current color,
 * converted to a '#rrggbb' hex string, to the table.
 */
using System;
using genrap.rtfimporter.utils;
using genrap.rtfimporter.types;
using genrap.convertschema.rtf;

namespace genrap.rtfimporter.impl
{
	public class ColorTableDestinationProcessor
	{
		/// <summary>
		/// Control words other than red, green and blue leave the complex unchanged.
		/// </summary>
		public static ColorComplex processControlWord(ColorComplex complex, String controlWord, int param)
		{
			if (controlWord.CompareTo("red") == 0)
			{
				complex = complex.setState(complex.getState().setCurColor(complex.getState().getCurColor().setRed(param)));
			}
			else if (controlWord.CompareTo("green") == 0)
			{
				complex = complex.setState(complex.getState().setCurColor(complex.getState().getCurColor().setGreen(param)));
			}
			else if (controlWord.CompareTo("blue") == 0)
			{
				complex = complex.setState(complex.getState().setCurColor(complex.getState().getCurColor().setBlue(param)));
			}
			return complex;
		}
		
		public static ColorComplex createDefaultComplex()
		{
			ColorComplex res = ColorComplex.create( 
						  ColorState.create(RtfColorHelper.BLACK_RTFCOLOR), 
						  ColorContent.create(ColorTable.EMPTY)
						);
			return res;
		}
		
		/// <summary>
		/// A chunk with two semicolons adds two entries. The current color is not reset here, so a
		/// bare ';' adds whatever color is current, which is black at the start.
		/// </summary>
		public static ColorComplex dumpText(ColorComplex complex, String text)
		{
			ColorTable cp = complex.getContent().getColors();
			int i = 0;
			for (i = 0; i < text.Length; i++) 
			{
				if (text.ToCharArray()[i] == ';') 
				{
					cp = cp.add(convertRtfToRSColor(complex.getState().getCurColor()));	
				}
			}
			ColorComplex res = complex.setContent(
			   complex.getContent().setColors(cp));
			   
			return res;
		}
		
		/// <summary>
		/// Turns each channel into lowercase hex and left-pads it to two digits; a null result
		/// becomes "00". For example, red 255, green 5 and blue 0 give "ff", "05" and "00", so the
		/// result is "#ff0500".
		/// </summary>
		private static genrap.reportschema.@base.Color convertRtfToRSColor(genrap.convertschema.rtf.RtfColor inColor) 
		{
			String red = tryGetHexColor(inColor.getRed());
			String green = tryGetHexColor(inColor.getGreen());
		    String blue = tryGetHexColor(inColor.getBlue());
      
		    if (red != null) 
			{
				if (red.Length == 1) 
				{
					red = "0" + red;
				}	
			}else 
			{
				red = "00";
			}
			
			if (green != null) 
			{
				if (green.Length == 1) 
				{
					green = "0" + green;
				}	
			}else 
			{
				green = "00";
			}
			
			if (blue != null) 
			{
				if (blue.Length == 1) 
				{
					blue = "0" + blue;
				}	
			}else 
			{
				blue = "00";
			}
      		
			genrap.reportschema.@base.Color outColor = genrap.reportschema.@base.Color.createColor("#" + red + green + blue);
			return outColor;
		}
		
		private static String tryGetHexColor(int inColor)
		{
			String hexStr = java.lang.Integer.toHexString(inColor);
			
		  return hexStr;
		}
	}
}
