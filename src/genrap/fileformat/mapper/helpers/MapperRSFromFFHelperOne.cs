/*
 * Converts document values read from the file format (genrap.fileformat.types.document) into the
 * matching report-schema document values, with one overloaded static map per source type.
 * Collection mappers start from the target's EMPTY value and reassign the result of each add, so
 * input order is kept. Variant mappers test the is* predicates in a fixed order. An unknown
 * variant either falls back to a fixed default or throws Err.err(), and input matching no
 * predicate throws Err.errM with the offending value. Nested values are handed to sibling mappers
 * such as MapperBaseFromFF, MapperRSFromFFHelperTwo, MapperRSFromFF and MapperChartFromFF, and the
 * only shared state is the static default background.
 */
namespace genrap.fileformat.mapper.helpers {
	using genrap.reportschema.document;

	using ocean.common;


	public class MapperRSFromFFHelperOne {
		/// <summary>
		/// MapperRSFromFFHelperTwo.tryMap may return null for a modifier, and such entries are
		/// silently skipped, so the result can be shorter than the input; an empty input yields
		/// EMPTY.
		/// </summary>
		public static RSContentModifierArray map(genrap.fileformat.types.document.RSContentModifierArray s) {
			RSContentModifierArray result = RSContentModifierArray.EMPTY;
            for(int i = 0; i < s.size(); i++) {
                RSContentModifier modifierOrNull = MapperRSFromFFHelperTwo.tryMap(s.get(i));
                if(modifierOrNull != null) {
                    result = result.add(modifierOrNull);
                }
            }
			return result;
		}
		
		/// <summary>
		/// Same skip-on-null rule as the modifier array: links that tryMap cannot map are dropped
		/// rather than failing the whole list.
		/// </summary>
		public static RSContentLinks map(genrap.fileformat.types.document.RSContentLinks links) {
			RSContentLinks result = RSContentLinks.EMPTY;
            for(int i = 0; i < links.size(); i++) {
                RSContentLink linkOrNull = MapperRSFromFFHelperTwo.tryMap(links.get(i));
                if(linkOrNull != null) {
                    result = result.add(linkOrNull);
                }
            }
			return result;
		}
		
		/// <summary>
		/// Unlike modifiers and links, no element is dropped here, because the per-element map
		/// either returns a value or throws, so one bad element aborts the whole list.
		/// </summary>
		public static RSContentElems map(genrap.fileformat.types.document.RSContentElems a) {
			RSContentElems result = RSContentElems.EMPTY;
			for(int i = 0; i < a.size(); i++) {
				result = result.add(map(a.get(i)));
			}
			return result;
		}
		
		private static RSContentElem map(genrap.fileformat.types.document.RSContentElem r) {
			if(r.isPar())  {
				return RSContentElem.createPar(map(r.asPar()));
			} else if(r.isTable()) {
				return RSContentElem.createTable(MapperRSFromFF.map(r.asTable()));
			} else if(r.isGrid()) {
				return RSContentElem.createGrid(MapperRSFromFF.map(r.asGrid()));
			} else if(r.isIter()) {
				// Iterators have no target kind of their own: IterToGridConverter first turns the
				// iterator into a file-format grid, which is then mapped like any grid, so the
				// result is a grid element.
				return RSContentElem.createGrid(MapperRSFromFF.map(IterToGridConverter.convert(r.asIter())));
			} else if(r.isPageBr()) {
				return RSContentElem.createPageBr();
			} else if (r.isChart()){
                return RSContentElem.createChart(MapperChartFromFF.map(r.asChart()));
			} else if (r.isVchart()) {
				// Both chart and vchart sources end up as the same chart element kind, differing
				// only in which MapperChartFromFF overload builds the chart.
				return RSContentElem.createChart(MapperChartFromFF.map(r.asVchart()));
			} else if(r.isUnknownVariant()) {
				// An unknown element variant is fatal here, unlike the alignment and spacing
				// mappers below, which substitute a default.
				throw Err.err();
			} else {
				throw Err.errM(r);
			}
		}
		
