/*
 * Converts file-format (FF) base values into their report-schema (RS) counterparts: colours,
 * lengths, strike, underline, sub/superscript, shade, images and border lines. Each kind has a map
 * that dereferences its argument, and most also have a tryMap wrapper that turns null into null
 * and otherwise calls map. Variant types are tested one predicate at a time in a fixed order. A
 * value flagged as an unknown variant becomes the RS "none" or transparent form, and a value
 * matching no predicate throws through Err.errM. Image and border-line mapping reuse the Length,
 * Color and LineStyle maps of this class.
 */
using FF = genrap.fileformat.types.@base;
using RS = genrap.reportschema.@base;
using ocean.common;
using schema.runtime.datatypes;
namespace genrap.fileformat.mapper.helpers {
    public class MapperBaseFromFF {
        
        /// <summary>
        /// Every tryMap overload in this class follows this shape, so callers can pass optional
        /// fields straight through without checking for null first.
        /// </summary>
        public static RS.Color tryMap(FF.Color pOrNull) {
            RS.Color t;
            if ((pOrNull == null)) {
                t = null;
            }
            else {
                t = MapperBaseFromFF.map(pOrNull);
            }
            return t;
        }
        
        /// <summary>
        /// col must not be null, since isTransparent is called on it unguarded; use tryMap for
        /// optional colours.
        /// </summary>
        public static RS.Color map(FF.Color col) {
            RS.Color t;
            if (col.isTransparent()) {
                t = RS.Color.createTransparent();
            }
            else {
                if (col.isColor()) {
                    t = RS.Color.createColor(col.asColor());
                }
                else {
                    // An FF colour flagged as an unknown variant becomes transparent instead of
                    // failing the whole mapping.
                    if (col.isUnknownVariant()) {
                        t = RS.Color.createTransparent();
                    }
                    else {
                        // Reached only when the colour answers false to all three checks.
                        throw Err.errM(col);
                    }
                }
            }
            return t;
        }
        
        public static RS.Length tryMap(FF.Length pOrNull) {
            RS.Length t;
            if ((pOrNull == null)) {
                t = null;
            }
            else {
                t = MapperBaseFromFF.map(pOrNull);
            }
            return t;
        }
        
        /// <summary>
        /// Value and unit are handed over unchanged, so no unit conversion happens here; for
        /// example, 2.5 with unit cm stays 2.5 cm.
        /// </summary>
        public static RS.Length map(FF.Length l) {
            return RS.Length.create(l.getValue(), l.getUnit());
        }
        
        public static RS.Strike tryMap(FF.Strike pOrNull) {
            RS.Strike t;
            if ((pOrNull == null)) {
                t = null;
            }
            else {
                t = MapperBaseFromFF.map(pOrNull);
            }
            return t;
        }

        /// <summary>
        /// Checks run none, single, double, then unknown; an unknown strike variant maps to none
        /// rather than throwing.
        /// </summary>
        public static RS.Strike map(FF.Strike s) {
            RS.Strike t;
            if (s.isNone()) {
                t = RS.Strike.createNone();
            }
            else {
                if (s.isSingle()) {
                    t = RS.Strike.createSingle();
                }
                else {
                    if (s.isDouble()) {
                        t = RS.Strike.createDouble();
                    }
                    else {
                        if (s.isUnknownVariant()) {
                            t = RS.Strike.createNone();
                        }
                        else {
                            throw Err.errM(s);
                        }
                    }
                }
            }
            return t;
        }
        
        public static RS.Underline tryMap(FF.Underline pOrNull) {
            RS.Underline t;
            if ((pOrNull == null)) {
                t = null;
            }
            else {
                t = MapperBaseFromFF.map(pOrNull);
            }
            return t;
        }
        
