/*
 * Represents one drawing command as an immutable tagged union: an integer tag picks which of four
 * payload kinds the single value field holds (0 background rectangle, 1 text, 2 line, 3 image).
 * The create* factories wrap a payload that already exists, while the mk* factories first build
 * the payload from its fields and then wrap it. Callers test the kind with an is* method before
 * calling the matching as* accessor, which fails on a mismatch instead of returning a wrong cast.
 * Equality, ToString and the cached hash all dispatch on the tag and defer to the payload.
 */
using System;
namespace seeshell {
    namespace types {
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
        public class SSDrawCmd : schema.runtime.datatypes.ImmObject {
            /// <summary>
            /// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
            /// </summary>
            int hash;
            const int TYPE_HASH = -1787836714;
            /// <summary>
            /// Only the factories below set this tag, and they pass 0 to 3 only.
            /// </summary>
            readonly int variant;
            readonly Object value;
            /// <summary>
            /// Private, so every instance comes through a factory that pairs the tag with a payload
            /// of the matching type; a null payload fails the ensure check.
            /// </summary>
            SSDrawCmd(int variant, Object value) {
                hash = 0;
                schema.runtime.err.SchemaException.ensure(value != null);
                this.variant = variant;
                this.value = value;
            }
            public static SSDrawCmd createBgRect(DrawBgRect value) {
                return new SSDrawCmd(0, value);
            }
            public static SSDrawCmd createText(DrawText value) {
                return new SSDrawCmd(1, value);
            }
            public static SSDrawCmd createLine(DrawLine value) {
                return new SSDrawCmd(2, value);
            }
            public static SSDrawCmd createImage(DrawImage value) {
                return new SSDrawCmd(3, value);
            }
            /// <summary>
            /// DrawBgRect.create runs first, and only its result is wrapped as a command.
            /// </summary>
            public static SSDrawCmd mkBgRect(Rect rect, DrawColor bgColor) {
                return createBgRect(DrawBgRect.create(rect, bgColor));
            }
            public static SSDrawCmd mkText(int x, int y, String text, SSFont font, Boolean letterwise) {
                return createText(DrawText.create(x, y, text, font, letterwise));
            }
            public static SSDrawCmd mkLine(int x1, int y1, int x2, int y2, LineStyle lineStyle, int thickness, DrawColor color) {
                return createLine(DrawLine.create(x1, y1, x2, y2, lineStyle, thickness, color));
            }
            public static SSDrawCmd mkImage(int x, int y, int visualHeight, int visualWidth, Image image) {
                return createImage(DrawImage.create(x, y, visualHeight, visualWidth, image));
            }
            public virtual Boolean isBgRect() {
                return variant == 0;
            }
            /// <summary>
            /// Throws through ensure when the command holds another kind, so call isBgRect first;
            /// after that the cast cannot fail.
            /// </summary>
            public virtual DrawBgRect asBgRect() {
                schema.runtime.err.SchemaException.ensure(isBgRect());
                return (DrawBgRect)value;
            }
            public virtual Boolean isText() {
                return variant == 1;
            }
            public virtual DrawText asText() {
                schema.runtime.err.SchemaException.ensure(isText());
                return (DrawText)value;
            }
            public virtual Boolean isLine() {
                return variant == 2;
            }
            public virtual DrawLine asLine() {
                schema.runtime.err.SchemaException.ensure(isLine());
                return (DrawLine)value;
            }
            public virtual Boolean isImage() {
                return variant == 3;
            }
            public virtual DrawImage asImage() {
                schema.runtime.err.SchemaException.ensure(isImage());
                return (DrawImage)value;
            }
            /// <summary>
            /// Returns for each of the four tags and throws an error built from this command for
            /// any other tag.
            /// </summary>
            public virtual void match() {
                if (isBgRect() || isText() || isLine() || isImage()) {
                    return;
                }
                throw ocean.common.Err.errM(this);
            }
            /// <summary>
            /// Like match, but also reads the payload through its accessor, so both the tag check
            /// and the cast run.
            /// </summary>
            public virtual void matchUnpack() {
                if (isBgRect()) {
                    asBgRect();
                } else if (isText()) {
                    asText();
                } else if (isLine()) {
                    asLine();
                } else if (isImage()) {
                    asImage();
                } else {
                    throw ocean.common.Err.errM(this);
                }
            }
            /// <summary>
            /// Prints the kind name around the payload's own string, for example text(...) for a
            /// text command.
            /// </summary>
            public override String ToString() {
                if (isBgRect()) {
                    return "bgRect(" + asBgRect() + ")";
                }
                if (isText()) {
                    return "text(" + asText() + ")";
                }
                if (isLine()) {
                    return "line(" + asLine() + ")";
                }
                if (isImage()) {
                    return "image(" + asImage() + ")";
                }
                throw schema.runtime.err.SchemaException.err();
            }
            /// <summary>
            /// Two commands are equal when their tags match and the payloads are equal by the
            /// payload's Equals; the same reference returns true at once.
            /// </summary>
            public virtual Boolean eq(SSDrawCmd obj) {
                if (obj == null) {
                    return false;
                }
                if ((Object)this == (Object)obj) {
                    return true;
                }
                if (variant != obj.variant) {
                    return false;
                }
                if (value == null) {
                    return obj.value == null;
                }
                return obj.value != null && value.Equals(obj.value);
            }
            /// <summary>
            /// Null and objects of any other type compare unequal.
            /// </summary>
            public override Boolean Equals(Object obj) {
                return obj is SSDrawCmd && eq((SSDrawCmd)obj);
            }
            /// <summary>
            /// Mixes a tag term with the payload hash. For example, tag 3 gives 3*(3-79)+1601 =
            /// 1373, which is then XORed with the image payload's hash. A result of 0 is replaced
            /// by TYPE_HASH so that it is not taken for the not-yet-computed marker.
            /// </summary>
            public override int GetHashCode() {
                if (hash == 0) {
                    int h = variant * (variant - 79) + 1601;
                    if (value != null) {
                        h ^= value is String
                            ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value)
                            : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                    } else {
                        h ^= TYPE_HASH;
                    }
                    hash = h != 0 ? h : TYPE_HASH;
                }
                return hash;
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        }
    }
}
