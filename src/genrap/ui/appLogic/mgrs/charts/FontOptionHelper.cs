namespace genrap.ui.appLogic.mgrs.charts
{
    using System;
    
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    
    

	using genrap.logic.intf.types;
	using genrap.reportschema.document;
	using genrap.reportschema.@base;
	using genrap.ui.appLogic.mgrs.types;

	/// <summary>
	/// Helper for the chart font dialog. A null field in a FontOption means the value is unset,
	/// either because the selected series differ on it or because the user left it unchanged.
	/// </summary>
	public class FontOptionHelper
	{
		public static FontOption getFontOption(genrap.reportschema.document.Series series)
		{
			FontOption retVal;

			// With no series selected, an empty font option is returned, so the dialog opens with
			// every field unset.
			if(series.size() > 0)
			{
				RSFont font = series.get(0).getName().getFont();
				FontOption fontOption = ChartDialogHelper.createFontOption(font);

				// Every later series is compared against the first series' font, not against the
				// running result. A field nulled once stays null, because no later step sets it
				// back to a value.
				for(int i = 1;i < series.size();i++)
				{
					RSFont currFont = series.get(i).getName().getFont();
					fontOption = getFontOption(font,currFont,fontOption);
				}
				retVal = fontOption;
			}
			else
			{
				retVal = ChartDialogHelper.createEmptyFontOption();
			}

			return retVal;
		}

		/**
		 * Ta metoda oblicza czy czcionki są takie same lub czy są na tyle inne,
		 *  że trzeba je ustawić jako null.
		 * @param font - czcionka z zaznaczonej pierwszej serii
		 * @param fontSerie - czcionka z kolejnej zaznaczonej serii
		 * @param fontOption - obiekt, do którego mają być przypisane wartości;
		 * 	zostanie zwrócony
		 * @return 
		 */
		private static FontOption getFontOption(RSFont font, RSFont fontSerie, FontOption fontOption)
		{
			// The setters are used as returning a new FontOption, so every step must take the
			// returned value. Dropping the assignment loses that change.
			fontOption = getFontOptionFirst(font,fontSerie,fontOption);
			fontOption = getFontOptionSecond(font,fontSerie,fontOption);

			return fontOption;
		}

		private static FontOption getFontOptionSecond(RSFont font, RSFont fontSerie, FontOption fontOption)
		{
			// Bold and italic are compared with != rather than eq. If their getters return
			// reference types, this compares references, not values.
			if(font.getItalic() != fontSerie.getItalic())
			{
				fontOption = fontOption.setItalic(null);
			}

			if(!(font.getStrike().eq(fontSerie.getStrike())))
			{
				fontOption = fontOption.setStrike(null);
			}

			if(!(font.getSubSup().eq(fontSerie.getSubSup())))
			{
				fontOption = fontOption.setSubSup(null);
			}

			if(!(font.getUnderline().eq(fontSerie.getUnderline())))
			{
				fontOption = fontOption.setUnderline(null);
			}

			if(!(font.getShade().eq(fontSerie.getShade())))
			{
				fontOption = fontOption.setShade(null);
			}
			return fontOption;
		}

		private static FontOption getFontOptionFirst(RSFont font, RSFont fontSerie, FontOption fontOption)
		{
			if(!font.getFontName().Equals(fontSerie.getFontName()))
			{
				fontOption = fontOption.setFontName(null);
			}

			// Font size and density are compared through LengthHelper.cmp, and any non-zero result
			// counts as a difference.
			if(LengthHelper.cmp(font.getFontSize(),fontSerie.getFontSize()) != 0)
			{
				fontOption = fontOption.setFontSize(null);
			}

			if(LengthHelper.cmp(font.getDensity(),fontSerie.getDensity()) != 0)
			{
				fontOption = fontOption.setDensity(null);
			}

			if(!(font.getColor().eq(fontSerie.getColor())))
			{
				fontOption = fontOption.setColor(null);
			}

			if(font.getBold() != fontSerie.getBold())
			{
				fontOption = fontOption.setBold(null);
			}

			if(!(font.getBgColor().eq(fontSerie.getBgColor())))
			{
				fontOption = fontOption.setBgColor(null);
			}

			return fontOption;
		}

		/**
		 *  Ta metoda ustawia w opcjach font'a to co nowe jest nie-null, reszta zostaje taka sama
		 *		jak wczesniej.
		 *		Uwaga - opcje przekazywane jako paramtry nie sa modyfikowane. 
		 * 		Zwracane opcje maja wybrana czionke modyfikowana, chyba ze obie opcje sa rowne.
		 * 
		 * @param newFont font wybrany w Dialog Boxie.
		 * @param oldFont font wybrany w wykresie.
		 * @return poprawiony oldFont;
		 */
		public static FontOption getChangedFont(FontOption newFont,FontOption oldFont)
		{
			oldFont = getChangedFontFirst(newFont,oldFont);
			oldFont = getChangedFontSecond(newFont,oldFont);	
			return oldFont;
		}

		private static FontOption getChangedFontSecond(FontOption newFont, FontOption oldFont)
		{
			if(!isNull(newFont.tryGetBold()))
			{
				oldFont = oldFont.setBold(newFont.tryGetBold());
			}

			if(!isNull(newFont.tryGetItalic()))
			{
				oldFont = oldFont.setItalic(newFont.tryGetItalic());
			}

			if(!isNull(newFont.tryGetStrike()))
			{
				oldFont = oldFont.setStrike(newFont.tryGetStrike());
			}

			if(!isNull(newFont.tryGetSubSup()))
			{
				oldFont = oldFont.setSubSup(newFont.tryGetSubSup());
			}

			if(!isNull(newFont.tryGetUnderline()))
			{
				oldFont = oldFont.setUnderline(newFont.tryGetUnderline());
			}

			if(!isNull(newFont.tryGetShade()))
			{
				oldFont = oldFont.setShade(newFont.tryGetShade());
			}

			return oldFont;
		}

		private static FontOption getChangedFontFirst(FontOption newFont,FontOption oldFont)
		{
			if(!isNull(newFont.tryGetFontName()))
			{
				oldFont = oldFont.setFontName(newFont.tryGetFontName());
			}

			if(!isNull(newFont.tryGetFontSize()))
			{
				oldFont = oldFont.setFontSize(newFont.tryGetFontSize());
			}

			if(!isNull(newFont.tryGetDensity()))
			{
				oldFont = oldFont.setDensity(newFont.tryGetDensity());
			}

			if(!isNull(newFont.tryGetColor()))
			{
				oldFont = oldFont.setColor(newFont.tryGetColor());
			}

			if(!isNull(newFont.tryGetBgColor()))
			{
				oldFont = oldFont.setBgColor(newFont.tryGetBgColor());
			}
			return oldFont;
		}

		/**
		 *  Ta metoda sprawdza czy przekazany parametr jest null
		 */
		private static bool isNull(System.Object objectOrNull)
		{
			bool retVal;
			if(objectOrNull == null)
			{
				retVal = true;
			}
			else
			{
				retVal = false;
			}
			return retVal;
		}

		/**
		 * Ta metoda wyci¹ga z pierwszego obiektu te w³aœciwoœci, które s¹ w drugim obiekcie 
		 * ró¿ne od pierwszych - wykorzystywane w przypadku chart'ów, gdzie ustawienia sa potrzebne tylko dla 
		 * w³asnoœci ró¿nych.
		 *  Uwaga - ta metoda zwraca nowy obiekt, obiekty przekazne jako parametry s¹ bez zmian.
		 * 
		 */
		public static FontOption getDifference(FontOption f1, FontOption f2)
		{
			// All eleven fields start null, so the result carries only the fields where f1 differs
			// from f2.
			FontOption modify = FontOption.create(null,null,null,null,null,null,null,null,null,null,null);//pusta font Option
	
			modify = getDifferenceFirst(f1,f2,modify);
			modify = getDifferenceSecond(f1,f2,modify);
			return modify;
		}

		private static FontOption getDifferenceSecond(FontOption f1, FontOption f2, FontOption modify)
		{
			// Where the two differ, the value is taken from f1. If f1 is null and f2 is not, the
			// field stays null, so an unset value cannot be told apart from no difference.
			if(!isEquals(f1.tryGetItalic(),f2.tryGetItalic()))
			{
				modify = modify.setItalic(f1.tryGetItalic());
			}
			if(!isEquals(f1.tryGetStrike(),f2.tryGetStrike()))
			{
				modify = modify.setStrike(f1.tryGetStrike());
			}
			if(!isEquals(f1.tryGetSubSup(),f2.tryGetSubSup()))
			{
				modify = modify.setSubSup(f1.tryGetSubSup());
			}
			if(!isEquals(f1.tryGetUnderline(),f2.tryGetUnderline()))
			{
				modify = modify.setUnderline(f1.tryGetUnderline());
			}
			if(!isEquals(f1.tryGetShade(),f2.tryGetShade()))
			{
				modify = modify.setShade(f1.tryGetShade());
			}

			return modify;
		}

		private static FontOption getDifferenceFirst(FontOption f1, FontOption f2, FontOption modify)
		{
			if(!isEquals(f1.tryGetBgColor(),f2.tryGetBgColor()))
			{
				modify = modify.setBgColor(f1.tryGetBgColor());
			}
			if(!isEquals(f1.tryGetBold(),f2.tryGetBold()))
			{
				modify = modify.setBold(f1.tryGetBold());
			}
			if(!isEquals(f1.tryGetColor(),f2.tryGetColor()))
			{
				modify = modify.setColor(f1.tryGetColor());
			}
			if(!isEquals(f1.tryGetFontName(),f2.tryGetFontName()))
			{
				modify = modify.setFontName(f1.tryGetFontName());
			}
			if(!isEquals(f1.tryGetDensity(),f2.tryGetDensity()))
			{
				modify = modify.setDensity(f1.tryGetDensity());
			}
			if(!isEquals(f1.tryGetFontSize(),f2.tryGetFontSize()))
			{
				modify = modify.setFontSize(f1.tryGetFontSize());
			}

			return modify;
		}
	
		/**
		 * Ta metoda ma za zadanie ustalenie ogólnego wyggl¹du czionkek w obiektach, jeœli s¹ one ró¿ne
		 *	w wartoœciach na nich stosowanych, to s¹ one ustawiane tak, aby nie by³y widziane w 
		 *	dialogu.
		 *  Uwaga - obiekty przekazywane jako parametry nie s¹ modyfikowane.
		 *  
		 * @param FontOption f1
		 * @param FontOption f2
		 * @return FontOption modify
		 */
		public static FontOption getFontSettings(FontOption f1,FontOption f2)
		{
			// Starts from f1 and nulls every field where f1 and f2 disagree. For example, f1 bold
			// and f2 not bold gives bold unset, so the dialog shows it as mixed.
			FontOption modify = f1;
	
			modify = getFontSettingsFirst(f1,f2,modify);
			modify = getFontSettingsSecond(f1,f2,modify);
			return modify;
		}

		private static FontOption getFontSettingsSecond(FontOption f1, FontOption f2, FontOption modify)
		{
			if(!isEquals(f1.tryGetItalic(),f2.tryGetItalic()))
			{
				modify = modify.setItalic(null);
			}
			if(!isEquals(f1.tryGetStrike(),f2.tryGetStrike()))
			{
				modify = modify.setStrike(null);
			}
			if(!isEquals(f1.tryGetSubSup(),f2.tryGetSubSup()))
			{
				modify = modify.setSubSup(null);
			}
			if(!isEquals(f1.tryGetUnderline(),f2.tryGetUnderline()))
			{
				modify = modify.setUnderline(null);
			}
			if(!isEquals(f1.tryGetShade(),f2.tryGetShade()))
			{
				modify = modify.setShade(null);
			}
			return modify;
		}

		private static FontOption getFontSettingsFirst(FontOption f1, FontOption f2, FontOption modify)
		{
			if(!isEquals(f1.tryGetBgColor(),f2.tryGetBgColor()))
			{
				modify = modify.setBgColor(null);
			}
			if(!isEquals(f1.tryGetBold(),f2.tryGetBold()))
			{
				modify = modify.setBold(null);
			}
			if(!isEquals(f1.tryGetColor(),f2.tryGetColor()))
			{
				modify = modify.setColor(null);
			}
			if(!isEquals(f1.tryGetFontName(),f2.tryGetFontName()))
			{
				modify = modify.setFontName(null);
			}
			if(!isEquals(f1.tryGetDensity(),f2.tryGetDensity()))
			{
				modify = modify.setDensity(null);
			}
			if(!isEquals(f1.tryGetFontSize(),f2.tryGetFontSize()))
			{
				modify = modify.setFontSize(null);
			}

			return modify;
		}

		/**
		 * Sprawdza czy dwa obiekty s¹ takie same
		 * @param style1OrNull
		 * @param style2OrNull
		 * @return 
		 */
		private static bool isEquals(System.Object style1OrNull, System.Object style2OrNull)
		{
			bool retVal;

			if(style1OrNull == null)
			{
				if(style2OrNull == null)
				{
					retVal = true;
				}
				else
				{
					retVal = false;
				}
			}
			else
			{
				if(style2OrNull == null)
				{
					retVal = false;
				}
				else
				{
					retVal = style1OrNull.Equals(style2OrNull);
				}
			}

			return retVal;
		}
		
		public static RSStyleModifier convert(FontOption fo)
		{
			// Only the font part is filled in. Alignment, margin and first-line indent are passed
			// as null, so the modifier is built without setting them.
			RSStyleModifier result = RSStyleModifier.create(RSFontModifier.create(fo.tryGetFontName(),fo.tryGetFontSize(),fo.tryGetDensity(),fo.tryGetColor(), fo.tryGetBgColor(),
				fo.tryGetBold(),fo.tryGetItalic(),fo.tryGetStrike(),fo.tryGetSubSup(),fo.tryGetUnderline(),fo.tryGetShade()),
					null /* RSHAlign hAlign */, null /* RSMargin margin */, null /* boolean autoIndentFirstLine */);
			
			return result;
		}
		
		public static FontOption getFontResult(ocean.models.SimpleModel fontSM)
		{
			// The model's value is cast directly, so it must hold FontDialogInputs or the cast
			// throws.
			FontDialogInputs fontDInputs =  (FontDialogInputs)fontSM.get();
			FontOption result = fontDInputs.getValues();
			
			return result;
		}
	}
}