		public static RSChartSerie map(genrap.fileformat.types.document.RSVChartSerie chartSerie) {
			// The series expression and its formatting are paired into one FormatExpr through the
			// two-argument map; the label font is mapped through the RSFont overload while the
			// label text is copied as is.
			RSChartSerie serie = RSChartSerie.create(map(chartSerie.getExpr(), chartSerie.getFormatting()),MapperBaseFromFF.map(chartSerie.getLineStyle()),map(chartSerie.getFillColor()),RSChartLabel.create(chartSerie.getLabel().getText(), map(chartSerie.getLabel().getFont())), chartSerie.getHasDesc());
		    return serie;
		}
		
		public static RSSerieStyle map(genrap.fileformat.types.document.RSVChartSerieColor chartSerieColor) {
		    RSChartSerieColor color;
		    genrap.fileformat.types.document.RSChartSerieColor chartSerieColorFF = chartSerieColor.getColor();
		    // The colour variant decides the colour, while the alpha flag is copied unchanged from
		    // the source whatever that variant is.
		    if (chartSerieColorFF.isDefault()) {
		        color = RSChartSerieColor.createDefault();
		    }
		    else if (chartSerieColorFF.isCustom()) {
		        color = RSChartSerieColor.createCustom(chartSerieColorFF.asCustom());
		    }
		    else if (chartSerieColorFF.isUnknownVariant()) {
				// An unrecognised colour variant falls back to the default colour instead of
				// failing.
				color = RSChartSerieColor.createDefault();	    	
		    } else {
				throw Err.errM(chartSerieColor);
			} 
		    // The third argument to RSSerieStyle.create is always false on this path.
		    return RSSerieStyle.create(color,chartSerieColor.getIsAlpha(), false);
		}
		
		private static RSPar map(genrap.fileformat.types.document.RSPar r) {
			// Every paragraph property goes through its own overload; the border thickness flag is
			// passed through unconverted, and a null background style becomes the white default.
			return  RSPar.create(map(r.getFont()), map(r.getHTabPos()), map(r.getMargin()), map(r.getBorder()), map(r.getAlign()), map(r.getDirection()), map(r.getLineSpacing()), map(r.getIndent()), map(r.getElems()), r.getAddBorderThickness(), map(r.getBackgroundStyle()));
		}

        /// <summary>
        /// White solid fill used both when a paragraph has no background style and when its variant
        /// is unknown; the same instance is returned each time.
        /// </summary>
        private static readonly BackgroundStyle DEFAULT_BACKGROUND_STYLE = BackgroundStyle.createSolidFill(genrap.reportschema.@base.Color.createColor("#FFFFFF"));

        public static BackgroundStyle map(genrap.fileformat.types.document.BackgroundStyle backgroundStyleOrNull) {
			BackgroundStyle backgroundStyle;
            if(backgroundStyleOrNull == null) {
				backgroundStyle = DEFAULT_BACKGROUND_STYLE;
            } else {
            	genrap.fileformat.types.document.BackgroundStyle backgroundStyleFF = backgroundStyleOrNull;
                if(backgroundStyleFF.isSolidFill()) {
                    backgroundStyle = BackgroundStyle.createSolidFill(MapperBaseFromFF.map(backgroundStyleFF.asSolidFill()));
                } else if(backgroundStyleFF.isGradientFill()) {
                	genrap.fileformat.types.document.Gradient gradientFF = backgroundStyleFF.asGradientFill();
                    // The two gradient colours are passed to Gradient.create exactly as read from
                    // the file-format gradient, without going through MapperBaseFromFF.
                    Gradient gradient = Gradient.create(gradientFF.getColor1(), gradientFF.getColor2());
                    backgroundStyle = BackgroundStyle.createGradientFill(gradient);
                } else if(backgroundStyleFF.isImageBackground()) {
                	genrap.fileformat.types.document.RSWallpaper wallpaperFF = backgroundStyleFF.asImageBackground();
                	// The wallpaper image goes through MapperBaseFromFF while its positioning is
                	// mapped by the private Positioning overload below.
                	genrap.reportschema.document.RSWallpaper wallpaper = RSWallpaper.create(MapperBaseFromFF.map(wallpaperFF.getImage()), map(wallpaperFF.getPositioning()));
                    backgroundStyle = BackgroundStyle.createImageBackground(wallpaper);
                } else if(backgroundStyleFF.isUnknownVariant()) {
                    backgroundStyle = DEFAULT_BACKGROUND_STYLE;
                } else {
                    throw Err.errM(backgroundStyleFF);
                }
            }
            return backgroundStyle;
        }

