/*
 * Pairs a ColorChooserState with an SSDrawCmds value as one immutable record. Outside the class,
 * instances come from create, which requires both parts to be non-null. setState and setDrawCmds
 * return a new record with one part replaced and the other part's reference reused. Equality
 * compares both parts through their own eq methods, and the hash is computed once and kept in the
 * hash field.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.compLib.types
{
    public class ColorChooserInitialState : ImmObject
    {
        const int TYPE_HASH = -1801565115;
        /// <summary>
        /// Cached hash; zero means not yet computed, and GetHashCode never stores zero, so the
        /// cache is filled at most once per instance.
        /// </summary>
        int hash;
        readonly ColorChooserState state;
        readonly SSDrawCmds drawCmds;
        /// <summary>
        /// Private, so every instance comes through create or a setter and therefore holds non-null
        /// parts; the hash starts empty.
        /// </summary>
        ColorChooserInitialState(ColorChooserState state, SSDrawCmds drawCmds)
        {
            hash = 0;
            this.state = state;
            this.drawCmds = drawCmds;
        }
        public static ColorChooserInitialState create(ColorChooserState state, SSDrawCmds drawCmds)
        {
            SchemaException.ensure(state != null);
            SchemaException.ensure(drawCmds != null);
            return new ColorChooserInitialState(state, drawCmds);
        }
        public ColorChooserState getState() { return state; }
        public SSDrawCmds getDrawCmds() { return drawCmds; }
        public ColorChooserInitialState setState(ColorChooserState state)
        {
            SchemaException.ensure(state != null);
            return new ColorChooserInitialState(state, this.drawCmds);
        }
        public ColorChooserInitialState setDrawCmds(SSDrawCmds drawCmds)
        {
            SchemaException.ensure(drawCmds != null);
            return new ColorChooserInitialState(this.state, drawCmds);
        }
        public override bool Equals(Object obj) { return obj is ColorChooserInitialState && eq((ColorChooserInitialState)obj); }
        /// <summary>
        /// The reference check settles an instance compared with itself at once; otherwise state is
        /// compared first, and drawCmds only when the states agree.
        /// </summary>
        public bool eq(ColorChooserInitialState obj)
        {
			if (obj == null) return false;
			if (this == obj) return true;
            return eqState(this, obj) && eqDrawCmds(this, obj);
        }
        /// <summary>
        /// Treats two nulls as equal and a single null as unequal before calling eq; since create
        /// and the setters reject null, the eq branch is the one taken in practice.
        /// </summary>
        static bool eqState(ColorChooserInitialState o1, ColorChooserInitialState o2)
        {
            ColorChooserState v1 = o1.getState();
            ColorChooserState v2 = o2.getState();
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
        }
        static bool eqDrawCmds(ColorChooserInitialState o1, ColorChooserInitialState o2)
        {
            SSDrawCmds v1 = o1.getDrawCmds();
            SSDrawCmds v2 = o2.getDrawCmds();
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
        }
        public override String ToString()
        {
            StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("state=");
            buf.Append(getState());
            buf.Append(", ");
            buf.Append("drawCmds=");
            buf.Append(getDrawCmds());
            buf.Append("}");
            return buf.ToString();
        }
        /// <summary>
        /// XORs each part's hash, offset by its own constant, into TYPE_HASH. If the result is
        /// zero, TYPE_HASH is stored instead, because zero in the cache means not computed and
        /// would otherwise force a recomputation on every call.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
				h ^= state.GetHashCode() + -1595535039;
				h ^= drawCmds.GetHashCode() + 1968192301;
                hash = (h != 0 ? h : TYPE_HASH);
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
