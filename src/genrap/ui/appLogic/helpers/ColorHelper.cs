/*
 * Translates colors between the UI component types, the logic-layer color lists and the report
 * schema, using seven-character '#rrggbb' hex strings as the shared text form. Parsing goes
 * through java.lang.Integer.parseInt with radix 16, and formatting goes through toHexString with
 * zero padding, so both directions agree for components 0 to 255. A transparent color is read back
 * as the default choice. A default choice is written out as either the supplied fallback or
 * transparent. Variants that no branch recognises become an exception built by Err.errM. The class
 * is stateless apart from read-only color constants and a palette builder.
 */
using global::System;
using ocean.common;

namespace genrap.ui.appLogic.helpers
{
    
    
    public class ColorHelper
    {
        
        /// <summary>
        /// These are Color-typed constants. The DEFAULT_*_OPT fields below use the separate
        /// RGBColorOption type, which is the type toReportColor takes as its fallback.
        /// </summary>
        public static readonly genrap.ui.compLib.types.Color RED = genrap.ui.compLib.types.Color.createColor(genrap.ui.compLib.types.RGB.create(255, 0, 0));
        
        public static readonly genrap.ui.compLib.types.Color BLACK = genrap.ui.compLib.types.Color.createColor(genrap.ui.compLib.types.RGB.create(0, 0, 0));
        
        /// <summary>
        /// The background default is 255,255,255, while the border and foreground defaults below
        /// are 0,0,0.
        /// </summary>
        public static readonly genrap.ui.compLib.types.RGBColorOption DEFAULT_BG_COLOR_OPT = genrap.ui.compLib.types.RGBColorOption.createRgb(genrap.ui.compLib.types.RGBColor.create(255, 255, 255));
        
        public static readonly genrap.ui.compLib.types.RGBColorOption DEFAULT_BORDER_COLOR_OPT = genrap.ui.compLib.types.RGBColorOption.createRgb(genrap.ui.compLib.types.RGBColor.create(0, 0, 0));
        
        public static readonly genrap.ui.compLib.types.RGBColorOption DEFAULT_FG_COLOR_OPT = genrap.ui.compLib.types.RGBColorOption.createRgb(genrap.ui.compLib.types.RGBColor.create(0, 0, 0));
        
        /// <summary>
        /// Accepts only a 7-character string that starts with '#'. For example, '#1A2B3C' splits
        /// into '1A', '2B' and '3C' and parses to r=26, g=43, b=60. Any other length or first
        /// character goes through Err.err and yields a transparent color instead of throwing. A
        /// string of the right shape with non-hex digits still reaches parseInt, and that call is
        /// not caught here. A null s fails at the Length check.
        /// </summary>
        public static genrap.ui.compLib.types.Color toColor(string s)
        {
            genrap.ui.compLib.types.Color colorOrFailure;
            if (((s.Length == 7) 
                        && (s[0] == '#')))
            {
                // Substring(1, 2), (3, 2) and (5, 2) take the three digit pairs that follow the
                // '#'.
                int r = java.lang.Integer.parseInt(s.Substring(1, 2), 16);
                int g = java.lang.Integer.parseInt(s.Substring(3, 2), 16);
                int b = java.lang.Integer.parseInt(s.Substring(5, 2), 16);
                colorOrFailure = genrap.ui.compLib.types.Color.createColor(genrap.ui.compLib.types.RGB.create(r, g, b));
            }
            else
            {
                Err.err(("Invalid color " + s));
                colorOrFailure = genrap.ui.compLib.types.Color.createTransparent();
            }
            return colorOrFailure;
        }
        
        /// <summary>
        /// Formats each component with toHexString, which gives lowercase digits without leading
        /// zeros, then left-pads one-digit parts to two. For example, (255, 0, 16) gives 'ff', '0'
        /// and '10', and so '#ff0010'. Only one-character parts are padded, so the seven-character
        /// form holds only for components in 0 to 255.
        /// </summary>
        public static string toString(genrap.ui.compLib.types.RGB rgb)
        {
            string r = java.lang.Integer.toHexString(rgb.getR());
            string g = java.lang.Integer.toHexString(rgb.getG());
            string b = java.lang.Integer.toHexString(rgb.getB());
            if ((r.Length == 1))
            {
                r = ("0" + r);
            }
            if ((g.Length == 1))
            {
                g = ("0" + g);
            }
            if ((b.Length == 1))
            {
                b = ("0" + b);
            }
            return ("#" 
                        + (r 
                        + (g + b)));
        }
        