        private static Positioning map(genrap.fileformat.types.document.Positioning positioning) {
            if(positioning.isStretched()) {
                return Positioning.createStretched();
            } else if(positioning.isCentered()) {
                return Positioning.createCentered();
            } else if(positioning.isTiled()) {
                return Positioning.createTiled();
            } else if(positioning.isUnknownVariant()) {
                // Unknown positioning falls back to stretched, the same as the first case tested.
                return Positioning.createStretched();
            } else {
                throw Err.errM(positioning);
            }
        }

        /// <summary>
        /// Each paragraph element goes through the public RSParElem overload, which maps both its
        /// font and its kind.
        /// </summary>
        private static RSParElems map(genrap.fileformat.types.document.RSParElems a) {
			RSParElems result = RSParElems.EMPTY;
			for(int i = 0; i < a.size(); i++) {
				result = result.add(map(a.get(i)));
			}
			return result;
		}
		
		private static RSHTabPosArray map(genrap.fileformat.types.document.RSHTabPosArray r) {
			RSHTabPosArray result = RSHTabPosArray.EMPTY;
			for(int i = 0; i < r.size(); i++) {
				result = result.add(map(r.get(i)));
			}
			return result;
		}
		
		private static RSHTabPos map(genrap.fileformat.types.document.RSHTabPos r) {
			return  RSHTabPos.create(map(r.getKind()), MapperBaseFromFF.map(r.getPos()));
		}
		
		private static RSHPosType map(genrap.fileformat.types.document.RSHPosType r) {
			if(r.isLeft()) {
				return RSHPosType.createLeft();
			} else if(r.isRight()) {
				return RSHPosType.createRight();
			} else if(r.isCenter()) {
				return RSHPosType.createCenter();
			} else if(r.isUnknownVariant()) {
				// Unknown tab position kinds default to left alignment.
				return RSHPosType.createLeft();
			} else {
				throw Err.errM(r);
			}
		}
		
		public static RSParElem map(genrap.fileformat.types.document.RSParElem r) {
			return RSParElem.create(map(r.getFont()), map(r.getKind()));
		}
		
		private static RSParElemKind map(genrap.fileformat.types.document.RSParElemKind r) {
			if(r.isText()) {
				// Literal text is copied unchanged; only expressions, images, anchors and barcodes
				// need a nested mapper.
				return RSParElemKind.createText(r.asText());
			} else if(r.isExpr()) {
				return RSParElemKind.createExpr(MapperRSFromFFHelperTwo.map(r.asExpr()));
			} else if(r.isBr()) {
				return RSParElemKind.createBr();
			} else if(r.isHTab()) {
				return RSParElemKind.createHTab();
			} else if(r.isNbsp()) {
				return RSParElemKind.createNbsp();
			} else if(r.isImage()) {
				return RSParElemKind.createImage(MapperBaseFromFF.map(r.asImage()));
			} else if(r.isAnchor()) {
				return RSParElemKind.createAnchor(map(r.asAnchor()));
			} else if(r.isBarcode()) {
				return RSParElemKind.createBarcode(MapperBarcodeFromFF.map(r.asBarcode()));
			} else if(r.isUnknownVariant()) {
				// Unknown paragraph element kinds throw rather than being skipped, which makes the
				// whole enclosing paragraph fail.
				throw Err.err();
			} else {
				throw Err.errM(r);
			}
		}
				
