/*
 * SAC event handler that builds the project's CSS values while the parser walks the input. Each
 * add call returns a value that is stored back into the matching cur field. startSelector converts
 * the rule's selectors and clears the declaration; property then appends to that declaration.
 * endSelector turns selectors, declaration and the active media list into a style rule on the
 * sheet. startMedia and endMedia set and clear the media list, and importStyle adds import rules.
 * When only a declaration is parsed, property calls fill curDeclaration directly, and
 * getResultingStyleDeclaration returns it.
 */
using System;

using genrap.convertschema;
using reportschema = genrap.reportschema;
using genrap.ui.host.dotnet.parser.css.helpers;
using SelectorHelper = genrap.ui.host.dotnet.parser.css.helpers.SelectorHelper;
using org.w3c.css.sac;
using genrap.htmlparser.parser.css.intf.types;

namespace genrap.ui.host.dotnet.parser.css {

    public class SACDocumentHandlerImpl : DocumentHandler {

        /// <summary>
        /// Rules collected so far; read by getResultingStyleSheet after parsing.
        /// </summary>
        StyleSheet curStyleSheet;
        /// <summary>
        /// Converted selectors of the rule currently being parsed.
        /// </summary>
        Selectors curSelectors;
        /// <summary>
        /// Properties of the current rule, or of a bare declaration when parsing one.
        /// </summary>
        genrap.convertschema.StyleDeclaration curDeclaration;
        MediaList curMediaList;

        public SACDocumentHandlerImpl() {

            // Every field starts as EMPTY, so the getters never return null, even before any
            // parse.
            curStyleSheet   = StyleSheet.EMPTY;
            curSelectors    = Selectors.EMPTY;
            curDeclaration  = StyleDeclaration.EMPTY;
            curMediaList    = MediaList.EMPTY;
        }

        public void startDocument(InputSource argOrNull) {

            // Selectors and declaration are not cleared here; startSelector clears them at each
            // rule.
            curStyleSheet   = StyleSheet.EMPTY;
            curMediaList    = MediaList.EMPTY;
        }

        public void endDocument(InputSource argOrNull) {}

        public void comment(String argOrNull) {}

        public void ignorableAtRule(String argOrNull) {}

        public void namespaceDeclaration(String arg0OrNull, String arg1OrNull) {}
    
        public void importStyle(String uriOrNull,
                                SACMediaList sacMediaListOrNull,
                                String defNamespaceURIOrNull) {

            // An import without a URI, or with a null media list, is dropped entirely.
            if (uriOrNull == null)
                return;

            if (sacMediaListOrNull == null)
                return;

            MediaList mediaList = MediaList.EMPTY;
            for (int i = 0;i < sacMediaListOrNull.getLength();i++) {

                String str = sacMediaListOrNull.item(i);
                // Null media names are skipped; the remaining names are kept in order.
                if (str == null)
                    continue;

                mediaList = mediaList.add(str);
            }

            ImportRule importRule =
                ImportRule.create(uriOrNull, mediaList);

            curStyleSheet =
                curStyleSheet.add(Rule.createImportRule(importRule));
        }

        public void startMedia(SACMediaList sacMediaListOrNull) {

            // A null list leaves the current media list as it was.
            if (sacMediaListOrNull == null)
                return;

            curMediaList = MediaList.EMPTY;
            for (int i = 0;i < sacMediaListOrNull.getLength();i++) {

                String str = sacMediaListOrNull.item(i);
                if (str == null)
                    continue;

                curMediaList = curMediaList.add(str);
            }
        }

        public void endMedia(SACMediaList arg0OrNull) {

            // Rules that follow the @media block get the empty media list again.
            curMediaList = MediaList.EMPTY;
        }

        public void startPage(String arg0OrNull, String arg1OrNull) {}

        public void endPage(String arg0OrNull, String arg1OrNull) {}

        public void startFontFace() {}

        public void endFontFace() {}