        /// <summary>
        /// Copies each logic-layer entry into a UI RGBColor with the same r, g and b. It reads by
        /// index from 0 upward, starts from the shared EMPTY value and keeps the collection
        /// returned by each add call.
        /// </summary>
        public static genrap.ui.compLib.types.RGBColors convertUserColor(genrap.logic.intf.types.RGBColors logicUserColors)
        {
            genrap.ui.compLib.types.RGBColors ret = genrap.ui.compLib.types.RGBColors.EMPTY;
            for (int i = 0; (i < logicUserColors.size()); i = (i + 1))
            {
                genrap.logic.intf.types.RGBColor userColor = logicUserColors.get(i);
                genrap.ui.compLib.types.RGBColor add = genrap.ui.compLib.types.RGBColor.create(userColor.getR(), userColor.getG(), userColor.getB());
                ret = ret.add(add);
            }
            return ret;
        }

        /// <summary>
        /// Mirrors the overload above, copying UI RGBColor entries back into logic-layer RGBColor
        /// values in index order. An empty input returns the EMPTY instance itself.
        /// </summary>
        public static genrap.logic.intf.types.RGBColors convertUserColor(genrap.ui.compLib.types.RGBColors userColors)
        {
            genrap.logic.intf.types.RGBColors ret = genrap.logic.intf.types.RGBColors.EMPTY;
            for (int i = 0; (i < userColors.size()); i = (i + 1))
            {
                genrap.ui.compLib.types.RGBColor userColor = userColors.get(i);
                genrap.logic.intf.types.RGBColor add = genrap.logic.intf.types.RGBColor.create(userColor.getR(), userColor.getG(), userColor.getB());
                ret = ret.add(add);
            }
            return ret;
        }
        
