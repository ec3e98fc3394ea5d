/*
 * Converts report-schema (RS) base values back into file-format (FF) types, mirroring the other
 * direction with a map and a null-passing tryMap for most kinds. Unlike the reverse mapping, no
 * unknown-variant fallback exists here: any value matching none of the listed predicates throws
 * through Err.errM. Images are always written with explicit horizontal and vertical lengths, so an
 * image that was read with only percentage scales is written back with centimetre sizes.
 */
using FF = genrap.fileformat.types.@base;
using RS = genrap.reportschema.@base;
using ocean.common;
namespace genrap.fileformat.mapper.helpers {
    public class MapperBaseToFF {
        
        /// <summary>
        /// Null maps to null; anything else goes through map, which would otherwise fail on a null
        /// receiver.
        /// </summary>
        public static FF.Color tryMap(RS.Color pOrNull) {
            FF.Color t;
            if ((pOrNull == null)) {
                t = null;
            }
            else {
                t = MapperBaseToFF.map(pOrNull);
            }
            return t;
        }
        
        /// <summary>
        /// Only transparent and concrete colours are accepted; any other RS colour throws.
        /// </summary>
        public static FF.Color map(RS.Color col) {
            FF.Color t;
            if (col.isTransparent()) {
                t = FF.Color.createTransparent();
            }
            else {
                if (col.isColor()) {
                    t = FF.Color.createColor(col.asColor());
                }
                else {
                    throw Err.errM(col);
                }
            }
            return t;
        }
        
        public static FF.Length tryMap(RS.Length pOrNull) {
            FF.Length t;
            if ((pOrNull == null)) {
                t = null;
            }
            else {
                t = MapperBaseToFF.map(pOrNull);
            }
            return t;
        }
        
        /// <summary>
        /// Value and unit are copied unchanged; no unit conversion takes place.
        /// </summary>
        public static FF.Length map(RS.Length l) {
            return FF.Length.create(l.getValue(), l.getUnit());
        }
        
        public static FF.Strike tryMap(RS.Strike pOrNull) {
            FF.Strike t;
            if ((pOrNull == null)) {
                t = null;
            }
            else {
                t = MapperBaseToFF.map(pOrNull);
            }
            return t;
        }
        
        /// <summary>
        /// Strike must be none, single or double, otherwise Err.errM is thrown.
        /// </summary>
        public static FF.Strike map(RS.Strike s) {
            FF.Strike t;
            if (s.isNone()) {
                t = FF.Strike.createNone();
            }
            else {
                if (s.isSingle()) {
                    t = FF.Strike.createSingle();
                }
                else {
                    if (s.isDouble()) {
                        t = FF.Strike.createDouble();
                    }
                    else {
                        throw Err.errM(s);
                    }
                }
            }
            return t;
        }
        
        public static FF.Underline tryMap(RS.Underline pOrNull) {
            FF.Underline t;
            if ((pOrNull == null)) {
                t = null;
            }
            else {
                t = MapperBaseToFF.map(pOrNull);
            }
            return t;
        }
        
        /// <summary>
        /// Known underline kinds are tried in order none, single, double, strong, dotted, dashed;
        /// anything else throws.
        /// </summary>
        public static FF.Underline map(RS.Underline u) {
            FF.Underline t;
            if (u.isNone()) {
                t = FF.Underline.createNone();
            }
            else {
                if (u.isSingle()) {
                    t = FF.Underline.createSingle();
                }
                else {
                    if (u.isDouble()) {
                        t = FF.Underline.createDouble();
                    }
                    else {
                        if (u.isStrong()) {
                            t = FF.Underline.createStrong();
                        }
                        else {
                            if (u.isDotted()) {
                                t = FF.Underline.createDotted();
                            }
                            else {
                                if (u.isDashed()) {
                                    t = FF.Underline.createDashed();
                                }
                                else {
                                    throw Err.errM(u);
                                }
                            }
                        }
                    }
                }
            }
            return t;
        }
        
        public static FF.SubSup tryMap(RS.SubSup pOrNull) {
            FF.SubSup t;
            if ((pOrNull == null)) {
                t = null;
            }
            else {
                t = MapperBaseToFF.map(pOrNull);
            }
            return t;
        }
        
        /// <summary>
        /// Sub/superscript must be none, sub or sup; there is no fallback for other values.
        /// </summary>
        public static FF.SubSup map(RS.SubSup s) {
            FF.SubSup t;
            if (s.isNone()) {
                t = FF.SubSup.createNone();
            }
            else {
                if (s.isSub()) {
                    t = FF.SubSup.createSub();
                }
                else {
                    if (s.isSup()) {
                        t = FF.SubSup.createSup();
                    }
                    else {
                        throw Err.errM(s);
                    }
                }
            }
            return t;
        }
        
        public static FF.Shade tryMap(RS.Shade pOrNull) {
            FF.Shade t;
            if ((pOrNull == null)) {
                t = null;
            }
            else {
                t = MapperBaseToFF.map(pOrNull);
            }
            return t;
        }
        
        /// <summary>
        /// Shade accepts only none and some.
        /// </summary>
        public static FF.Shade map(RS.Shade s) {
            FF.Shade t;
            if (s.isNone()) {
                t = FF.Shade.createNone();
            }
            else {
                if (s.isSome()) {
                    t = FF.Shade.createSome();
                }
                else {
                    throw Err.errM(s);
                }
            }
            return t;
        }
        
        /// <summary>
        /// The third and fourth arguments are always null and the sizes are mapped with the
        /// non-null Length map, so both RS sizes must be set or a NullReferenceException results.
        /// </summary>
        public static FF.RSImage map(RS.RSImage i) {
            return FF.RSImage.create(i.getWidth(), i.getHeigth(), null, null, MapperBaseToFF.map(i.getHorizontalSize()), MapperBaseToFF.map(i.getVerticalSize()), i.getData());
        }
        
        /// <summary>
        /// Built from the LineStyle, Length and Color maps in this class; each part needs a value.
        /// </summary>
        public static FF.RSBorderLine map(RS.RSBorderLine l) {
            return FF.RSBorderLine.create(MapperBaseToFF.map(l.getLineStyle()), MapperBaseToFF.map(l.getThickness()), MapperBaseToFF.map(l.getColor()));
        }
        
        /// <summary>
        /// Public here, unlike its counterpart in the reverse mapper; a line style matching none of
        /// the five known kinds throws.
        /// </summary>
        public static FF.LineStyle map(RS.LineStyle l) {
            FF.LineStyle t;
            if (l.isNone()) {
                t = FF.LineStyle.createNone();
            }
            else {
                if (l.isSolid()) {
                    t = FF.LineStyle.createSolid();
                }
                else {
                    if (l.isDotted()) {
                        t = FF.LineStyle.createDotted();
                    }
                    else {
                        if (l.isDashed()) {
                            t = FF.LineStyle.createDashed();
                        }
                        else {
                            if (l.isDotdash()) {
                                t = FF.LineStyle.createDotdash();
                            }
                            else {
                                throw Err.errM(l);
                            }
                        }
                    }
                }
            }
            return t;
        }
    }
}
