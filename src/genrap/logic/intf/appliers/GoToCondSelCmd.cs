/*
 * Holds an immutable pair of integers, ix and ixx, with value equality and a cached hash; setIx
 * and setIxx return a new pair with one member replaced.
 */
namespace genrap.logic.intf.appliers {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GoToCondSelCmd : schema.runtime.datatypes.ImmObject {
		const int TYPE_HASH = 1035947589;
		int hash;
		readonly int ix;
		readonly int ixx;
		
		GoToCondSelCmd(int ix, int ixx) {
			this.hash = 0;
			this.ix = ix;
			this.ixx = ixx;
		}
		public static GoToCondSelCmd create(int ix, int ixx) {
			// Neither index is range-checked, so negative values are kept as given.
			schema.runtime.err.SchemaException.ensure((true));
			schema.runtime.err.SchemaException.ensure((true));
			return new GoToCondSelCmd(ix, ixx);
		}
		public virtual int getIx() {
			return ix;
		}
		public virtual int getIxx() {
			return ixx;
		}
		public virtual GoToCondSelCmd setIx(int ix) {
			schema.runtime.err.SchemaException.ensure((true));
			return new GoToCondSelCmd(ix, ixx);
		}
		public virtual GoToCondSelCmd setIxx(int ixx) {
			schema.runtime.err.SchemaException.ensure((true));
			return new GoToCondSelCmd(ix, ixx);
		}
		public override bool Equals(object obj) {
			return ((obj is GoToCondSelCmd) && (eq((GoToCondSelCmd)(obj))));
		}
		public virtual bool eq(GoToCondSelCmd obj) {
			if (obj == null) return false;
			if (((GoToCondSelCmd)this == (GoToCondSelCmd)(obj))) return true;
			return ((eqIx(this, obj)) && (eqIxx(this, obj)));
		}
		static bool eqIx(GoToCondSelCmd o1, GoToCondSelCmd o2) {
			int v1 = o1.getIx();
			int v2 = o2.getIx();
			return ((v1 == v2));
		}
		static bool eqIxx(GoToCondSelCmd o1, GoToCondSelCmd o2) {
			int v1 = o1.getIxx();
			int v2 = o2.getIxx();
			return ((v1 == v2));
		}
		public override string ToString() {
			System.Text.StringBuilder _sb = new System.Text.StringBuilder();
			_sb.Append("{");
			_sb.Append("ix=");
			_sb.Append(getIx());
			_sb.Append(", ");
			_sb.Append("ixx=");
			_sb.Append(getIxx());
			_sb.Append("}");
			return _sb.ToString();
		}
		public override int GetHashCode() {
			if ((hash == 0)) {
				int h = TYPE_HASH;
				// For example, with ix equal to 1345880449 the term ix - 1345880449 is 0, so h
				// keeps TYPE_HASH before ixx is mixed in; large values wrap instead of failing
				// under unchecked arithmetic.
				h = h ^ (ix - 1345880449);
				h = h ^ (ixx + 1227379161);
				// 0 is reserved to mean not computed, so a zero result is replaced by the seed.
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