		private static RSAnchorData map(genrap.fileformat.types.document.RSAnchorData elem) {
			return RSAnchorData.create(elem.getLabel());
		}
		
		public static RSTextAlign map(genrap.fileformat.types.document.RSTextAlign r) { 
			if(r.isLeft()) {
				return RSTextAlign.createLeft();
			} else if(r.isCenter()) {
				return RSTextAlign.createCenter();
			} else if(r.isRight()) {
				return RSTextAlign.createRight();
			} else if(r.isJustify()) {
				return RSTextAlign.createJustify();
			} else if(r.isUnknownVariant()) {
				return RSTextAlign.createLeft();
			} else {
				throw Err.errM(r);
			}
		}
		
		public static RSDirection map(genrap.fileformat.types.document.RSDirection r) { 
			if(r.isLeftToRight()) {
				return RSDirection.createLeftToRight();
			} else if(r.isRightToLeft()) {
				return RSDirection.createRightToLeft();
			} else if(r.isUnknownVariant()) {
				return RSDirection.createLeftToRight();
			} else {
				throw Err.errM(r);
			}
		}
		
		public static RSLineSpacing map(genrap.fileformat.types.document.RSLineSpacing r) { 
			if(r.isMultiple()) {
				return RSLineSpacing.createMultiple(r.asMultiple());
			} else if(r.isAccurate()) {
				return RSLineSpacing.createAccurate(MapperBaseFromFF.map(r.asAccurate()));
			} else if(r.isAtLeast()) {
				return RSLineSpacing.createAtLeast(MapperBaseFromFF.map(r.asAtLeast()));
			} else if(r.isUnknownVariant()) {
				// Unknown line spacing becomes a multiple of 1.0, that is, single spacing.
				return RSLineSpacing.createMultiple(1.0);
			} else {
				throw Err.errM(r);
			}
		}
		
		public static RSTextIndent map(genrap.fileformat.types.document.RSTextIndent r) { 
			if(r.isNone()) {
				return RSTextIndent.createNone();
			} else if(r.isFirstLine()) {
				return RSTextIndent.createFirstLine(MapperBaseFromFF.map(r.asFirstLine()));
			} else if(r.isHanging()) {
				return RSTextIndent.createHanging(MapperBaseFromFF.map(r.asHanging()));
			} else if(r.isUnknownVariant()) {
				return RSTextIndent.createNone();
			} else {
				throw Err.errM(r);
			}
		}
		
		/// <summary>
		/// Null-tolerant wrapper: null maps to null, and anything else goes to the strict overload,
		/// which substitutes left for an unknown variant.
		/// </summary>
		public static RSHAlign tryMap(genrap.fileformat.types.document.RSHAlign pOrNull) { 
			if(pOrNull == null) {
				return null;
			} else {
				return map(pOrNull);
			}
		}
		
		public static RSHAlign map(genrap.fileformat.types.document.RSHAlign r) { 
			if(r.isLeft()) {
				return RSHAlign.createLeft();
			} else if(r.isCenter()) {
				return RSHAlign.createCenter();
			} else if(r.isRight()) {
				return RSHAlign.createRight();
			} else if(r.isUnknownVariant()) {
				return RSHAlign.createLeft();
			} else {
				throw Err.errM(r);
			}
		}
		
		public static RSVAlign map(genrap.fileformat.types.document.RSVAlign r) { 
			if(r.isTop()) {
				return RSVAlign.createTop();
			} else if(r.isBottom()) {
				return RSVAlign.createBottom();
			} else if(r.isMiddle()) {
				return RSVAlign.createMiddle();
			} else if(r.isUnknownVariant()) {
				return RSVAlign.createTop();
			} else {
				throw Err.errM(r);
			}
		}
		
