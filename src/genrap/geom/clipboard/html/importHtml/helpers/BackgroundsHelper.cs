/*
 * Turns CSS background properties from pasted HTML into report background styles. Each
 * onBackground*Encountered method takes the current SimplifiedCSSPositioningOptions and a
 * property's values and returns updated options, so a caller threads one options value through
 * them. Unrecognised keywords leave that value unchanged, while unsupported value kinds throw.
 * tryConvert then maps a Background plus those options to a solid fill or a wallpaper. For a
 * wallpaper, interpretPositioning narrows the stretched, centered and tiled candidates stage by
 * stage in a PositioningVars value and, if more than one survives, picks one by accumulated
 * weights.
 */
namespace genrap.geom.clipboard.html.importHtml.helpers
{
	/// <summary>
	/// Helper methods helping with interpretation of html css background styles
	/// before converting them to RS.
	/// 
	/// Most important methods here are onXXXXXEncountered, which are used by
	/// CSSInterpreter.
	/// 
	/// Other methods are conversion ones.
	/// </summary>
	public class BackgroundsHelper
	{
		/// <summary>
		/// Every stage weight is 1, so a weight total equals the number of position or size hints
		/// that favoured that candidate.
		/// </summary>
		private const int VERT_POS_WEIGHT = 1;
		private const int HORIZ_POS_WEIGHT = 1;
		private const int VERT_SIZE_WEIGHT = 1;
		private const int HORIZ_SIZE_WEIGHT = 1;
		private const int REPEAT_WEIGHT = 1;
		/// <summary>
		/// Shared instances that every selection path returns, so no new Positioning is made per
		/// call.
		/// </summary>
		private static readonly genrap.reportschema.document.Positioning POS_S = genrap.reportschema.document.Positioning.createStretched();
		private static readonly genrap.reportschema.document.Positioning POS_C = genrap.reportschema.document.Positioning.createCentered();
		private static readonly genrap.reportschema.document.Positioning POS_T = genrap.reportschema.document.Positioning.createTiled();

		public static genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions onBackgroundSizeEncountered(genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions options, genrap.convertschema.PropertyValues values)
		{
			// Index i is the position in the full value list, including skipped colours and URLs,
			// and updateBgSizeOpt uses it to pick the axis.
			for (int i = 0; i < values.size(); ++i)
			{
				genrap.convertschema.PropertyValue value = values.get(i);
				if (value.isStr())
				{
					string size = value.asStr().ToLower().Trim();
					// Only strings ending in '%' are used; other keywords such as auto leave the
					// options as they are. Example: " 50% " is lowered and trimmed to "50%",
					// stripped to "50" and parsed to 50.
					if (size[size.Length - 1] == '%') // percentage width/height
					{
						size = size.Substring(0, size.Length - 1);
						java.lang.Integer sizeInt = tryExtractInt(size);
						// If the number does not parse, the value is skipped silently.
						if (sizeInt != null)
						{
							genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSBackgroundSizeOption percentage = genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSBackgroundSizeOption.createPercentage(sizeInt.intValue());
							options = updateBgSizeOpt(options, values, i, percentage);
						}
					}
				}
				else if (value.isLen())
				{
					// Lengths are kept as lengths; the size check stages later give them no
					// weight.
					genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSBackgroundSizeOption length = genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSBackgroundSizeOption.createLength(value.asLen());
					options = updateBgSizeOpt(options, values, i, length);
				}
				else if (value.isCol() || value.isUrl())
					continue; // nieobsługiwane, ignorujemy

				else
					throw ocean.common.Err.errM(value);
			}


			return options;
		}

		private static java.lang.Integer tryExtractInt(string size)
		{
			return ocean.common.IntegerHelper.tryParse(size);
		}

