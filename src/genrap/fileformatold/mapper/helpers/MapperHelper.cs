/*
 * Converts formatting values from the fileformat.types model into the types model. There is one
 * static map overload per type, and C# overload resolution on the argument's static type picks
 * which one runs. Composite values such as fonts, margins and border lines are rebuilt by mapping
 * each part and passing the results to the target's create method. Variant values are matched by a
 * chain of is-tests and rebuilt with the matching create call. Lists are rebuilt by appending
 * mapped elements to an EMPTY start, and the tryMap overloads turn null into null.
 */
namespace genrap.fileformatold.mapper.helpers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	public class MapperHelper
	{
		public const string UNKNOWN_EXPRESSION = "UNKNOWN_EXPRESSION";
		/// <summary>
		/// Error text that createUnknown places inside the expression it builds.
		/// </summary>
		public const string UNKNOWN_PAR_ELEM = "UNKNOWN_ELEMENT_IN_PARAGRAPH";

		/// <summary>
		/// Builds an expression-form paragraph element whose expression is an error carrying
		/// UNKNOWN_PAR_ELEM, formatted as plain with no break symbol.
		/// </summary>
		public static types.document.RSParElemKind createUnknown()
		{
			return types.document.RSParElemKind.createExpr(types.document.FormatExpr.create(types.document.Expr.
				createError(UNKNOWN_PAR_ELEM), types.document.Formatting.create(types.document.ExprFormat.
				createPlain(), types.document.BreakSymbolFormat.createNone())));
		}

		public static types.@base.Length map(fileformat.types.@base.Length len)
		{
			// Value and unit are carried across unchanged, and a null len throws
			// NullReferenceException at getValue.
			return types.@base.Length.create(len.getValue(), len.getUnit());
		}

		public static types.document.RSFont map(fileformat.types.document.RSFont font)
		{
			// Density is the only part read through tryGet and tryMap, so it alone may be absent
			// and then maps to null. The other nested parts go through map overloads that call
			// methods on their argument, so a null part there throws. Name, bold and italic pass
			// through as they are.
			return types.document.RSFont.create(font.getFontName(), map(font.getFontSize()), 
				tryMap(font.tryGetDensity()), map(font.getNewDensity()), map(font.getColor()), 
				map(font.getBgColor()), font.getBold(), font.getItalic(), map(font.getStrike()), 
				map(font.getSubSup()), map(font.getUnderline()), map(font.getShade()));
		}

		public static types.@base.Length tryMap(fileformat.types.@base.Length lengthOrNull)
		{
			types.@base.Length result;
			if (lengthOrNull == null)
			{
				result = null;
			}
			else
			{
				result = map(lengthOrNull);
			}
			return result;
		}

		public static types.document.RSHAlign map(fileformat.types.document.RSHAlign align)
		{
			types.document.RSHAlign result;
			// Left, center and right are tested in that order and the first true test decides. A
			// value matching none of them throws what Err.errM returns, so there is no fallback
			// alignment.
			if (align.isLeft())
			{
				result = types.document.RSHAlign.createLeft();
			}
			else
			{
				if (align.isCenter())
				{
					result = types.document.RSHAlign.createCenter();
				}
				else
				{
					if (align.isRight())
					{
						result = types.document.RSHAlign.createRight();
                    }
                    else
                    {
                        throw ocean.common.Err.errM(align);
                    }
				}
			}
			return result;
		}

		public static types.document.RSMargin map(fileformat.types.document.RSMargin margin
			)
		{
			// Each side goes through map(Length), so a null side throws.
			return types.document.RSMargin.create(map(margin.getLeft()), map(margin.getRight
				()), map(margin.getTop()), map(margin.getBottom()));
		}

		public static types.@base.Color map(fileformat.types.@base.Color color)
		{
			types.@base.Color result;
			// Transparent is tested before plain color, and for a plain color the value from
			// asColor is passed on unchanged. Anything else throws.
			if (color.isTransparent())
			{
				result = types.@base.Color.createTransparent();
			}
			else
			{
				if (color.isColor())
				{
					result = types.@base.Color.createColor(color.asColor());
                }
                else
                {
                    throw ocean.common.Err.errM(color);
                }
			}
			return result;
		}

		public static types.@base.Strike map(fileformat.types.@base.Strike strike)
		{
			types.@base.Strike result;
			// Tested as none, single, double in that order, and an unmatched value throws.
			if (strike.isNone())
			{
				result = types.@base.Strike.createNone();
			}
			else
			{
				if (strike.isSingle())
				{
					result = types.@base.Strike.createSingle();
				}
				else
				{
					if (strike.isDouble())
					{
						result = types.@base.Strike.createDouble();
                    }
                    else
                    {
                        throw ocean.common.Err.errM(strike);
                    }
				}
			}
			return result;
		}

		public static types.@base.SubSup map(fileformat.types.@base.SubSup sup)
		{
			types.@base.SubSup result;
			if (sup.isNone())
			{
				result = types.@base.SubSup.createNone();
			}
			else
			{
				if (sup.isSub())
				{
					result = types.@base.SubSup.createSub();
				}
				else
				{
					if (sup.isSup())
					{
						result = types.@base.SubSup.createSup();
                    }
                    else
                    {
                        throw ocean.common.Err.errM(sup);
                    }
				}
			}
			return result;
		}

		public static types.@base.Underline map(fileformat.types.@base.Underline underline
			)
		{
			types.@base.Underline result;
			// Six variants are tested in the order none, single, double, strong, dotted, dashed.
			// For example, a dotted underline fails the first four tests and yields createDotted,
			// while a value matching none of the six throws.
			if (underline.isNone())
			{
				result = types.@base.Underline.createNone();
			}
			else
			{
				if (underline.isSingle())
				{
					result = types.@base.Underline.createSingle();
				}
				else
				{
					if (underline.isDouble())
					{
						result = types.@base.Underline.createDouble();
					}
					else
					{
						if (underline.isStrong())
						{
							result = types.@base.Underline.createStrong();
						}
						else
						{
							if (underline.isDotted())
							{
								result = types.@base.Underline.createDotted();
							}
							else
							{
								if (underline.isDashed())
								{
									result = types.@base.Underline.createDashed();
                                }
                                else
                                {
                                    throw ocean.common.Err.errM(underline);
                                }
							}
						}
					}
				}
			}
			return result;
		}

		public static types.@base.Shade map(fileformat.types.@base.Shade shade)
		{
			types.@base.Shade result;
			// Only two variants are recognised, none and some, and some carries no data across.
			if (shade.isNone())
			{
				result = types.@base.Shade.createNone();
			}
			else
			{
				if (shade.isSome())
				{
					result = types.@base.Shade.createSome();
                }
                else
                {
                    throw ocean.common.Err.errM(shade);
                }
			}
			return result;
		}

		public static types.@base.RSBorderLine map(fileformat.types.@base.RSBorderLine line
			)
		{
			return types.@base.RSBorderLine.create(map(line.getLineStyle()), map(line.getThickness
				()), map(line.getColor()));
		}

		public static types.@base.LineStyle map(fileformat.types.@base.LineStyle lineStyle
			)
		{
			types.@base.LineStyle result;
			// Five styles are tested in the order none, solid, dotted, dashed, dotdash, and any
			// other value throws.
			if (lineStyle.isNone())
			{
				result = types.@base.LineStyle.createNone();
			}
			else
			{
				if (lineStyle.isSolid())
				{
					result = types.@base.LineStyle.createSolid();
				}
				else
				{
					if (lineStyle.isDotted())
					{
						result = types.@base.LineStyle.createDotted();
					}
					else
					{
						if (lineStyle.isDashed())
						{
							result = types.@base.LineStyle.createDashed();
						}
						else
						{
							if (lineStyle.isDotdash())
							{
								result = types.@base.LineStyle.createDotdash();
                            }
                            else
                            {
                                throw ocean.common.Err.errM(lineStyle);
                            }
						}
					}
				}
			}
			return result;
		}

		public static types.document.RSBorderLinesArray map(fileformat.types.document.RSBorderLinesArray
			 horizBorders)
		{
			// The loop reassigns the value returned by add on each step, so an empty input returns
			// EMPTY and the output keeps index order. Each element goes through the map overload
			// picked by its static type.
			types.document.RSBorderLinesArray result = types.document.RSBorderLinesArray.EMPTY;
			for (int i = 0; i < horizBorders.size(); i++)
			{
				result = result.add(map(horizBorders.get(i)));
			}
			return result;
		}

		public static types.document.RSBorderLines map(fileformat.types.document.RSBorderLines
			 lines)
		{
			types.document.RSBorderLines result = types.document.RSBorderLines.EMPTY;
			// Same append loop as the overload above, keeping index order.
			for (int i = 0; i < lines.size(); i++)
			{
				result = result.add(map(lines.get(i)));
			}
			return result;
		}

		public static types.document.RSHAlign tryMap(fileformat.types.document.RSHAlign alignOrNull
			)
		{
			types.document.RSHAlign result;
			// Null gives null; otherwise this is the same three-way check as map(RSHAlign),
			// including its throw.
			if (alignOrNull == null)
			{
				result = null;
			}
			else
			{
				result = map(alignOrNull);
			}
			return result;
		}

		public static types.document.RSMargin tryMap(fileformat.types.document.RSMargin marginOrNull
			)
		{
			types.document.RSMargin result;
			// Null gives null; otherwise all four sides are converted through map(RSMargin).
			if (marginOrNull == null)
			{
				result = null;
			}
			else
			{
				result = map(marginOrNull);
			}
			return result;
		}
	}
}