		/// <summary>
		/// Null-tolerant wrapper around the margin overload, for callers whose margin is optional.
		/// </summary>
		public static RSMargin tryMap(genrap.fileformat.types.document.RSMargin pOrNull) { 
			if(pOrNull == null) {
				return null;
			} else {
				return map(pOrNull);
			}
		}
		
		public static RSMargin map(genrap.fileformat.types.document.RSMargin r) { 
			return RSMargin.create(MapperBaseFromFF.map(r.getLeft()), MapperBaseFromFF.map(r.getRight()), MapperBaseFromFF.map(r.getTop()), MapperBaseFromFF.map(r.getBottom()));
		}
		
		public static RSFont map(genrap.fileformat.types.document.RSFont r) { 
			// Font size is mapped first because deriving an old-format density needs the
			// already-mapped size.
			genrap.reportschema.@base.Length fontSize = MapperBaseFromFF.map(r.getFontSize());
			genrap.reportschema.@base.Length density = mapDensity(r.tryGetDensity(),r.getNewDensity(),fontSize);
			return RSFont.create(r.getFontName(), fontSize, density, MapperBaseFromFF.map(r.getColor()), MapperBaseFromFF.map(r.getBgColor()), r.getBold(), r.getItalic(), MapperBaseFromFF.map(r.getStrike()), MapperBaseFromFF.map(r.getSubSup()), MapperBaseFromFF.map(r.getUnderline()), MapperBaseFromFF.map(r.getShade()));
		}

		/// <summary>
		/// When the source carries an old-style density (tryGetDensity is non-null), it takes
		/// precedence and newDensity is ignored; only when it is absent is newDensity mapped
		/// directly.
		/// </summary>
		private static genrap.reportschema.@base.Length mapDensity(genrap.fileformat.types.@base.Length oldDensityOrNull, genrap.fileformat.types.@base.Length newDensity, genrap.reportschema.@base.Length fontSize) {
			genrap.reportschema.@base.Length result;
			if(oldDensityOrNull == null) {
				result = MapperBaseFromFF.map(newDensity);
			} else {
				result = mapOldDensity(MapperBaseFromFF.map(oldDensityOrNull), fontSize);
				
			}
			return result;
		}
		
		private static genrap.reportschema.@base.Length mapOldDensity(genrap.reportschema.@base.Length oldDensity, genrap.reportschema.@base.Length fontSize) {
			// Both lengths are reduced to LengthHelper log-px integers so the scaling below is
			// pure integer arithmetic.
			long density = genrap.reportschema.@base.LengthHelper.calcLogPx(oldDensity);
			long fontSizeLogPx = genrap.reportschema.@base.LengthHelper.calcLogPx(fontSize);
			
			long logPxInt16 = 1 << 16;
			// The result is density times font size divided by 65536 (1 << 16), with integer
			// division truncating toward zero. For example, a density of 32768 and a font size of
			// 200 give 32768 * 200 / 65536 = 100; a zero density or size yields zero.
			long minimumDensity = density * fontSizeLogPx / logPxInt16;
			
			genrap.reportschema.@base.Length minimumDensityLength = genrap.reportschema.@base.LengthHelper.createLogPx(minimumDensity);
			return minimumDensityLength;
		}
		
		/// <summary>
		/// Maps a list of border-line lists; each inner list goes through the RSBorderLines
		/// overload, which maps every line through MapperBaseFromFF.
		/// </summary>
		public static RSBorderLinesArray map(genrap.fileformat.types.document.RSBorderLinesArray r) {
			RSBorderLinesArray result = RSBorderLinesArray.EMPTY;
			for(int i = 0; i < r.size(); i++) {
				result = result.add(map(r.get(i)));
			}
			return result;
		}
		
		public static RSBorderLines map(genrap.fileformat.types.document.RSBorderLines r) {
			RSBorderLines result = RSBorderLines.EMPTY;
			for(int i = 0; i < r.size(); i++) {
				result = result.add(MapperBaseFromFF.map(r.get(i)));
			}
			return result;
		}
		