		/// <summary>
		/// A single value applies to both axes. Otherwise index 0 sets the vertical size and index
		/// 1 the horizontal one, and indexes from 2 up are ignored. Example: ["100%"] sets both
		/// axes to 100 percent, while ["100%", a length] sets vertical to 100 percent and
		/// horizontal to that length.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions updateBgSizeOpt(genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions options, genrap.convertschema.PropertyValues values, int i, genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSBackgroundSizeOption percentage)
		{

			if (values.size() == 1)
			{
				options = options.setVertSizeOpt(percentage).setHorizSizeOpt(percentage);

			}
			else if (i == 0)
			{
				options = options.setVertSizeOpt(percentage);
			}
			else if (i == 1)
			{
				options = options.setHorizSizeOpt(percentage);
			}

			return options;

		}

		public static genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions onBackgroundRepeatEncountered(genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions options, genrap.convertschema.PropertyValues values)
		{
			// Only the last value is read, so earlier ones have no effect. Unknown keywords leave
			// the repeat option unchanged, and lengths, colours and URLs are accepted and ignored.
			genrap.convertschema.PropertyValue value = values.get(values.size() - 1);
			if (value.isStr())
			{
				string repeatOpt = value.asStr().ToLower().Trim();
				if (repeatOpt.Equals("repeat"))
					options = options.setRepeatOpt(genrap.geom.clipboard.html.importHtml.types.RepeatOpt.createRepeat());
				else if (repeatOpt.Equals("repeat-x"))
					options = options.setRepeatOpt(genrap.geom.clipboard.html.importHtml.types.RepeatOpt.createRepeat_x());
				else if (repeatOpt.Equals("repeat-y"))
					options = options.setRepeatOpt(genrap.geom.clipboard.html.importHtml.types.RepeatOpt.createRepeat_y());
				else if (repeatOpt.Equals("no-repeat"))
					options = options.setRepeatOpt(genrap.geom.clipboard.html.importHtml.types.RepeatOpt.createNo_repeat());
			}
			else if (!(value.isLen() || value.isCol() || value.isUrl()))
				throw ocean.common.Err.errM(value);
			return options;
		}

		/**
		* @param options
		* @param values ma długości 1-2 : bg position (horizontal vs vertical)
		*/
		public static genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions onBackgroundPositionEncountered(genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions options, genrap.convertschema.PropertyValues values)
		{
			// Each string is handed to updateBgPosOptions with its index; skipped lengths, colours
			// and URLs still occupy an index.
			for (int i = 0; i < values.size(); ++i)
			{
				genrap.convertschema.PropertyValue value = values.get(i);
				if (value.isStr())
				{
					string posOpt = value.asStr().ToLower().Trim();
					options = updateBgPosOptions(options, i, posOpt);
				}
				else if (value.isLen() || value.isCol() || value.isUrl())
					continue;
				else
					throw ocean.common.Err.errM(value);
			}
			return options;
		}

		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions updateBgPosOptions(genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions options, int i, string posOpt)
		{
			// Index 0 is read as vertical and index 1 as horizontal. A keyword for the other axis
			// in a slot, such as "left" at index 0, or any value past index 1, changes nothing.
			if (i == 0)
			{
				if (posOpt.Equals("top"))
					options = options.setVertPosOpt(genrap.geom.clipboard.html.importHtml.types.VertPosOpt.createTop());
				else if (posOpt.Equals("center"))
					options = options.setVertPosOpt(genrap.geom.clipboard.html.importHtml.types.VertPosOpt.createCenter());
				else if (posOpt.Equals("bottom"))
					options = options.setVertPosOpt(genrap.geom.clipboard.html.importHtml.types.VertPosOpt.createBottom());
			}
			else if (i == 1)
			{
				if (posOpt.Equals("left"))
					options = options.setHorizPosOpt(genrap.geom.clipboard.html.importHtml.types.HorizPosOpt.createLeft());
				else if (posOpt.Equals("center"))
					options = options.setHorizPosOpt(genrap.geom.clipboard.html.importHtml.types.HorizPosOpt.createCenter());
				else if (posOpt.Equals("right"))
					options = options.setHorizPosOpt(genrap.geom.clipboard.html.importHtml.types.HorizPosOpt.createRight());
			}

			return options;
		}