        public void startSelector(SelectorList argOrNull) {

            // Clearing both fields keeps selectors and properties of the previous rule out of this
            // one.
            curSelectors = Selectors.EMPTY;
            curDeclaration = StyleDeclaration.EMPTY;

            if (argOrNull == null)
                return;

            for (int listId = 0;listId < argOrNull.getLength();listId++) {

                org.w3c.css.sac.Selector sacSelector = argOrNull.item(listId);
                if (sacSelector == null)
                    continue;

                genrap.htmlparser.parser.css.intf.types.Selector selector =
                    SelectorHelper.tryCreatingFromW3C(sacSelector);

                // Selectors that cannot be converted are dropped. For example, in a two-selector
                // list where one fails, the rule is kept with the other.
                if (selector != null)
                    curSelectors = curSelectors.add(selector);
            }
        }

        public void endSelector(SelectorList slOrNull) {

            // If no selector converted, the rule and its properties are discarded.
            if (curSelectors.size() > 0) {

                StyleRule styleRule =
                    StyleRule.create(curSelectors, curDeclaration, curMediaList);

                Rule rule =
                    Rule.createStyleRule(styleRule);

                curStyleSheet = curStyleSheet.add(rule);
            }
        }

        public void property(String propNameOrNull, LexicalUnit lexUnitOrNull,
                             bool impOrNull) {

            if (propNameOrNull != null) {

                String propName = propNameOrNull;

                PropertyValues propVals = new PropertyValues();

                // Walks the chain of lexical units. For example, "margin: 1px 2px" yields two
                // values, one per unit.
                while (lexUnitOrNull != null) {

                    PropertyValue stylePropValue =
                        findPropertyValue(lexUnitOrNull);

                    propVals = propVals.add(stylePropValue);

                    lexUnitOrNull = lexUnitOrNull.getNextLexicalUnit();
            	}

	            Property property =
                    Property.create(propName, propVals);

                curDeclaration = curDeclaration.add(property);
            }
       	}

		/// <summary>
		/// A typed value is used when tryFindingNonStringPropValue recognises the unit. Otherwise
		/// the unit's ToString text becomes a string value, and null text becomes "".
		/// </summary>
		PropertyValue findPropertyValue(LexicalUnit lexUnit) {

			PropertyValue propVal =
				tryFindingNonStringPropValue(lexUnit);

			if (propVal == null) {

				String str = ((object) lexUnit).ToString();
				if (str == null)
					str = "";

				propVal = PropertyValue.createStr(str);
			}

			return propVal;          
		}

    /// <summary>
    /// Points per pica, used to express picas in points: 2pc becomes 24pt.
    /// </summary>
    static double pointsInPica = 12.0;
    /// <summary>
    /// Centimetres per inch, used to express inches in centimetres: 1in becomes 2.54cm.
    /// </summary>
    static double centimetersInInch = 2.54;