		public static RSParBorder map(genrap.fileformat.types.document.RSParBorder r) { 
			return RSParBorder.create(MapperBaseFromFF.map(r.getLeft()), MapperBaseFromFF.map(r.getRight()), MapperBaseFromFF.map(r.getTop()), MapperBaseFromFF.map(r.getBottom()));
		}
		
		public static Formatting map(genrap.fileformat.types.document.Formatting f) {
			// The format and the break symbol are each converted by MapperRSFromFFExprFormatHelper
			// and combined into one ExprFormat.
			return Formatting.create(ExprFormat.create(MapperRSFromFFExprFormatHelper.map(f.getFormat()), MapperRSFromFFExprFormatHelper.map(f.getBreakSymbol())));
		}

		public static FormatExpr map(genrap.fileformat.types.document.FormatExpr e) {
			return FormatExpr.create(map(e.getExpr()), map(e.getFormatting()));
		}
		
		public static Expr map(genrap.fileformat.types.document.Expr e) {
			// Only expressions carrying an id can be mapped; the helper's result is cast to Expr,
			// so it must be an Expr at run time or the cast throws.
			if(e.isExprWithId()) {
				return (Expr) MapperRSFromFFHelperTwo.map(e.asExprWithId()); 
			} else if (e.isGlobal() || e.isLocal() || e.isError()) {
				throw Err.err();
			} else if (e.isUnknownVariant()) {
				throw Err.err();
			} else {
				throw Err.errM(e);
			}
		}

		public static FormatExpr map(genrap.fileformat.types.document.Expr expr, genrap.fileformat.types.document.Formatting formatting) {
    		// Convenience pairing of an expression with its formatting, used by the chart series
    		// mapper where the two arrive as separate fields.
    		return FormatExpr.create(map(expr), map(formatting));
		}
		
		public static VarRef map(genrap.fileformat.types.document.VarRef v) {
    		// The identifier is copied unchanged, while the attached query is converted by
    		// MapperRSQueryFromFF; IterRef below follows the same pattern.
    		return VarRef.create(v.getIdent(), MapperRSQueryFromFF.map(v.getQuery()));
		}
        
		public static IterRef map(genrap.fileformat.types.document.IterRef i) {
    		return IterRef.create(i.getIdent(), MapperRSQueryFromFF.map(i.getQuery()));
		}

		/// <summary>
		/// Despite the tryMap name the argument must be non-null, since its predicates are called
		/// directly; the null return is reserved for an unknown variant, so callers must handle
		/// null.
		/// </summary>
		public static FolioSumKind tryMap(genrap.fileformat.types.document.FolioSumKind f) {
			if(f.isCurPage()) {
				return FolioSumKind.createCurPage();
			} else if (f.isBeforePage()) {
				return FolioSumKind.createBeforePage();
			} else if (f.isBeforeNextPage()) {
				return FolioSumKind.createBeforeNextPage();
			} else if(f.isUnknownVariant()){
				return null;
			} else {
				throw Err.errM(f);
			}
		}
		
		public static WordyLang map(genrap.fileformat.types.document.WordyLang wordyLangOrNull) {
			// A missing language defaults to Pl, whereas an unknown variant defaults to En, so the
			// two fallbacks differ.
			if(wordyLangOrNull == null) {
				return WordyLang.createPl();
			} else if(wordyLangOrNull.isPl()) {
				return WordyLang.createPl();
			} else if(wordyLangOrNull.isEn()) {
				return WordyLang.createEn();
			} else if(wordyLangOrNull.isFr()) {
				return WordyLang.createFr();
			} else if(wordyLangOrNull.isDe()) {
				return WordyLang.createDe();
			} else if(wordyLangOrNull.isUnknownVariant()) {
				return WordyLang.createEn();
			} else {
				throw Err.errM(wordyLangOrNull);
			}
		}
	}
}
