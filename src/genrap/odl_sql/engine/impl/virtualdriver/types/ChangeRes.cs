/*
 * Holds an immutable pairing of a column list (ColsWithType) and a per-column change map
 * (ColsChangeMap), compared and hashed by value. Instances come only from create or the set*
 * methods. Each of these checks its argument with SchemaException.ensure before calling the
 * private constructor. Changing a part builds a new object instead of mutating this one. Equality
 * delegates to each part's eq, and the hash is computed on first request and cached in a field.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types {
	using com.ms.vjsharp.lang;
	using genrap.odl.intf.types.datatypes;
	using java.lang;
	using java.util;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ChangeRes : ImmObject {
		/// <summary>
		/// Seed for the hash mix. It is also stored in place of a mixed result of 0.
		/// </summary>
		private const int TYPE_HASH = -835752272;
		/// <summary>
		/// Cached hash code, where 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly ColsWithType colNames;
		private readonly ColsChangeMap changeMap;

		private ChangeRes(ColsWithType colNames, ColsChangeMap changeMap) {
			hash = 0;
			this.colNames = colNames;
			this.changeMap = changeMap;
		}

		public static ChangeRes create(ColsWithType colNames, ColsChangeMap changeMap) {
			SchemaException.ensure(colNames != null);
			SchemaException.ensure(changeMap != null);
			return new ChangeRes(colNames, changeMap);
		}

		public virtual ColsWithType getColNames() {
			return colNames;
		}

		public virtual ColsChangeMap getChangeMap() {
			return changeMap;
		}

		/// <summary>
		/// The new instance reuses this instance's changeMap reference and only swaps the column
		/// list.
		/// </summary>
		public virtual ChangeRes setColNames(ColsWithType colNames) {
			SchemaException.ensure(colNames != null);
			return new ChangeRes(colNames, changeMap);
		}

		public virtual ChangeRes setChangeMap(ColsChangeMap changeMap) {
			SchemaException.ensure(changeMap != null);
			return new ChangeRes(colNames, changeMap);
		}

		public override bool Equals(object obj) {
			return obj is ChangeRes && eq((ChangeRes)obj);
		}

		public virtual bool eq(ChangeRes obj) {
			if (obj == null) return false;
			// The reference check returns early, before either part's eq is called.
			if ((object)this == (object)obj) return true;
			return
				eqColNames(this, obj)
				&& eqChangeMap(this, obj);
		}

		private static bool eqColNames(ChangeRes o1, ChangeRes o2) {
			ColsWithType v1 = o1.getColNames();
			ColsWithType v2 = o2.getColNames();
			return
				v1 == null
				? v2 == null
				: (v2 != null && v1.eq(v2));
		}

		private static bool eqChangeMap(ChangeRes o1, ChangeRes o2) {
			ColsChangeMap v1 = o1.getChangeMap();
			ColsChangeMap v2 = o2.getChangeMap();
			return
				v1 == null
				? v2 == null
				: (v2 != null && v1.eq(v2));
		}

		public override string ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("colNames=");
			buf.append((object)getColNames());
			buf.append(", ");
			buf.append("changeMap=");
			buf.append((object)getChangeMap());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode() {
			// The local hash shadows the field, so only the final assignment to this.hash is
			// cached. If the mix comes out as 0, TYPE_HASH is stored instead, so later calls don't
			// recompute it.
			if (hash == 0) {
				int hash = TYPE_HASH;
				hash ^= ((object)this.colNames).GetHashCode() + 2135788280;
				hash ^= ((object)this.changeMap).GetHashCode() + -2076004292;
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// base.MemberwiseClone makes a shallow copy, which shares colNames, changeMap and the
			// cached hash with this object.
			return base.MemberwiseClone();
		}
	}
}
