/*
 * Static helpers that render the convert schema into an HSSF workbook. They measure cells, rows
 * and grids in discrete spreadsheet rows and columns, map schema border lines to HSSF border
 * codes, test whether cell text is a number or a timestamp, and compare, copy and look up cell
 * styles. No state is held, and each method works only on its arguments. The size methods build on
 * each other: a row is as tall as its tallest cell, and a grid cell is as tall as the sum of its
 * rows' counts.
 */
namespace genrap.ui.host.converter.xls {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using org.apache.poi.hssf.usermodel;
    using org.apache.poi.hssf.util;
    using ocean.common;
    using genrap.convertschema;
    
    
    public class XlsRenderHelper {
        
        /// <summary>
        /// Sums every entry of the column schema, so a schema of 2, 1 and 3 gives 6 discrete
        /// columns; an empty schema gives 0.
        /// </summary>
        private static int getTotalDiscreteCols(genrap.convertschema.ColSchema colSchema) {
            int res = 0;
            int i = 0;
            while ((i < colSchema.size())) {
                res = (res + colSchema.get(i));
                i = (i + 1);
            }
            return res;
        }
        
        /// <summary>
        /// A paragraph takes one row. A grid takes the sum of each row's getDiscreteRowsNo, so rows
        /// of 1, 3 and 2 give 6, and a grid with no rows gives 0. Any other content throws the
        /// result of Err.errM.
        /// </summary>
        public static int getTotalDiscreteRows(genrap.convertschema.ConvertCell cell) {
            int res = 0;
            ConvertCellContent content = cell.getContent();
            if (content.isPar()) {
                res = 1;
            }
            else {
                if (content.isGrid()) {
                    ConvertGrid gr = content.asGrid();
                    int i = 0;
                    while ((i < gr.getRows().size())) {
                        res = (res + gr.getRows().get(i).getDiscreteRowsNo());
                        i = (i + 1);
                    }
                }
                else {
                    throw Err.errM(cell);
                }
            }
            return res;
        }
        
        /// <summary>
        /// The width counterpart of getTotalDiscreteRows: a paragraph is one column wide, and a
        /// grid is as wide as the total of its column schema. Any other content falls through to
        /// the throw.
        /// </summary>
        public static int getCellDiscreteWidth(genrap.convertschema.ConvertCell cell) {
            ConvertCellContent content = cell.getContent();
            if (content.isPar()) {
                return 1;
            }
            else {
                if (content.isGrid()) {
                    return getTotalDiscreteCols(content.asGrid().getColSchema());
                }
            }
            throw Err.errM(cell);
        }
        
        /// <summary>
        /// Takes the maximum over the row's cells rather than the sum, because cells of one row sit
        /// side by side: cells of height 1, 4 and 2 give 4. A row with no cells gives 0.
        /// </summary>
        public static int getRowDiscreteRows(genrap.convertschema.ConvertGridRow row) {
            int res = 0;
            int cols = row.getCells().size();
            int i = 0;
            while ((i < cols)) {
                int discreteRows = getTotalDiscreteRows(row.getCells().get(i));
                if ((res < discreteRows)) {
                    res = discreteRows;
                }
                i = (i + 1);
            }
            return res;
        }
        