		/// <summary>
		/// A null background gives null and a colour becomes a solid fill. An image becomes a
		/// wallpaper only when tryGetImage yields an image, otherwise null. Any other background
		/// kind throws.
		/// </summary>
		public static genrap.reportschema.document.BackgroundStyle tryConvert(genrap.geom.clipboard.html.importHtml.types.Background bgOrNull, genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions options)
		{
			genrap.reportschema.document.BackgroundStyle bst, Func_Result;
			if (bgOrNull != null)
			{
				if (bgOrNull.isBgColor())
				{
					bst = genrap.reportschema.document.BackgroundStyle.createSolidFill(bgOrNull.asBgColor());
				}
				else if (bgOrNull.isBgImage())
				{
					genrap.geom.clipboard.html.importHtml.types.BgImage bgImage = bgOrNull.asBgImage();
					genrap.reportschema.@base.RSImage img = bgImage.tryGetImage();
					if (img != null)
					{
						// Positioning is derived from the CSS options only on this path; colour
						// fills ignore them.
						genrap.reportschema.document.Positioning pos = interpretPositioning(options);
						genrap.reportschema.document.RSWallpaper wp = genrap.reportschema.document.RSWallpaper.create(img, pos);
						bst = genrap.reportschema.document.BackgroundStyle.createImageBackground(wp);
					}
					else
						bst = null;
				}
				else
					throw ocean.common.Err.errM(bgOrNull);
			}
			else
				bst = null;

			Func_Result = bst;
			return Func_Result;
		}

		public static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLBackgroundStyle createTransparentSimplifiedHTMLBackgroundStyle()
		{
			// Transparent colour with all-None options; tryConvert turns its background into a
			// solid fill rather than null.
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLBackgroundStyle bg = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLBackgroundStyle.create(genrap.geom.clipboard.html.importHtml.types.Background.createBgColor(
						genrap.reportschema.@base.Color.createTransparent()),
					createDefaultSimplifiedCSSPositioningOptions());
			return bg;
		}

		public static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLBackgroundStyle createDefaultSimplifiedHTMLBackgroundStyle()
		{
			// The background is null, so tryConvert on it returns null and no background style is
			// produced.
			return genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLBackgroundStyle.create(null, createDefaultSimplifiedCSSPositioningOptions());
		}

		public static genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions createDefaultSimplifiedCSSPositioningOptions()
		{
			// Every option starts as None, which each check stage treats as no hint.
			genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions options = genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions.create(
					genrap.geom.clipboard.html.importHtml.types.RepeatOpt.createNone(),
					genrap.geom.clipboard.html.importHtml.types.VertPosOpt.createNone(),
					genrap.geom.clipboard.html.importHtml.types.HorizPosOpt.createNone(),
					genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSBackgroundSizeOption.createNone(),
					genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSBackgroundSizeOption.createNone(),
					genrap.geom.clipboard.html.importHtml.types.OriginOpt.createNone()); //domyślny background-position CSSowy
			return options;
		}

		private static genrap.reportschema.document.Positioning interpretPositioning(genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSPositioningOptions options)
		{
			// Stages run in a fixed order: repeat, vertical position, horizontal position,
			// vertical size, horizontal size, then the size relation. After each stage,
			// tryGetStyle returns a result as soon as exactly one candidate is left. Only
			// checkRepeatOption and checkSizeRel remove candidates. The other stages add weights
			// or set size flags for checkSizeRel and the final weighing.
			genrap.geom.clipboard.html.importHtml.types.PositioningVars vars = createDefaultPositioningVars();

			genrap.reportschema.document.Positioning posOrNull;

			// Example: repeat-x leaves only tiled, so tiled is returned here and no later option
			// is looked at.
			vars = checkRepeatOption(options.getRepeatOpt(), vars);
			posOrNull = tryGetStyle(vars);
			genrap.reportschema.document.Positioning Func_Result;
			if (posOrNull != null)
			{
				Func_Result = posOrNull;
			}
			else
			{

				vars = checkVerticalPositioningOption(options.getVertPosOpt(), vars);
				posOrNull = tryGetStyle(vars);
				if (posOrNull != null)
				{
					Func_Result = posOrNull;
				}
				else
				{

					vars = checkHorizontalPositioningOption(options.getHorizPosOpt(), vars);
					posOrNull = tryGetStyle(vars);
					if (posOrNull != null)
					{
						Func_Result = posOrNull;
					}
					else
					{

						vars = checkVerticalSizeOption(options.getVertSizeOpt(), vars);
						posOrNull = tryGetStyle(vars);
						if (posOrNull != null)
						{
							Func_Result = posOrNull;
						}
						else
						{

							vars = checkHorizontalSizeOption(options.getHorizSizeOpt(), vars);
							posOrNull = tryGetStyle(vars);
							if (posOrNull != null)
							{
								Func_Result = posOrNull;
							}
							else
							{
								// Example: no-repeat with both sizes at 100 percent leaves
								// stretched and centered after the repeat stage, then the size
								// relation removes centered and stretched is returned.
								vars = checkSizeRel(vars);
								posOrNull = tryGetStyle(vars);
								if (posOrNull != null)
								{
									Func_Result = posOrNull;
								}
								else
								{
									// Example: no-repeat with vertical and horizontal position
									// center gives stretched 0 against centered 2, so centered is
									// chosen.
									Func_Result = selectPositioningByWeights(vars);
								}
							}
						}
					}
				}
			}
			return Func_Result;
		}

