/*
 * Holds four RSBorderLine values named left, right, top and bottom as an immutable value.
 * Instances come only from create, which rejects a null side. Each setter builds a fresh object
 * with one side replaced, so a value never changes after construction. Equality compares the sides
 * pairwise through their eq methods. The hash is combined from the four sides on first use and
 * then cached in a field.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
    using RSBorderLine = genrap.reportschema.@base.RSBorderLine;

    public class RSParBorder : ImmObject
    {
        /// <summary>
        /// Seed for the hash, and also the fallback value stored when the combined hash comes out
        /// as 0.
        /// </summary>
        private const int TYPE_HASH = -1673698580;
        /// <summary>
        /// Cached hash, where 0 means not yet computed. GetHashCode never stores 0, so after the
        /// first call the stored value is reused.
        /// </summary>
        private int hash = 0;

        private readonly RSBorderLine left;
        private readonly RSBorderLine right;
        private readonly RSBorderLine top;
        private readonly RSBorderLine bottom;

        /// <summary>
        /// Private, so every instance has passed the null checks in create or in a setter.
        /// </summary>
        private RSParBorder(RSBorderLine left, RSBorderLine right, RSBorderLine top, RSBorderLine bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        /// <summary>
        /// Fails through SchemaException.ensure when any side is null, so all four fields are
        /// non-null in every instance.
        /// </summary>
        public static RSParBorder create(RSBorderLine left, RSBorderLine right, RSBorderLine top, RSBorderLine bottom)
        {
            SchemaException.ensure(left != null);
            SchemaException.ensure(right != null);
            SchemaException.ensure(top != null);
            SchemaException.ensure(bottom != null);
            return new RSParBorder(left, right, top, bottom);
        }

        public virtual RSBorderLine getLeft()
        {
            return left;
        }

        public virtual RSBorderLine getRight()
        {
            return right;
        }

        public virtual RSBorderLine getTop()
        {
            return top;
        }

        public virtual RSBorderLine getBottom()
        {
            return bottom;
        }

        /// <summary>
        /// Returns a copy with only the left side replaced and leaves the receiver untouched;
        /// setRight, setTop and setBottom follow the same pattern.
        /// </summary>
        public virtual RSParBorder setLeft(RSBorderLine left)
        {
            SchemaException.ensure(left != null);
            return new RSParBorder(left, right, top, bottom);
        }

        public virtual RSParBorder setRight(RSBorderLine right)
        {
            SchemaException.ensure(right != null);
            return new RSParBorder(left, right, top, bottom);
        }

        public virtual RSParBorder setTop(RSBorderLine top)
        {
            SchemaException.ensure(top != null);
            return new RSParBorder(left, right, top, bottom);
        }

        public virtual RSParBorder setBottom(RSBorderLine bottom)
        {
            SchemaException.ensure(bottom != null);
            return new RSParBorder(left, right, top, bottom);
        }

        public override bool Equals(object obj)
        {
            return obj is RSParBorder && eq((RSParBorder) obj);
        }

        /// <summary>
        /// Returns true at once on reference identity. Otherwise it requires all four sides to be
        /// equal, checked in the order left, right, top, bottom, and stops at the first mismatch.
        /// </summary>
        public virtual bool eq(RSParBorder obj)
        {
            if (obj == null) return false;
            if (this == (object) obj) return true;
            return eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj);
        }

        /// <summary>
        /// Two absent values count as equal and one absent value as unequal; otherwise the
        /// comparison goes to RSBorderLine.eq.
        /// </summary>
        private static bool eqLeft(RSParBorder o1, RSParBorder o2)
        {
            RSBorderLine a = o1.getLeft();
            RSBorderLine b = o2.getLeft();
            return a == null ? b == null : b != null && a.eq(b);
        }

        private static bool eqRight(RSParBorder o1, RSParBorder o2)
        {
            RSBorderLine a = o1.getRight();
            RSBorderLine b = o2.getRight();
            return a == null ? b == null : b != null && a.eq(b);
        }

        private static bool eqTop(RSParBorder o1, RSParBorder o2)
        {
            RSBorderLine a = o1.getTop();
            RSBorderLine b = o2.getTop();
            return a == null ? b == null : b != null && a.eq(b);
        }

        private static bool eqBottom(RSParBorder o1, RSParBorder o2)
        {
            RSBorderLine a = o1.getBottom();
            RSBorderLine b = o2.getBottom();
            return a == null ? b == null : b != null && a.eq(b);
        }

        /// <summary>
        /// Produces text like {left=..., right=..., top=..., bottom=...}, using each side's own
        /// ToString and writing null for a missing side.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("left=");
            sb.Append((object) getLeft() ?? "null");
            sb.Append(", ");
            sb.Append("right=");
            sb.Append((object) getRight() ?? "null");
            sb.Append(", ");
            sb.Append("top=");
            sb.Append((object) getTop() ?? "null");
            sb.Append(", ");
            sb.Append("bottom=");
            sb.Append((object) getBottom() ?? "null");
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// XORs the seed with each side's hash plus a constant of its own, so moving the same line
        /// to another side usually changes the result. If the total comes out 0, the seed is stored
        /// instead, which keeps 0 free as the not-computed marker.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= left.GetHashCode() + -605881001;
                h ^= right.GetHashCode() + -1596780852;
                h ^= top.GetHashCode() + 1227389445;
                h ^= bottom.GetHashCode() + 1587274619;
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