        /// <summary>
        /// Thickness picks the weight band and line style picks the pattern. Below 2 is the thin
        /// family, 2 and 3 are the medium family, and 4 or more is always BORDER_THICK whatever the
        /// style, even none. For example, thickness 3 with dashed gives BORDER_MEDIUM_DASHED. A
        /// style that matches no branch throws, except in the thick band, where the style is not
        /// read.
        /// </summary>
        public static short createBorderLineStyle(genrap.convertschema.ConvertBorderLine line) {
            short res = ((short)(0));
            if ((line.getThickness() < 2)) {
                ConvertBorderLineStyle st = line.getLineStyle();
                if (st.isNone()) {
                    res = HSSFCellStyle.BORDER_NONE;
                }
                else {
                    if (st.isSolid()) {
                        res = HSSFCellStyle.BORDER_THIN;
                    }
                    else {
                        if (st.isDotted()) {
                            res = ((short)(7));
                        }
                        else {
                            if (st.isDashed()) {
                                res = HSSFCellStyle.BORDER_DASHED;
                            }
                            else {
                                if (st.isDotdash()) {
                                    res = HSSFCellStyle.BORDER_DOT_DASH;
                                }
                                else {
                                    throw Err.errM(st);
                                }
                            }
                        }
                    }
                }
            }
            else {
                if ((line.getThickness() < 4)) {
                    ConvertBorderLineStyle st = line.getLineStyle();
                    if (st.isNone()) {
                        res = HSSFCellStyle.BORDER_NONE;
                    }
                    else {
                        if (st.isSolid()) {
                            res = HSSFCellStyle.BORDER_MEDIUM;
                        }
                        else {
                            if (st.isDotted()) {
                                res = HSSFCellStyle.BORDER_MEDIUM;
                            }
                            else {
                                if (st.isDashed()) {
                                    res = HSSFCellStyle.BORDER_MEDIUM_DASHED;
                                }
                                else {
                                    if (st.isDotdash()) {
                                        res = HSSFCellStyle.BORDER_MEDIUM_DASH_DOT;
                                    }
                                    else {
                                        throw Err.errM(st);
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    res = HSSFCellStyle.BORDER_THICK;
                }
            }
            return res;
        }
        
        /// <summary>
        /// Compares only the four border weights and the four border colors, not format, alignment,
        /// fill or font. Both arguments are passed to Err.errN before any getter is called.
        /// </summary>
        public static bool styleEquals(HSSFCellStyle s1OrNull, HSSFCellStyle s2OrNull) {
            Err.errN(s1OrNull);
            Err.errN(s2OrNull);
            return ((((((((s1OrNull.getBorderBottom() == s2OrNull.getBorderBottom()) 
                            && (s1OrNull.getBottomBorderColor() == s2OrNull.getBottomBorderColor())) 
                            && (s1OrNull.getBorderTop() == s2OrNull.getBorderTop())) 
                            && (s1OrNull.getTopBorderColor() == s2OrNull.getTopBorderColor())) 
                            && (s1OrNull.getBorderLeft() == s2OrNull.getBorderLeft())) 
                            && (s1OrNull.getLeftBorderColor() == s2OrNull.getLeftBorderColor())) 
                            && (s1OrNull.getBorderRight() == s2OrNull.getBorderRight())) 
                            && (s1OrNull.getRightBorderColor() == s2OrNull.getRightBorderColor()));
        }
        
        /// <summary>
        /// Accepts digits with at most one dot and an optional leading minus. A dot counts only if
        /// it is neither the first nor the last character, and a minus only at index 0 of a string
        /// longer than one. So "12.5" and "-3" are true, while ".5", "5.", "1.2.3", "-" and "1-2"
        /// are false. The empty string is false.
        /// </summary>
        public static bool isNumber(string s) {
            if ((s.Length == 0)) {
                return false;
            }
            bool dotDetected = false;
            int i = 0;
            while ((i < s.Length)) {
                char c = s[i];
                if ((char.IsDigit(c) == false)) {
                    // A second dot, or a dot at either end, fails this test and then fails the
                    // minus test too, so it returns false.
                    if (((dotDetected == false) 
                                && ((c == '.') 
                                && ((i < (s.Length - 1)) && (i != 0))))) {
                        dotDetected = true;
                    }
                    else {
                        // An accepted minus has an empty branch, so the loop just moves on to the
                        // next character.
                        if (((c == '-') 
                                    && ((i == 0) 
                                    && (s.Length > 1)))) {
                        }
                        else {
                            return false;
                        }
                    }
                }
                i = (i + 1);
            }
            return true;
        }
        
        /// <summary>
        /// None gives true and the four drawn styles give false. Thickness is not read, so a thick
        /// line with style none still counts as empty. An unknown style throws.
        /// </summary>
        public static bool emptyLine(genrap.convertschema.ConvertBorderLine line) {
            ConvertBorderLineStyle st = line.getLineStyle();
            if ((st.isDashed() || (st.isDotdash() 
                        || (st.isDotted() || st.isSolid())))) {
                return false;
            }
            else {
                if (st.isNone()) {
                    return true;
                }
            }
            throw Err.errM(st);
        }
        
        /// <summary>
        /// Used by tryGetExistingIndex. Unlike styleEquals, it also compares data format,
        /// alignment, fill pattern, fill color and font index, but not wrap text.
        /// </summary>
        private static bool equalStyles(HSSFCellStyle s1, HSSFCellStyle s2) {
            return (((((((((((((s1.getDataFormat() == s2.getDataFormat()) 
                            && (s1.getAlignment() == s2.getAlignment())) 
                            && (s1.getFillPattern() == s2.getFillPattern())) 
                            && (s1.getFillForegroundColor() == s2.getFillForegroundColor())) 
                            && (s1.getBorderBottom() == s2.getBorderBottom())) 
                            && (s1.getBottomBorderColor() == s2.getBottomBorderColor())) 
                            && (s1.getBorderTop() == s2.getBorderTop())) 
                            && (s1.getTopBorderColor() == s2.getTopBorderColor())) 
                            && (s1.getBorderLeft() == s2.getBorderLeft())) 
                            && (s1.getLeftBorderColor() == s2.getLeftBorderColor())) 
                            && (s1.getBorderRight() == s2.getBorderRight())) 
                            && (s1.getRightBorderColor() == s2.getRightBorderColor())) 
                            && (s1.getFontIndex() == s2.getFontIndex()));
        }
        
        /// <summary>
        /// Writes every property of s onto d and returns d. The font is resolved by s's font index
        /// in wbLocal, so that index must be valid in wbLocal.
        /// </summary>
        public static HSSFCellStyle copy(HSSFCellStyle s, HSSFCellStyle d, HSSFWorkbook wbLocal) {
            d.setDataFormat(s.getDataFormat());
            d.setWrapText(s.getWrapText());
            d.setAlignment(s.getAlignment());
            d.setFillPattern(s.getFillPattern());
            d.setFillForegroundColor(s.getFillForegroundColor());
            d.setBorderBottom(s.getBorderBottom());
            d.setBottomBorderColor(s.getBottomBorderColor());
            d.setBorderTop(s.getBorderTop());
            d.setTopBorderColor(s.getTopBorderColor());
            d.setBorderLeft(s.getBorderLeft());
            d.setLeftBorderColor(s.getLeftBorderColor());
            d.setBorderRight(s.getBorderRight());
            d.setRightBorderColor(s.getRightBorderColor());
            d.setFont(wbLocal.getFontAt(s.getFontIndex()));
            return d;
        }
        
        /// <summary>
        /// Parses text whose length equals the pattern's, 23 characters, by fixed offsets. Only the
        /// digit fields are parsed; the separator characters at offsets 4, 7, 10, 13, 16 and 19 are
        /// never checked. Any other length, or any field that int.Parse rejects, gives null.
        /// </summary>
        public static java.util.Date tryAsDate(string s) {
            if ((s.Length != "yyyy-MM-dd HH:mm:ss.SSS".Length)) {
                return null;
            }
            int Year;
            int Month;
            int Day;
            int Hour;
            int Min;
            int Sec;
            int Millis;
            try {
                Year = int.Parse(s.Substring(0, 4));
                Month = int.Parse(s.Substring(5, 2));
                Day = int.Parse(s.Substring(8, 2));
                Hour = int.Parse(s.Substring(11, 2));
                Min = int.Parse(s.Substring(14, 2));
                Sec = int.Parse(s.Substring(17, 2));
                // The milliseconds field runs from offset 20 to the end, which the length check
                // fixes at three characters.
                Millis = int.Parse(s.Substring(20));
            }
            catch (System.Exception) {
                return null;
            }
            // The calendar starts at the current time in the default time zone, and every field is
            // then overwritten. Java calendars are lenient by default, so an out-of-range value
            // such as month 13 rolls into the next year rather than failing.
            java.util.Calendar c = new java.util.GregorianCalendar();
            c.set(java.util.Calendar.YEAR, Year);
            // Java calendar months count from zero, so text month 01 becomes 0.
            c.set(java.util.Calendar.MONTH, (Month - 1));
            c.set(java.util.Calendar.DAY_OF_MONTH, Day);
            c.set(java.util.Calendar.HOUR_OF_DAY, Hour);
            c.set(java.util.Calendar.MINUTE, Min);
            c.set(java.util.Calendar.SECOND, Sec);
            c.set(java.util.Calendar.MILLISECOND, Millis);
            return c.getTime();
        }
        
        /// <summary>
        /// Returns the index of the first stored style that equalStyles finds equal to newStyle, or
        /// -1 if none is. The scan starts at index 1, so the entry at index 0 is never compared,
        /// and a list of one or no entries always gives -1.
        /// </summary>
        public static int tryGetExistingIndex(java.util.ArrayList styles, HSSFCellStyle newStyle) {
            int size = styles.size();
            int i = 1;
            while ((i < size)) {
                HSSFCellStyle existing = ((HSSFCellStyle)(styles.get(i)));
                Err.errN(existing);
                if (equalStyles(existing, newStyle)) {
                    return i;
                }
                i = (i + 1);
            }
            return -1;
        }
    }
}
