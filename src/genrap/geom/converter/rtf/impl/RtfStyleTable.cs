/*
 * Turns a report font description into an ordered list of RTF character-formatting control words,
 * resolving the font name and colors to their positions in the font and color tables it is given.
 * The static addFontStyles looks up those indexes first. It then passes an RtfStyleElems value
 * through a fixed chain of helpers, each returning the extended list for the caller to reassign.
 * The resulting word order is font, color and size, then bold and italic, strike, underline,
 * shadow and sub/superscript, and finally letter spacing. An instance only bundles the finished
 * font table, color table and style sheet, plus the cached index of the font used for empty cells.
 */
using System;
using genrap.geom.converter.rtf.types;
using genrap.geom.converter.rtf.utils;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.geom.converter.rtf.impl {
    public class RtfStyleTable : System.Object {
        private readonly RtfUniqueElemArray fontDict;
        private readonly RtfUniqueElemArray colorArray;
        private readonly RtfStyleSheet styleSheet;
        /// <summary>
        /// Position of Times New Roman in fontDict, looked up once at construction.
        /// RtfStyleTableBuilder adds that font before scanning the report, so a table it creates
        /// holds an entry for this lookup to find.
        /// </summary>
        private readonly int emptyCellFontId;
        private const String EMPTY_CELL_FONT = "Times New Roman";
        /// <summary>
        /// Point size for empty cells, exposed only through getEmptyCellFontSize.
        /// </summary>
        private const int EMPTY_CELL_FONT_SIZE = 9;

        public RtfStyleTable(RtfUniqueElemArray fontDict, RtfUniqueElemArray colorArray, RtfStyleSheet styleSheet) {
            this.fontDict = fontDict;
            this.colorArray = colorArray;
            this.styleSheet = styleSheet;
            this.emptyCellFontId = fontDict.getIndexOfElem(EMPTY_CELL_FONT);
        }

        public virtual RtfUniqueElemArray getColorArray() {
            return this.colorArray;
        }

        public virtual RtfUniqueElemArray getFontDict() {
            return this.fontDict;
        }

        public virtual RtfStyleSheet getStyleSheet() {
            return this.styleSheet;
        }

        /// <summary>
        /// Each color index stays 0 when its color is transparent, and any value that is neither
        /// transparent nor a concrete color throws Err.errM. The font and colors must already be in
        /// the tables for the lookups to find them; the builder's addStyle adds them before calling
        /// here.
        /// </summary>
        public static RtfStyleElems addFontStyles(RSFont rsFont, RtfUniqueElemArray fontDict, RtfUniqueElemArray colorArray) {
            int fgColorIndex = 0;
            int bgColorIndex = 0;

            int fontIndex = fontDict.getIndexOfElem(rsFont.getFontName());
            RtfStyleElems style = RtfStyleElems.EMPTY;

            Color fgColor = rsFont.getColor();
            Color bgColor = rsFont.getBgColor();
            if (fgColor.isTransparent()) {
            } else if (fgColor.isColor()) {
                fgColorIndex = colorArray.getIndexOfElem(fgColor.asColor());
            } else {
                throw Err.errM(fgColor);
            }

            if (bgColor.isTransparent()) {
            } else if (bgColor.isColor()) {
                bgColorIndex = colorArray.getIndexOfElem(bgColor.asColor());
            } else {
                throw Err.errM(bgColor);
            }

            // This call order fixes the order of the control words in the list, and so the order
            // convertGroupToStyle writes them into the RTF group.
            style = addFontStyle(rsFont, style, fgColorIndex, bgColorIndex, fontIndex);
            style = addBoldAndItalicStyle(rsFont, style);
            style = addStrikeStyle(rsFont, style);
            style = addUnderlineStyle(rsFont, style);
            style = addShadowAndSubAndSuperStyle(rsFont, style);
            style = addDensity(rsFont, style);
            return style;
        }

        private static RtfStyleElems addBoldAndItalicStyle(RSFont rsFont, RtfStyleElems style) {
            if (rsFont.getBold()) {
                style = addControlWord(style, "b");
            }

            if (rsFont.getItalic()) {
                style = addControlWord(style, "i");
            }

            return style;
        }

        /// <summary>
        /// At most one of sub or super is added, since SubSup reports a single variant. An
        /// unrecognized shade or SubSup variant throws instead of being dropped.
        /// </summary>
        private static RtfStyleElems addShadowAndSubAndSuperStyle(RSFont rsFont, RtfStyleElems style) {
            Shade shade = rsFont.getShade();
            if (shade.isNone()) {
            } else if (shade.isSome()) {
                style = addControlWord(style, "shad");
            } else {
                throw Err.errM(shade);
            }

            SubSup subSup = rsFont.getSubSup();
            if (subSup.isNone()) {
            } else if (subSup.isSub()) {
                style = addControlWord(style, "sub");
            } else if (subSup.isSup()) {
                style = addControlWord(style, "super");
            } else {
                throw Err.errM(subSup);
            }

            return style;
        }

        private static RtfStyleElems addDensity(RSFont rsFont, RtfStyleElems style) {
            // calcPt gives the density in whole points, and only positive spacing is written, so
            // zero or negative density adds nothing. RTF measures \expnd in quarter points and
            // \expndtw in twips, so 2 pt gives expnd 8 and expndtw 40.
            long expndPt = LengthHelper.calcPt(rsFont.getDensity());
            if (expndPt > 0L) {
                style = addControlWordParam(style, "expnd", (int)(expndPt * 4L));
                style = addControlWordParam(style, "expndtw", (int)(expndPt * 20L));
            }

            return style;
        }

        /// <summary>
        /// \cf is always written, with 0 when the foreground is transparent. \cb and \chcbpat
        /// appear only for a nonzero background index, so a transparent background (index 0) adds
        /// neither.
        /// </summary>
        private static RtfStyleElems addFontStyle(RSFont rsFont, RtfStyleElems style, int fontColorIndex, int bgColorIndex, int fontIndex) {
            style = addControlWordParam(style, "f", fontIndex);
            style = addControlWordParam(style, "cf", fontColorIndex);
            if (bgColorIndex != 0) {
                style = addControlWordParam(style, "cb", bgColorIndex);
                style = addControlWordParam(style, "chcbpat", bgColorIndex);
            }

            // \fs is measured in half points, so a 12 pt font yields fs 24. The long product is
            // narrowed to int.
            style = addControlWordParam(style, "fs",
                (int)(LengthHelper.calcPt(rsFont.getFontSize()) * 2L));
            return style;
        }

        private static RtfStyleElems addStrikeStyle(RSFont rsFont, RtfStyleElems style) {
            Strike strike = rsFont.getStrike();
            if (strike.isNone()) {
            } else if (strike.isSingle()) {
                style = addControlWord(style, "strike");
            } else if (strike.isDouble()) {
                // Double strikethrough uses the parameterized form \striked1, while single
                // strikethrough uses the bare word \strike.
                style = addControlWordParam(style, "striked", 1);
            } else {
                throw Err.errM(strike);
            }

            return style;
        }

        /// <summary>
        /// Adds at most one underline word. An unrecognized variant throws rather than silently
        /// losing the underline.
        /// </summary>
        private static RtfStyleElems addUnderlineStyle(RSFont rsFont, RtfStyleElems style) {
            Underline underline = rsFont.getUnderline();
            if (underline.isNone()) {
            } else if (underline.isSingle()) {
                style = addControlWord(style, "ul");
            } else if (underline.isDouble()) {
                style = addControlWord(style, "uldb");
            } else if (underline.isStrong()) {
                style = addControlWord(style, "ulth");
            } else if (underline.isDotted()) {
                style = addControlWord(style, "uld");
            } else if (underline.isDashed()) {
                style = addControlWord(style, "uldash");
            } else {
                throw Err.errM(underline);
            }

            return style;
        }

        /// <summary>
        /// Appends a bare word as a style element; the returned list must be kept by the caller, or
        /// the word is lost.
        /// </summary>
        private static RtfStyleElems addControlWord(RtfStyleElems style, String word) {
            return style.add(RtfStyleElem.createStyleWord(RtfStyleWord.create(word)));
        }

        /// <summary>
        /// Appends a word with an integer parameter. convertGroupToStyle later hands the name and
        /// value to RtfHelper.addControlWordParam.
        /// </summary>
        private static RtfStyleElems addControlWordParam(RtfStyleElems style, String word, int val) {
            return style.add(RtfStyleElem.createStyleParamWord(RtfStyleWordParam.create(word, val)));
        }

        /// <summary>
        /// Returns the index cached at construction rather than looking it up again.
        /// </summary>
        public virtual int getEmptyCellFondId() {
            int result = this.emptyCellFontId;
            return result;
        }

        public static String getEMPTY_CELL_FONT() {
            return RtfStyleTable.EMPTY_CELL_FONT;
        }

        public static int getEmptyCellFontSize() {
            int result = RtfStyleTable.EMPTY_CELL_FONT_SIZE;
            return result;
        }
    }
}
