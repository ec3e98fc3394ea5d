/*
 * Describes one sort key as a column index plus an ascending flag, and holds them immutably.
 * create and the set* methods put no limit on the column value and always build a new instance.
 * Equality compares both fields directly. The hash is mixed from both fields and cached.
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
	public class ColumnOrder : ImmObject {
		private const int TYPE_HASH = 818286968;
		private int hash;
		/// <summary>
		/// Column index, kept exactly as given, including negative values.
		/// </summary>
		private readonly int column;
		private readonly bool asc;

		private ColumnOrder(int column, bool asc) {
			hash = 0;
			this.column = column;
			this.asc = asc;
		}

		public static ColumnOrder create(int column, bool asc) {
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new ColumnOrder(column, asc);
		}

		public virtual int getColumn() {
			return column;
		}

		public virtual bool getAsc() {
			return asc;
		}

		public virtual ColumnOrder setColumn(int column) {
			SchemaException.ensure(true);
			return new ColumnOrder(column, asc);
		}

		public virtual ColumnOrder setAsc(bool asc) {
			SchemaException.ensure(true);
			return new ColumnOrder(column, asc);
		}

		public override bool Equals(object obj) {
			return obj is ColumnOrder && eq((ColumnOrder)obj);
		}

		public virtual bool eq(ColumnOrder obj) {
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			return
				eqColumn(this, obj)
				&& eqAsc(this, obj);
		}

		private static bool eqColumn(ColumnOrder o1, ColumnOrder o2) {
			int v1 = o1.getColumn();
			int v2 = o2.getColumn();
			return v1 == v2;
		}

		private static bool eqAsc(ColumnOrder o1, ColumnOrder o2) {
			bool v1 = o1.getAsc();
			bool v2 = o2.getAsc();
			return v1 == v2;
		}

		public override string ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("column=");
			buf.append(getColumn());
			buf.append(", ");
			buf.append("asc=");
			// Produces text such as {column=2, asc=true}.
			buf.append(getAsc());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode() {
			if (hash == 0) {
				// As in the other types, 0 means the hash has not been computed yet. A mixed
				// result of 0 is replaced by TYPE_HASH.
				int hash = TYPE_HASH;
				// In an unchecked context, this int addition wraps around for column values near
				// int.MaxValue.
				hash ^= column + 1615666342;
				// -1227371298 is the bitwise complement of 1227371297, so flipping asc flips every
				// bit of this term. For column 0 and asc true, the result is TYPE_HASH ^
				// 1615666342 ^ 1227371297.
				hash ^= (!asc ? -1227371298 : 1227371297);
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
