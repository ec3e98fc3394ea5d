/*
 * Immutable line record holding two long values, height and baseline, plus a non-null PosTokens
 * list. Only tokens is checked: create and setTokens refuse a null list. Height and baseline take
 * any long, since nothing relates one to the other; a baseline larger than height is also
 * accepted. Each set method returns a new PosTokenLine that shares the untouched values. Equality
 * compares height, baseline and then the token lists through PosTokens.eq.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.geom.geom_doc
{
    public class PosTokenLine : ImmObject /* schema.runtime.datatypes.ImmObject */
    {
        private const int TYPE_HASH = 864573881;

        //--
        private int hash;

        private readonly long height;

        private readonly long baseline;

        private readonly PosTokens tokens;

        /// <summary>
        /// The constructor is private and runs no checks. Its callers are create and the three
        /// setters, all of which keep tokens non-null.
        /// </summary>
        private PosTokenLine(long height, long baseline, PosTokens tokens)
        {
            this.hash = 0;
            this.height = height;
            this.baseline = baseline;
            this.tokens = tokens;
        }

        /// <summary>
        /// An empty list such as PosTokens.EMPTY passes, because only null is refused.
        /// </summary>
        public static PosTokenLine create(long height, long baseline, PosTokens tokens)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure((tokens != null ? 1 : 0) != 0);
            return new PosTokenLine(height, baseline, tokens);
        }

        public virtual long getHeight()
        {
            return this.height;
        }

        public virtual long getBaseline()
        {
            return this.baseline;
        }

        public virtual PosTokens getTokens()
        {
            return this.tokens;
        }

        /// <summary>
        /// For example, line.setHeight(30).setBaseline(24) gives a new line with height 30,
        /// baseline 24 and the same PosTokens object, while line itself is unchanged.
        /// </summary>
        public virtual PosTokenLine setHeight(long height)
        {
            SchemaException.ensure(true);
            return new PosTokenLine(height, this.baseline, this.tokens);
        }

        public virtual PosTokenLine setBaseline(long baseline)
        {
            SchemaException.ensure(true);
            return new PosTokenLine(this.height, baseline, this.tokens);
        }

        public virtual PosTokenLine setTokens(PosTokens tokens)
        {
            SchemaException.ensure((tokens != null ? 1 : 0) != 0);
            return new PosTokenLine(this.height, this.baseline, tokens);
        }

        public override Boolean Equals(object obj)
        {
            return obj is PosTokenLine && this.eq((PosTokenLine)obj);
        }

        public virtual bool eq(PosTokenLine obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Short-circuits in order: the list comparison, which walks elements, runs only after
            // both longs match.
            return eqHeight(this, obj) && eqBaseline(this, obj) && eqTokens(this, obj);
        }

        private static bool eqHeight(PosTokenLine o1, PosTokenLine o2)
        {
            long height1 = o1.getHeight();
            long height2 = o2.getHeight();
            return (height1 == height2 ? 1 : 0) != 0;
        }

        private static bool eqBaseline(PosTokenLine o1, PosTokenLine o2)
        {
            long baseline1 = o1.getBaseline();
            long baseline2 = o2.getBaseline();
            return (baseline1 == baseline2 ? 1 : 0) != 0;
        }

        private static bool eqTokens(PosTokenLine o1, PosTokenLine o2)
        {
            PosTokens tokens1 = o1.getTokens();
            PosTokens tokens2 = o2.getTokens();
            // Two nulls count as equal, one null as unequal, and otherwise PosTokens.eq decides,
            // which defers to the wrapped arrays' Equals.
            return tokens1 != null ? tokens2 != null && tokens1.eq(tokens2) : tokens2 == null;
        }

        /// <summary>
        /// Nests the list's bracketed output inside braces, for example {height=30, baseline=24,
        /// tokens=[{x=3, token=...}]}. An empty list prints tokens=[].
        /// </summary>
        public override String ToString()
        {
            global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer();
            sb.append("{");
            sb.append("height=");
            sb.append(this.getHeight());
            sb.append(", ");
            sb.append("baseline=");
            sb.append(this.getBaseline());
            sb.append(", ");
            sb.append("tokens=");
            sb.append(this.getTokens());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Shallow copy: the clone refers to the same PosTokens list as the original.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