		/**
		* Na tym etapie wybieramy jeden z positioningów, jeżeli kilka pasuje do naszych wymagań.
		* @param vars
		*/
		private static genrap.reportschema.document.Positioning selectPositioningByWeights(genrap.geom.clipboard.html.importHtml.types.PositioningVars vars)
		{
			// Rechecks for a single candidate, so already narrowed vars give the same answer as
			// tryGetStyle.
			genrap.reportschema.document.Positioning posOrNull = tryGetStyle(vars);
			genrap.reportschema.document.Positioning Func_Result;
			if (posOrNull != null)
			{
				Func_Result = posOrNull;
			}
			else
			{
				int stretchedWeight = vars.getStretchedWeight();
				int centeredWeight = vars.getCenteredWeight();
				int tiledWeight = vars.getTiledWeight();
				bool mayBeStretched = vars.getMayBeStretched();
				bool mayBeCentered = vars.getMayBeCentered();
				bool mayBeTiled = vars.getMayBeTiled();
				// Ties are broken by the last argument to selectFromTwoPos: stretched beats
				// centered, and tiled beats either of the others. When no pair remains, tiled is
				// the fallback.
				genrap.reportschema.document.Positioning pos;

				//more than 1 possible, now check which has greatest priority
				if (mayBeStretched && mayBeCentered && mayBeTiled)
				{
					pos = selectFull(stretchedWeight, centeredWeight, tiledWeight);
				}
				else if (mayBeStretched && mayBeCentered)
				{
					pos = selectFromTwoPos(stretchedWeight, centeredWeight, POS_S, POS_C, POS_S);
				}
				else if (mayBeStretched && mayBeTiled)
				{
					pos = selectFromTwoPos(stretchedWeight, tiledWeight, POS_S, POS_T, POS_T);
				}
				else if (mayBeCentered && mayBeTiled)
				{
					pos = selectFromTwoPos(centeredWeight, tiledWeight, POS_C, POS_T, POS_T);
				}
				else
				{
					//0 possible
					pos = POS_T;
				}

				Func_Result = pos;
			}
			return Func_Result;
		}

		/// <summary>
		/// A candidate wins only when strictly greater than the others. Any tie with tiled gives
		/// tiled, and equal stretched and centered both above tiled give stretched. Example: s=1,
		/// c=1, t=0 gives stretched; s=2, c=1, t=2 gives tiled.
		/// </summary>
		private static genrap.reportschema.document.Positioning selectFull(int s, int c, int t)
		{
			genrap.reportschema.document.Positioning Func_Result;
			if (s > c)
			{
				if (s > t)
				{
					Func_Result = POS_S;
				}
				else
				{
					Func_Result = POS_T;
				}
			}
			else if (s < c)
			{
				if (c > t)
				{
					Func_Result = POS_C;
				}
				else
				{
					Func_Result = POS_T;
				}
			}
			else if (s > t)
			{
				Func_Result = POS_S;
			}
			else
			{
				Func_Result = POS_T;
			}
			return Func_Result;
		}