		PropertyValue tryFindingNonStringPropValue(LexicalUnit lexUnit) {

		    // Unit types with no case below, and URI or colour units that fail to convert, leave
		    // this null so the caller falls back to text.
		    PropertyValue propVal = null;

		    reportschema.@base.Length length;
		    switch (lexUnit.getLexicalUnitType()) {

		        case LexicalUnit.SAC_URI: {

		                String str = lexUnit.getStringValue();
		                if (str != null)
		                    propVal = PropertyValue.createUrl(str);

		                break;
		            }

		        case LexicalUnit.SAC_RGBCOLOR: {

		                reportschema.@base.Color color =
		                    tryConvertingLexUnitToColor(lexUnit);

		                if (color != null)
		                    propVal = PropertyValue.createCol(color);

		                break;
		            }

		        case LexicalUnit.SAC_PIXEL: {

                    // Pixels are read with getIntegerValue; the other lengths below are read with
                    // getFloatValue.
                    length = reportschema.@base.LengthHelper.createPx(lexUnit.getIntegerValue()); 

                    propVal = PropertyValue.createLen(length);

		                break;
		            }

		        case LexicalUnit.SAC_CENTIMETER: {

                    length =
                        reportschema.@base.LengthHelper.createCm(lexUnit.getFloatValue());

                    propVal = PropertyValue.createLen(length);
		                break;
		            }

		        case LexicalUnit.SAC_MILLIMETER: {

                    length =
                        reportschema.@base.LengthHelper.createMm(lexUnit.getFloatValue());

                    propVal = PropertyValue.createLen(length);
                    break;
		            }
		       
		        case LexicalUnit.SAC_POINT: {

                    length =
                        reportschema.@base.LengthHelper.createPt(lexUnit.getFloatValue());

                    propVal = PropertyValue.createLen(length);
		                break;
		            }

		        case LexicalUnit.SAC_PICA: {

                    // Picas are stored as points, e.g. 1.5pc becomes createPt(18).
                    length =
                        reportschema.@base.LengthHelper.createPt(lexUnit.getFloatValue() * pointsInPica);

                    propVal = PropertyValue.createLen(length);
		                break;
		            }

		        case LexicalUnit.SAC_INCH: {

                    // Inches are stored as centimetres, e.g. 2in becomes createCm(5.08).
                    length =
                        reportschema.@base.LengthHelper.createCm(lexUnit.getFloatValue() * centimetersInInch);

                    propVal = PropertyValue.createLen(length);
		                break;
		            }
		    }

	      return propVal;
      }

	    /// <summary>
	    /// Reads the three rgb() parameters and builds a "#rrggbb" colour. For example, rgb(255, 0,
	    /// 10) gives "#ff000a". A missing parameter, or any component outside 0 to 255, yields
	    /// null.
	    /// </summary>
	    reportschema.@base.Color tryConvertingLexUnitToColor(LexicalUnit lexUnit) {

  			LexicalUnit red = lexUnit.getParameters();
	  		if (red == null)
		  		return null;
			  int redVal = red.getIntegerValue();

			  // SAC lists the comma between components as its own unit, so two steps are needed to
			  // reach the next component.
			  red = red.getNextLexicalUnit();
			  if (red == null)
			  	return null;
			  red = red.getNextLexicalUnit();
			  if (red == null)
			  	return null;

		    LexicalUnit green = red;

		    int greenVal = green.getIntegerValue();

		    LexicalUnit blue = green;

		    blue = blue.getNextLexicalUnit();
		    if (blue == null)
		  		return null;
		    blue = blue.getNextLexicalUnit();
		    if (blue == null)
		  		return null;
		    int blueVal = blue.getIntegerValue();

		    if (redVal < 0 || redVal > 255)
		  		return null;

		    if (greenVal < 0 || greenVal > 255)
		  		return null;

		    if (blueVal < 0 || blueVal > 255)
		  		return null;

		    String redHex = java.lang.Integer.toHexString(redVal);
		    String greenHex = java.lang.Integer.toHexString(greenVal);
		    String blueHex = java.lang.Integer.toHexString(blueVal);

		    if (redHex == null || greenHex == null || blueHex == null)
				return null;

		    // Single hex digits are zero-padded, so 10 gives "a" and then "0a", keeping each
		    // component two characters long.
		    if (redHex.Length == 1)
					redHex = "0" + redHex;
		    if (greenHex.Length == 1)
					greenHex = "0" + greenHex;
		    if (blueHex.Length == 1)
					blueHex = "0" + blueHex;

		    reportschema.@base.Color color = reportschema.@base.Color.createColor("#" + redHex
                                                                                       + greenHex
                                                                                       + blueHex);

		    return color;
	    }

        public StyleSheet getResultingStyleSheet() {

            return curStyleSheet;
        }

        public genrap.convertschema.StyleDeclaration getResultingStyleDeclaration() {

            return curDeclaration;
        }

    }
}