        /// <summary>
        /// Six known underline kinds are tried in order, and an unknown variant falls back to none,
        /// so unreadable styling is dropped rather than rejected.
        /// </summary>
        public static RS.Underline map(FF.Underline u) {
            RS.Underline t;
            if (u.isNone()) {
                t = RS.Underline.createNone();
            }
            else {
                if (u.isSingle()) {
                    t = RS.Underline.createSingle();
                }
                else {
                    if (u.isDouble()) {
                        t = RS.Underline.createDouble();
                    }
                    else {
                        if (u.isStrong()) {
                            t = RS.Underline.createStrong();
                        }
                        else {
                            if (u.isDotted()) {
                                t = RS.Underline.createDotted();
                            }
                            else {
                                if (u.isDashed()) {
                                    t = RS.Underline.createDashed();
                                }
                                else {
                                    if (u.isUnknownVariant()) {
                                        t = RS.Underline.createNone();
                                    }
                                    else {
                                        throw Err.errM(u);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return t;
        }
        
        public static RS.SubSup tryMap(FF.SubSup pOrNull) {
            RS.SubSup t;
            if ((pOrNull == null)) {
                t = null;
            }
            else {
                t = MapperBaseFromFF.map(pOrNull);
            }
            return t;
        }
        
        /// <summary>
        /// An unknown sub/superscript variant is mapped to none, so the text keeps its normal
        /// baseline.
        /// </summary>
        public static RS.SubSup map(FF.SubSup s) {
            RS.SubSup t;
            if (s.isNone()) {
                t = RS.SubSup.createNone();
            }
            else {
                if (s.isSub()) {
                    t = RS.SubSup.createSub();
                }
                else {
                    if (s.isSup()) {
                        t = RS.SubSup.createSup();
                    }
                    else {
                        if (s.isUnknownVariant()) {
                            t = RS.SubSup.createNone();
                        }
                        else {
                            throw Err.errM(s);
                        }
                    }
                }
            }
            return t;
        }
        
        public static RS.Shade tryMap(FF.Shade pOrNull) {
            RS.Shade t;
            if ((pOrNull == null)) {
                t = null;
            }
            else {
                t = MapperBaseFromFF.map(pOrNull);
            }
            return t;
        }
        
        /// <summary>
        /// Shade has only none and some; an unknown variant becomes none.
        /// </summary>
        public static RS.Shade map(FF.Shade s) {
            RS.Shade t;
            if (s.isNone()) {
                t = RS.Shade.createNone();
            }
            else {
                if (s.isSome()) {
                    t = RS.Shade.createSome();
                }
                else {
                    if (s.isUnknownVariant()) {
                        t = RS.Shade.createNone();
                    }
                    else {
                        throw Err.errM(s);
                    }
                }
            }
            return t;
        }
        
        /// <summary>
        /// The displayed size comes either from explicit FF lengths or, failing that, from the
        /// pixel dimensions converted to centimetres and scaled by integer percentages.
        /// </summary>
        public static RS.RSImage map(FF.RSImage i) {
            int width = i.getWidth();
            int heigth = i.getHeigth();
            SchemaBinary data = i.getData();
            FF.Length hsize = i.tryGetHorizontalSize();
            FF.Length vsize = i.tryGetVerticalSize();
            RS.RSImage ret;
            // Explicit sizes are used only as a pair; if just one of them is set, both are ignored
            // and the scaling branch runs.
            if (((hsize != null) 
                        && (vsize != null))) {
                ret = RS.RSImage.create(width, heigth, MapperBaseFromFF.map(hsize), MapperBaseFromFF.map(vsize), data);
            }
            else {
                java.lang.Integer hscale = i.tryGetHorizontalScale();
                java.lang.Integer vscale = i.tryGetVerticalScale();
                // 100 percent leaves the pixel-derived size unscaled when no scales are given.
                int h = 100;
                int v = 100;
                // As with sizes, scales are taken only when both are present; a single scale is
                // ignored and both stay at 100.
                if (((hscale != null) 
                            && (vscale != null))) {
                    h = hscale.intValue();
                    v = vscale.intValue();
                }
                double szCmH = RS.LengthHelper.calcCm(RS.LengthHelper.createPx(width));
                double szCmV = RS.LengthHelper.calcCm(RS.LengthHelper.createPx(heigth));
                // Multiplying before dividing keeps the percentage in double arithmetic; for
                // example, width 200 px with hscale 50 gives half the centimetre length of 200 px,
                // and a scale of 0 gives 0 cm.
                szCmH = (((szCmH * h) 
                            / 100));
                szCmV = (((szCmV * v) 
                            / 100));
                RS.Length l = RS.LengthHelper.createCm(szCmH);
                RS.Length vl = RS.LengthHelper.createCm(szCmV);
                ret = RS.RSImage.create(width, heigth, l, vl, data);
            }
            return ret;
        }
        
        /// <summary>
        /// Each part goes to the non-null map for its type, so the line style, thickness and colour
        /// all need a value.
        /// </summary>
        public static RS.RSBorderLine map(FF.RSBorderLine l) {
            return RS.RSBorderLine.create(MapperBaseFromFF.map(l.getLineStyle()), MapperBaseFromFF.map(l.getThickness()), MapperBaseFromFF.map(l.getColor()));
        }
        
        /// <summary>
        /// Private because only border-line mapping above needs it; an unknown line-style variant
        /// maps to none.
        /// </summary>
        private static RS.LineStyle map(FF.LineStyle l) {
            RS.LineStyle t;
            if (l.isNone()) {
                t = RS.LineStyle.createNone();
            }
            else {
                if (l.isSolid()) {
                    t = RS.LineStyle.createSolid();
                }
                else {
                    if (l.isDotted()) {
                        t = RS.LineStyle.createDotted();
                    }
                    else {
                        if (l.isDashed()) {
                            t = RS.LineStyle.createDashed();
                        }
                        else {
                            if (l.isDotdash()) {
                                t = RS.LineStyle.createDotdash();
                            }
                            else {
                                if (l.isUnknownVariant()) {
                                    t = RS.LineStyle.createNone();
                                }
                                else {
                                    throw Err.errM(l);
                                }
                            }
                        }
                    }
                }
            }
            return t;
        }
    }
}