		/// <summary>
		/// A strictly larger weight wins; equal weights return posDefault.
		/// </summary>
		private static genrap.reportschema.document.Positioning selectFromTwoPos(int w1, int w2, genrap.reportschema.document.Positioning pos1, genrap.reportschema.document.Positioning pos2, genrap.reportschema.document.Positioning posDefault)
		{
			genrap.reportschema.document.Positioning Func_Result;
			if (w1 > w2)
			{
				Func_Result = pos1;
			}
			else if (w1 < w2)
			{
				Func_Result = pos2;
			}
			else
			{
				Func_Result = posDefault;
			}
			return Func_Result;
		}

		private static genrap.geom.clipboard.html.importHtml.types.PositioningVars checkSizeRel(genrap.geom.clipboard.html.importHtml.types.PositioningVars vars)
		{
			genrap.geom.clipboard.html.importHtml.types.PositioningVars v;
			// Both sizes at 100 percent force stretched; failing that, both sizes auto force
			// centered. A single axis set this way has no effect here.
			if (vars.getIsSetHorizStretch() && vars.getIsSetVertStretch())
			{
				v = vars.setMayBeCentered(false).setMayBeTiled(false);
			}
			else if (vars.getIsPrefHorizFullSize() && vars.getIsPrefVertFullSize())
			{
				v = vars.setMayBeStretched(false).setMayBeTiled(false);
			}
			else
			{
				v = vars;
			}
			return v;
		}

		private static genrap.geom.clipboard.html.importHtml.types.PositioningVars checkHorizontalSizeOption(genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSBackgroundSizeOption opt, genrap.geom.clipboard.html.importHtml.types.PositioningVars vars)
		{
			int percentage;
			// Only exactly 100 percent counts; other percentages, lengths, None and Unknown leave
			// vars unchanged. Auto marks the axis as preferring full size for checkSizeRel.
			if (opt.isNone() || opt.isUnknown() || opt.isLength())
			{
				//do nothing in these situations
			}
			else if (opt.isAuto())
			{
				vars = vars.setIsPrefHorizFullSize(true);
			}
			else if (opt.isPercentage())
			{
				percentage = opt.asPercentage();
				if (percentage == 100)
				{
					vars = vars.setIsSetHorizStretch(true);
					vars = addStretchedWeight(vars, HORIZ_SIZE_WEIGHT);
				}
			}
			else
				throw ocean.common.Err.errM(opt);

			return vars;

		}

		private static genrap.geom.clipboard.html.importHtml.types.PositioningVars checkVerticalSizeOption(genrap.geom.clipboard.html.importHtml.types.SimplifiedCSSBackgroundSizeOption opt, genrap.geom.clipboard.html.importHtml.types.PositioningVars vars)
		{
			int percentage;
			// Mirrors the horizontal size check for the vertical axis, with its own flags and
			// weight.
			if (opt.isNone() || opt.isUnknown() || opt.isLength())
			{
				//do nothing in these situations
			}
			else if (opt.isAuto())
			{
				vars = vars.setIsPrefVertFullSize(true);
			}
			else if (opt.isPercentage())
			{
				percentage = opt.asPercentage();
				if (percentage == 100)
				{
					vars = vars.setIsSetVertStretch(true);
					vars = addStretchedWeight(vars, VERT_SIZE_WEIGHT);
				}
			}
			else
				throw ocean.common.Err.errM(opt);


			return vars;

		}

		private static genrap.geom.clipboard.html.importHtml.types.PositioningVars checkHorizontalPositioningOption(genrap.geom.clipboard.html.importHtml.types.HorizPosOpt opt, genrap.geom.clipboard.html.importHtml.types.PositioningVars vars)
		{
			// Left adds stretched weight and center adds centered weight; right, None and Unknown
			// add nothing, and any other kind throws.
			if (opt.isNone() || opt.isUnknown() || opt.isRight())
			{
				//do nothing in these situations
			}
			else if (opt.isLeft())
			{
				vars = addStretchedWeight(vars, HORIZ_POS_WEIGHT);
			}
			else if (opt.isCenter())
			{
				vars = addCenteredWeight(vars, HORIZ_POS_WEIGHT);
			}
			else
				throw ocean.common.Err.errM(opt);

			return vars;

		}