        /// <summary>
        /// A default choice falls back to defaultColor. A none fallback becomes a transparent
        /// report color, and an RGB fallback becomes its hex string, so a default with 255,255,255
        /// as fallback is stored as '#ffffff'. An explicit RGB choice is written as its own hex
        /// string. Any other variant of either argument throws the result of Err.errM.
        /// </summary>
        public static genrap.reportschema.@base.Color toReportColor(genrap.ui.compLib.types.ChoosedColor chosenColor, genrap.ui.compLib.types.RGBColorOption defaultColor)
        {
            genrap.reportschema.@base.Color returnValue;
            if (chosenColor.isDefault())
            {
                if (defaultColor.isNone())
                {
                    returnValue = genrap.reportschema.@base.Color.createTransparent();
                }
                else
                {
                    if (defaultColor.isRgb())
                    {
                        string colorToString = ColorHelper.toString(defaultColor.asRgb());
                        returnValue = genrap.reportschema.@base.Color.createColor(colorToString);
                    }
                    else
                    {
                        throw Err.errM(defaultColor);
                    }
                }
            }
            else
            {
                if (chosenColor.isRgb())
                {
                    string colorToString = ColorHelper.toString(chosenColor.asRgb());
                    returnValue = genrap.reportschema.@base.Color.createColor(colorToString);
                }
                else
                {
                    throw Err.errM(chosenColor);
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Reverses toReportColor. Null gives the none option, transparent gives the default
        /// choice, and a '#rrggbb' string is parsed into an RGB choice the same way as in toColor.
        /// Because toReportColor writes an RGB fallback as a plain hex string, a default choice
        /// saved with an RGB fallback reads back here as an explicit RGB choice, not as default.
        /// </summary>
        public static genrap.ui.compLib.types.ChoosedColorOption convertColorToChoosedColor(genrap.reportschema.@base.Color colorOrNull)
        {
            genrap.ui.compLib.types.ChoosedColorOption returnValue;
            if ((colorOrNull == null))
            {
                returnValue = genrap.ui.compLib.types.ChoosedColorOption.createNone();
            }
            else
            {
                if (colorOrNull.isTransparent())
                {
                    returnValue = genrap.ui.compLib.types.ChoosedColorOption.createColor(genrap.ui.compLib.types.ChoosedColor.createDefault());
                }
                else
                {
                    if (colorOrNull.isColor())
                    {
                        string cStr = colorOrNull.asColor();
                        // Malformed strings go through Err.err and fall back to the default choice
                        // instead of throwing. Non-hex digits in a correctly shaped string still
                        // reach parseInt uncaught.
                        if (((cStr.Length == 7) 
                                    && (cStr[0] == '#')))
                        {
                            int r = java.lang.Integer.parseInt(cStr.Substring(1, 2), 16);
                            int g = java.lang.Integer.parseInt(cStr.Substring(3, 2), 16);
                            int b = java.lang.Integer.parseInt(cStr.Substring(5, 2), 16);
                            returnValue = genrap.ui.compLib.types.ChoosedColorOption.createColor(genrap.ui.compLib.types.ChoosedColor.createRgb(genrap.ui.compLib.types.RGBColor.create(r, g, b)));
                        }
                        else
                        {
                            Err.err(("Invalid color " + cStr));
                            returnValue = genrap.ui.compLib.types.ChoosedColorOption.createColor(genrap.ui.compLib.types.ChoosedColor.createDefault());
                        }
                    }
                    else
                    {
                        throw Err.errM(colorOrNull);
                    }
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Checks the color case before the transparent case, and copies the components one by one
        /// from the RGB type into an RGBColor. Null yields the none option, and any other variant
        /// throws.
        /// </summary>
        public static genrap.ui.compLib.types.ChoosedColorOption convertColorToChoosedColor(genrap.ui.compLib.types.Color cOrNull)
        {
            genrap.ui.compLib.types.ChoosedColorOption returnValue;
            if ((cOrNull == null))
            {
                returnValue = genrap.ui.compLib.types.ChoosedColorOption.createNone();
            }
            else
            {
                if (cOrNull.isColor())
                {
                    genrap.ui.compLib.types.RGB c = cOrNull.asColor();
                    returnValue = genrap.ui.compLib.types.ChoosedColorOption.createColor(genrap.ui.compLib.types.ChoosedColor.createRgb(genrap.ui.compLib.types.RGBColor.create(c.getR(), c.getG(), c.getB())));
                }
                else
                {
                    if (cOrNull.isTransparent())
                    {
                        returnValue = genrap.ui.compLib.types.ChoosedColorOption.createColor(genrap.ui.compLib.types.ChoosedColor.createDefault());
                    }
                    else
                    {
                        throw Err.errM(cOrNull);
                    }
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Uses the same padding scheme as the RGB overload, here for RGBColor. For example, (0,
        /// 51, 102) gives '0', '33' and '66', and so '#003366'.
        /// </summary>
        public static string toString(genrap.ui.compLib.types.RGBColor rgb)
        {
            string r = java.lang.Integer.toHexString(rgb.getR());
            string g = java.lang.Integer.toHexString(rgb.getG());
            string b = java.lang.Integer.toHexString(rgb.getB());
            Err.errN(r, g, b);
            if ((r.Length == 1))
            {
                r = ("0" + r);
            }
            if ((g.Length == 1))
            {
                g = ("0" + g);
            }
            if ((b.Length == 1))
            {
                b = ("0" + b);
            }
            return ("#" 
                        + (r 
                        + (g + b)));
        }
        
        /// <summary>
        /// Returns an empty string for the default choice and the '#rrggbb' form for an RGB choice.
        /// Any other variant throws the result of Err.errM.
        /// </summary>
        public static string convertColor(genrap.ui.compLib.types.ChoosedColor color)
        {
            string cStrOrFailure;
            if (color.isDefault())
            {
                cStrOrFailure = "";
            }
            else
            {
                if (color.isRgb())
                {
                    genrap.ui.compLib.types.RGBColor c = color.asRgb();
                    cStrOrFailure = ColorHelper.toString(c);
                }
                else
                {
                    throw Err.errM(color);
                }
            }
            return cStrOrFailure;
        }
        
        /// <summary>
        /// Builds a new collection on every call, starting from EMPTY and appending 40 fixed RGB
        /// entries in the listed order. Reordering the lines changes each entry's index in the
        /// result.
        /// </summary>
        public static genrap.ui.compLib.types.RGBColors getBaseRGBColors()
        {
            genrap.ui.compLib.types.RGBColors returnValue = genrap.ui.compLib.types.RGBColors.EMPTY;
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(0, 0, 0));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(153, 51, 0));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(51, 51, 0));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(0, 51, 0));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(0, 51, 102));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(0, 0, 128));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(51, 51, 153));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(51, 51, 51));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(128, 0, 0));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(255, 102, 0));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(128, 128, 0));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(0, 128, 0));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(0, 128, 128));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(0, 0, 255));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(102, 102, 153));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(128, 128, 128));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(255, 0, 0));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(255, 153, 0));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(153, 204, 0));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(51, 153, 102));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(51, 204, 204));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(51, 102, 255));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(128, 0, 128));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(153, 153, 153));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(255, 0, 255));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(255, 204, 0));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(255, 255, 0));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(0, 255, 0));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(0, 255, 255));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(0, 204, 255));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(153, 51, 102));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(192, 192, 192));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(253, 153, 204));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(255, 204, 153));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(255, 255, 153));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(204, 255, 204));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(204, 255, 255));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(153, 204, 255));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(204, 153, 255));
            returnValue = returnValue.add(genrap.ui.compLib.types.RGBColor.create(255, 255, 255));
            return returnValue;
        }
    }
}
