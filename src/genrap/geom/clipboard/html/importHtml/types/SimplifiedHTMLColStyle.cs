/*
 * Holds up to four optional column style properties for the simplified HTML model: a width Length,
 * a direction, a vertical alignment and a horizontal alignment. Instances come from create or from
 * the set methods, and each set method returns a new object with one property swapped. Equality
 * checks the four properties in turn, treating two nulls as equal and otherwise using each
 * property type's own eq method. The hash is computed on first request and cached in the hash
 * field, which is the only field that is not readonly.
 */
namespace genrap.geom.clipboard.html.importHtml.types
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SimplifiedHTMLColStyle : ImmObject
    {
        /// <summary>
        /// Seeds the hash mix. It is also stored in place of a mix that comes out as zero, so a
        /// cached zero can keep meaning "not computed yet".
        /// </summary>
        private const int TYPE_HASH = -926029740;
        /// <summary>
        /// Cached hash, where 0 means not yet computed. GetHashCode never stores 0 here.
        /// </summary>
        private int hash;
        /// <summary>
        /// Each of the four properties may be null, meaning the property was not given. Nothing in
        /// this class substitutes a default.
        /// </summary>
        private readonly genrap.reportschema.@base.Length width;
        private readonly genrap.reportschema.document.RSDirection direction;
        private readonly genrap.reportschema.document.RSVAlign vAlign;
        private readonly genrap.reportschema.document.RSHAlign hAlign;

        private SimplifiedHTMLColStyle(
            genrap.reportschema.@base.Length width,
            genrap.reportschema.document.RSDirection direction,
            genrap.reportschema.document.RSVAlign vAlign,
            genrap.reportschema.document.RSHAlign hAlign)
            : base()
        {
            this.hash = 0;
            this.width = width;
            this.direction = direction;
            this.vAlign = vAlign;
            this.hAlign = hAlign;
        }

        /// <summary>
        /// Accepts null for any argument and does no validation, so create(null, null, null, null)
        /// yields a style with every property absent.
        /// </summary>
        public static SimplifiedHTMLColStyle create(
            genrap.reportschema.@base.Length widthOrNull, 
            genrap.reportschema.document.RSDirection directionOrNull, 
            genrap.reportschema.document.RSVAlign vAlignOrNull, 
            genrap.reportschema.document.RSHAlign hAlignOrNull)
        {
            return new SimplifiedHTMLColStyle(widthOrNull, directionOrNull, vAlignOrNull, hAlignOrNull);
        }

        /// <summary>
        /// Returns null when no width was set, so callers must check before use.
        /// </summary>
        public virtual genrap.reportschema.@base.Length tryGetWidth()
        {
            return this.width;
        }

        public virtual genrap.reportschema.document.RSDirection tryGetDirection()
        {
            return this.direction;
        }

        public virtual genrap.reportschema.document.RSVAlign tryGetVAlign()
        {
            return this.vAlign;
        }

        public virtual genrap.reportschema.document.RSHAlign tryGetHAlign()
        {
            return this.hAlign;
        }

        /// <summary>
        /// Returns a new style with only the width replaced. The new object starts with hash 0 and
        /// computes its own hash.
        /// </summary>
        public virtual SimplifiedHTMLColStyle setWidth(genrap.reportschema.@base.Length widthOrNull)
        {
            return new SimplifiedHTMLColStyle(widthOrNull, this.direction, this.vAlign, this.hAlign);
        }

        public virtual SimplifiedHTMLColStyle setDirection(
            genrap.reportschema.document.RSDirection directionOrNull)
        {
            return new SimplifiedHTMLColStyle(this.width, directionOrNull, this.vAlign, this.hAlign);
        }

        public virtual SimplifiedHTMLColStyle setVAlign(genrap.reportschema.document.RSVAlign vAlignOrNull)
        {
            return new SimplifiedHTMLColStyle(this.width, this.direction, vAlignOrNull, this.hAlign);
        }

        public virtual SimplifiedHTMLColStyle setHAlign(genrap.reportschema.document.RSHAlign hAlignOrNull)
        {
            return new SimplifiedHTMLColStyle(this.width, this.direction, this.vAlign, hAlignOrNull);
        }

        /// <summary>
        /// True only for another SimplifiedHTMLColStyle that matches under eq. A null or an object
        /// of another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            int num;
            if ((obj is SimplifiedHTMLColStyle) && this.eq((SimplifiedHTMLColStyle)obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return num != 0;
        }

        /// <summary>
        /// A null argument is unequal, and the same reference is equal without any field
        /// comparison. Otherwise all four property comparisons must succeed.
        /// </summary>
        public virtual bool eq(SimplifiedHTMLColStyle obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            int num;
            // Stops at the first differing property, checking in the order width, direction,
            // vAlign, hAlign.
            if ((!SimplifiedHTMLColStyle.eqWidth(this, obj) || !SimplifiedHTMLColStyle.eqDirection(this, obj)) || (!SimplifiedHTMLColStyle.eqVAlign(this, obj) || !SimplifiedHTMLColStyle.eqHAlign(this, obj)))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// Two nulls are equal and a null against a set width is unequal. Two set widths are
        /// compared with Length.eq. For example, style A with no width against style B with a width
        /// gives false before the values are looked at.
        /// </summary>
        private static bool eqWidth(SimplifiedHTMLColStyle o1, SimplifiedHTMLColStyle o2)
        {
            genrap.reportschema.@base.Length tryGetWidth = o1.tryGetWidth();
            genrap.reportschema.@base.Length length2 = o2.tryGetWidth();
            int num;
            if (tryGetWidth == null)
            {
                if (length2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((length2 == null) || !tryGetWidth.eq(length2))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// Same null rule as eqWidth, with RSDirection.eq deciding when both sides are set.
        /// </summary>
        private static bool eqDirection(SimplifiedHTMLColStyle o1, SimplifiedHTMLColStyle o2)
        {
            genrap.reportschema.document.RSDirection tryGetDirection = o1.tryGetDirection();
            genrap.reportschema.document.RSDirection direction2 = o2.tryGetDirection();
            int num;
            if (tryGetDirection == null)
            {
                if (direction2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((direction2 == null) || !tryGetDirection.eq(direction2))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// Same null rule, comparing set values with RSVAlign.eq.
        /// </summary>
        private static bool eqVAlign(SimplifiedHTMLColStyle o1, SimplifiedHTMLColStyle o2)
        {
            genrap.reportschema.document.RSVAlign tryGetVAlign = o1.tryGetVAlign();
            genrap.reportschema.document.RSVAlign vAlign2 = o2.tryGetVAlign();
            int num;
            if (tryGetVAlign == null)
            {
                if (vAlign2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((vAlign2 == null) || !tryGetVAlign.eq(vAlign2))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// Same null rule, comparing set values with RSHAlign.eq.
        /// </summary>
        private static bool eqHAlign(SimplifiedHTMLColStyle o1, SimplifiedHTMLColStyle o2)
        {
            genrap.reportschema.document.RSHAlign tryGetHAlign = o1.tryGetHAlign();
            genrap.reportschema.document.RSHAlign hAlign2 = o2.tryGetHAlign();
            int num;
            if (tryGetHAlign == null)
            {
                if (hAlign2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((hAlign2 == null) || !tryGetHAlign.eq(hAlign2))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// Builds the form {width=W, direction=D, vAlign=V, hAlign=H}, with each value rendered by
        /// StringBuffer.append.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("width=");
            buffer.append(this.tryGetWidth());
            buffer.append(", ");
            buffer.append("direction=");
            buffer.append(this.tryGetDirection());
            buffer.append(", ");
            buffer.append("vAlign=");
            buffer.append(this.tryGetVAlign());
            buffer.append(", ");
            buffer.append("hAlign=");
            buffer.append(this.tryGetHAlign());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Computes the hash once and then returns the cached value on later calls.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = TYPE_HASH;
                // Each property is XORed in as its own hash plus a constant specific to that
                // property. A null property contributes only that constant.
                num ^= (this.width != null)
                    ? (this.width.GetHashCode() + -1592165770)
                    : -1592165770;
                num ^= (this.direction != null)
                    ? (this.direction.GetHashCode() + -198869969)
                    : -198869969;
                num ^= (this.vAlign != null)
                    ? (this.vAlign.GetHashCode() + 2117126527)
                    : 2117126527;
                num ^= (this.hAlign != null)
                    ? (this.hAlign.GetHashCode() + 1716318413)
                    : 1716318413;
                // A mix of exactly zero is replaced by TYPE_HASH, keeping the cache nonzero so the
                // hash is not recomputed on every call.
                this.hash = (num != 0) ? num : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this before returning the shallow copy from the base
        /// MemberwiseClone. The attribute declares CloneNotSupportedException. The copy keeps the
        /// same property references and the cached hash.
        /// </summary>
        [JavaFlags(0x408005), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