		private static genrap.geom.clipboard.html.importHtml.types.PositioningVars checkVerticalPositioningOption(genrap.geom.clipboard.html.importHtml.types.VertPosOpt opt, genrap.geom.clipboard.html.importHtml.types.PositioningVars vars)
		{
			// Top counts toward stretched and center toward centered, like left and center
			// horizontally; bottom adds nothing.
			if (opt.isNone() || opt.isUnknown() || opt.isBottom())
			{
				//do nothing in these situations
			}
			else if (opt.isTop())
			{
				vars = addStretchedWeight(vars, VERT_POS_WEIGHT);
			}
			else if (opt.isCenter())
			{
				vars = addCenteredWeight(vars, VERT_POS_WEIGHT);
			}
			else
				throw ocean.common.Err.errM(opt);

			return vars;

		}

		private static genrap.geom.clipboard.html.importHtml.types.PositioningVars checkRepeatOption(genrap.geom.clipboard.html.importHtml.types.RepeatOpt opt, genrap.geom.clipboard.html.importHtml.types.PositioningVars vars)
		{
			// Any repeat form leaves only tiled as a candidate. No-repeat removes tiled and keeps
			// the other two, and None and Unknown keep all three.
			if (opt.isNone())
			{
			}
			else if (opt.isUnknown())
			{
				//do nothing in these situations
			}
			else if (opt.isRepeat() || opt.isRepeat_x() || opt.isRepeat_y())
			{
				vars = vars.setMayBeCentered(false).setMayBeStretched(false);
			}
			else if (opt.isNo_repeat())
			{
				vars = vars.setMayBeTiled(false);
			}
			else
				throw ocean.common.Err.errM(opt);
			return vars;

		}

		private static genrap.geom.clipboard.html.importHtml.types.PositioningVars createDefaultPositioningVars()
		{
			// A new value is created per interpretPositioning call, so no state carries over from
			// one background to the next.
			genrap.geom.clipboard.html.importHtml.types.PositioningVars v = genrap.geom.clipboard.html.importHtml.types.PositioningVars.create(true, true, true, 0, 0, 0, false, false, false, false);

			return v;
		}

		/// <summary>
		/// Callers reassign the returned value, as with every PositioningVars setter used here.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.PositioningVars addStretchedWeight(genrap.geom.clipboard.html.importHtml.types.PositioningVars vars, int weight)
		{
			return vars.setStretchedWeight(vars.getStretchedWeight() + weight);
		}

		private static genrap.geom.clipboard.html.importHtml.types.PositioningVars addCenteredWeight(genrap.geom.clipboard.html.importHtml.types.PositioningVars vars, int weight)
		{
			return vars.setCenteredWeight(vars.getCenteredWeight() + weight);
		}

		private static genrap.geom.clipboard.html.importHtml.types.PositioningVars addTiledWeight(genrap.geom.clipboard.html.importHtml.types.PositioningVars vars, int weight)
		{
			return vars.setTiledWeight(vars.getTiledWeight() + weight);
		}

		/// <summary>
		/// Returns a positioning only when exactly one of the three candidates is still allowed;
		/// with two, three or none it returns null and narrowing continues.
		/// </summary>
		private static genrap.reportschema.document.Positioning tryGetStyle(genrap.geom.clipboard.html.importHtml.types.PositioningVars vars)
		{
			genrap.reportschema.document.Positioning Func_Result;
			if (vars.getMayBeCentered() && !vars.getMayBeStretched() && !vars.getMayBeTiled())
			{
				Func_Result = POS_C;
			}
			else if (!vars.getMayBeCentered() && vars.getMayBeStretched() && !vars.getMayBeTiled())
			{
				Func_Result = POS_S;
			}
			else if (!vars.getMayBeCentered() && !vars.getMayBeStretched() && vars.getMayBeTiled())
			{
				Func_Result = POS_T;
			}
			else
			{
				Func_Result = null;
			}
			return Func_Result;
		}
	}
}
