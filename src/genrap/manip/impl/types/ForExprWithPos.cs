/*
 * Immutable pair of a non-null ForExprVal and an integer ix, built through create or by the set
 * methods, which return new instances rather than modifying this one. ForExprOption.mkExpr wraps
 * it as the expression alternative of ForExprOption. Equality checks forExpr through its eq method
 * and then ix. The hash mixes the same fields and is cached after the first call.
 */
using System;
namespace genrap.manip.impl.types
{
	using genrap.manip.impl.types;
	using genrap.odl.intf.types.expr;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	using StringBuffer = java.lang.StringBuffer;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ForExprWithPos : ImmObject
	{
		private const int TYPE_HASH = 316046224;
		private int hash;
		private readonly ForExprVal forExpr;
		private readonly int ix;
        public static ForExprWithPos create(ForExprVal forExpr, int ix)
        {
            // Null forExpr is rejected here and in setForExpr, so GetHashCode can call
            // forExpr.GetHashCode without a null check.
            SchemaException.ensure(forExpr != null);
            return new ForExprWithPos(forExpr, ix);
        }
        public virtual ForExprVal getForExpr()
        {
            return forExpr;
        }
        public virtual System.Int32 getIx()
        {
            return ix;
        }
        public virtual ForExprWithPos setForExpr(ForExprVal forExpr)
        {
            SchemaException.ensure(forExpr != null);
            return new ForExprWithPos(forExpr, this.ix);
        }
        /// <summary>
        /// The copy starts with hash at zero, so its hash is computed afresh on first use.
        /// </summary>
        public virtual ForExprWithPos setIx(System.Int32 ix)
        {
            return new ForExprWithPos(this.forExpr, ix);
        }
        public override System.Boolean Equals(System.Object obj)
        {
            return obj is ForExprWithPos && eq((ForExprWithPos)obj);
        }
		public virtual bool eq(ForExprWithPos obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Reference-equal instances return true without comparing fields; otherwise ix is
			// checked only once forExpr matches.
			return eqForExpr(this, obj) && eqIx(this, obj);
		}
        private static System.Boolean eqForExpr(ForExprWithPos o1, ForExprWithPos o2)
        {
            ForExprVal v1 = o1.getForExpr();
            ForExprVal v2 = o2.getForExpr();
            // The null branches cover a null on either side, although create and setForExpr never
            // store null.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static System.Boolean eqIx(ForExprWithPos o1, ForExprWithPos o2)
        {
            System.Int32 v1 = o1.getIx();
            System.Int32 v2 = o2.getIx();
			return v1 == v2;
		}
        private ForExprWithPos(ForExprVal forExpr, System.Int32 ix)
        {
            this.forExpr = forExpr;
            this.ix = ix;
        }
        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("forExpr=");
            buf.append(getForExpr());
            buf.append(", ");
            buf.append("ix=");
            buf.append(getIx());
            buf.append("}");
            return buf.ToString();
        }
        public override System.Int32 GetHashCode()
        {
            if (hash == 0)
            {
                System.Int32 h = TYPE_HASH;
                h ^= forExpr.GetHashCode() + 1212681998;
                h ^= ix + -1345880449;
                // A zero result would look like the uncomputed state, so TYPE_HASH is stored in
                // its place.
                hash = h != 0 ? h : TYPE_HASH;
            }
           return hash;
        }
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
