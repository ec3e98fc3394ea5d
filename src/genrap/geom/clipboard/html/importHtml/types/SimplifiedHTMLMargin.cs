/*
 * Holds four optional margin lengths (left, right, top, bottom), each a Length that may be null
 * when that side was not given. create builds a margin from all four, and each set method returns
 * a new margin with one side replaced. Equality compares the sides in the order left, right, top,
 * bottom, matching two nulls and otherwise using Length.eq. The hash is computed lazily and kept
 * in the only field that is not readonly.
 */
namespace genrap.geom.clipboard.html.importHtml.types
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SimplifiedHTMLMargin : ImmObject
    {
        /// <summary>
        /// Seeds the hash mix and replaces a mix that comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1358628529;
        /// <summary>
        /// Cached hash, where 0 means not yet computed. GetHashCode never stores 0 here.
        /// </summary>
        private int hash;
        /// <summary>
        /// Any of the four sides may be null. No side falls back to another, and no default is
        /// substituted.
        /// </summary>
        private readonly genrap.reportschema.@base.Length left;
        private readonly genrap.reportschema.@base.Length right;
        private readonly genrap.reportschema.@base.Length top;
        private readonly genrap.reportschema.@base.Length bottom;

        private SimplifiedHTMLMargin(
            genrap.reportschema.@base.Length left,
            genrap.reportschema.@base.Length right,
            genrap.reportschema.@base.Length top,
            genrap.reportschema.@base.Length bottom) : base()
        {
            this.hash = 0;
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        /// <summary>
        /// Performs no checks, so every side may be null. For example, create(l, null, null, null)
        /// sets only the left margin.
        /// </summary>
        public static SimplifiedHTMLMargin create(
            genrap.reportschema.@base.Length leftOrNull,
            genrap.reportschema.@base.Length rightOrNull,
            genrap.reportschema.@base.Length topOrNull,
            genrap.reportschema.@base.Length bottomOrNull)
        {
            return new SimplifiedHTMLMargin(leftOrNull, rightOrNull, topOrNull, bottomOrNull);
        }

        /// <summary>
        /// Returns null for an unset left margin. The other tryGet methods behave the same for
        /// their sides.
        /// </summary>
        public virtual genrap.reportschema.@base.Length tryGetLeft()
        {
            return this.left;
        }

        public virtual genrap.reportschema.@base.Length tryGetRight()
        {
            return this.right;
        }

        public virtual genrap.reportschema.@base.Length tryGetTop()
        {
            return this.top;
        }

        public virtual genrap.reportschema.@base.Length tryGetBottom()
        {
            return this.bottom;
        }

        /// <summary>
        /// Returns a new margin that differs only in the left side. The new object has its own
        /// uncomputed hash.
        /// </summary>
        public virtual SimplifiedHTMLMargin setLeft(genrap.reportschema.@base.Length leftOrNull)
        {
            return new SimplifiedHTMLMargin(leftOrNull, this.right, this.top, this.bottom);
        }

        public virtual SimplifiedHTMLMargin setRight(genrap.reportschema.@base.Length rightOrNull)
        {
            return new SimplifiedHTMLMargin(this.left, rightOrNull, this.top, this.bottom);
        }

        public virtual SimplifiedHTMLMargin setTop(genrap.reportschema.@base.Length topOrNull)
        {
            return new SimplifiedHTMLMargin(this.left, this.right, topOrNull, this.bottom);
        }

        public virtual SimplifiedHTMLMargin setBottom(genrap.reportschema.@base.Length bottomOrNull)
        {
            return new SimplifiedHTMLMargin(this.left, this.right, this.top, bottomOrNull);
        }

        /// <summary>
        /// True only for a SimplifiedHTMLMargin that matches under eq. A null or an object of
        /// another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            int num;
            if ((obj is SimplifiedHTMLMargin) && this.eq((SimplifiedHTMLMargin)obj))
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
        /// A null argument is unequal, and the same reference is equal at once. Otherwise all four
        /// sides must match.
        /// </summary>
        public virtual bool eq(SimplifiedHTMLMargin obj)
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
            // Stops at the first side that differs, in the order left, right, top, bottom.
            if ((((!SimplifiedHTMLMargin.eqLeft(this, obj) || !SimplifiedHTMLMargin.eqRight(this, obj)) ||
                  !SimplifiedHTMLMargin.eqTop(this, obj)) || !SimplifiedHTMLMargin.eqBottom(this, obj)))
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
        /// Both null counts as equal and exactly one null as unequal. Two set values go to
        /// Length.eq. For example, left 5pt on one side and null on the other gives false.
        /// </summary>
        private static bool eqLeft(SimplifiedHTMLMargin o1, SimplifiedHTMLMargin o2)
        {
            genrap.reportschema.@base.Length tryGetLeft = o1.tryGetLeft();
            genrap.reportschema.@base.Length length2 = o2.tryGetLeft();
            int num;
            if (tryGetLeft == null)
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
            else if ((length2 == null) || !tryGetLeft.eq(length2))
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
        /// Same null rule as eqLeft, applied to the right side.
        /// </summary>
        private static bool eqRight(SimplifiedHTMLMargin o1, SimplifiedHTMLMargin o2)
        {
            genrap.reportschema.@base.Length tryGetRight = o1.tryGetRight();
            genrap.reportschema.@base.Length length2 = o2.tryGetRight();
            int num;
            if (tryGetRight == null)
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
            else if ((length2 == null) || !tryGetRight.eq(length2))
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
        /// Same null rule, applied to the top side.
        /// </summary>
        private static bool eqTop(SimplifiedHTMLMargin o1, SimplifiedHTMLMargin o2)
        {
            genrap.reportschema.@base.Length tryGetTop = o1.tryGetTop();
            genrap.reportschema.@base.Length length2 = o2.tryGetTop();
            int num;
            if (tryGetTop == null)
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
            else if ((length2 == null) || !tryGetTop.eq(length2))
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
        /// Same null rule, applied to the bottom side.
        /// </summary>
        private static bool eqBottom(SimplifiedHTMLMargin o1, SimplifiedHTMLMargin o2)
        {
            genrap.reportschema.@base.Length tryGetBottom = o1.tryGetBottom();
            genrap.reportschema.@base.Length length2 = o2.tryGetBottom();
            int num;
            if (tryGetBottom == null)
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
            else if ((length2 == null) || !tryGetBottom.eq(length2))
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
        /// Builds the form {left=L, right=R, top=T, bottom=B}, with each side rendered by
        /// StringBuffer.append.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("left=");
            buffer.append(this.tryGetLeft());
            buffer.append(", ");
            buffer.append("right=");
            buffer.append(this.tryGetRight());
            buffer.append(", ");
            buffer.append("top=");
            buffer.append(this.tryGetTop());
            buffer.append(", ");
            buffer.append("bottom=");
            buffer.append(this.tryGetBottom());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Computes the hash once, then serves it from the cache.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = TYPE_HASH;
                // Each side is XORed in as its hash plus a constant specific to that side, and a
                // null side contributes the bare constant. This way, the same Length placed on a
                // different side changes the result.
                num ^= (this.left != null)
                    ? (this.left.GetHashCode() + -605881001)
                    : -605881001;
                num ^= (this.right != null)
                    ? (this.right.GetHashCode() + -1596780852)
                    : -1596780852;
                num ^= (this.top != null)
                    ? (this.top.GetHashCode() + 1227389445)
                    : 1227389445;
                num ^= (this.bottom != null)
                    ? (this.bottom.GetHashCode() + 1587274619)
                    : 1587274619;
                // A zero mix becomes TYPE_HASH so the cache never holds 0 after a computation.
                this.hash = (num != 0) ? num : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone before the base shallow copy. The attribute declares
        /// CloneNotSupportedException, and the copy shares the side references and the cached hash.
        /// </summary>
        [JavaFlags(0x408005), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
