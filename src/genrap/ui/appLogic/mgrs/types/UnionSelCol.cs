/*
 * Pairs a selected column with a bool flag named first in an immutable value. create and setCol
 * reject a null column, and each set method returns a new instance with one field replaced.
 * Equality compares the column with its eq and the flag by value; the hash mixes both and is
 * cached.
 */
namespace genrap.ui.appLogic.mgrs.types {
	using c = com.ms.vjsharp.cor;
	using err = schema.runtime.err;
	using dt = schema.runtime.datatypes;

	[c::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionSelCol :
		dt::ImmObject
	{
		const int TYPE_HASH = -1870460331;
		private int hash;
		private readonly UnionSelectedColumn col;
		private readonly bool first;

		private UnionSelCol(UnionSelectedColumn col, bool first) {
			this.hash = 0;
			this.col = col;
			this.first = first;
		}

		public static  UnionSelCol create(UnionSelectedColumn col, bool first) {
			err::SchemaException.ensure(col != null);
			err::SchemaException.ensure(true);
			return new UnionSelCol(col, first);
		}

		public virtual UnionSelectedColumn getCol() {
			return this.col;
		}

		public virtual bool getFirst() {
			return this.first;
		}

		public virtual UnionSelCol setCol(UnionSelectedColumn col) {
			err::SchemaException.ensure(col != null);
			return new UnionSelCol(col, this.first);
		}

		public virtual UnionSelCol setFirst(bool first) {
			err::SchemaException.ensure(true);
			return new UnionSelCol(this.col, first);
		}

		public  override bool Equals(object obj) {
			return obj is UnionSelCol && this.eq((UnionSelCol)obj);
		}

		public virtual bool eq(UnionSelCol obj) {
			if (obj == null) {
				return false;
			}

			if (this == obj) {
				return true;
			}

			// Both parts must match; the column check runs first.
			return eqCol(this, obj) && eqFirst(this, obj);
		}

		private static bool eqCol(UnionSelCol o1, UnionSelCol o2) {
			UnionSelectedColumn val1 = (UnionSelectedColumn)o1.getCol();
			UnionSelectedColumn val2 = (UnionSelectedColumn)o2.getCol();
			return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
		}

		private static bool eqFirst(UnionSelCol o1, UnionSelCol o2) {
			bool val1 = (bool)o1.getFirst();
			bool val2 = (bool)o2.getFirst();
			return val1 == val2;
		}

		public  override string ToString() {
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			buffer.Append("{");
			buffer.Append("col=");
			buffer.Append(this.getCol());
			buffer.Append(", ");
			buffer.Append("first=");
			// Prints, for example, {col=..., first=true}.
			buffer.Append(this.getFirst() ? "true" : "false");
			buffer.Append("}");
			return buffer.ToString();
		}

		public  override int GetHashCode() {
			if (this.hash == 0) {
				int hashResult = TYPE_HASH;
				// The column hash is offset by a constant before the XOR. col is dereferenced
				// directly, since create and setCol keep it non-null.
				hashResult ^= this.col.GetHashCode() + 1227373104;
				// The two flag constants are bitwise complements of each other, so before the zero
				// check the hashes for false and true differ in every bit.
				hashResult ^= !this.first ? 1607852191 : -1607852192;
				// Zero is replaced by TYPE_HASH so the cached zero keeps meaning not computed.
				this.hash = hashResult == 0 ? TYPE_HASH : hashResult;
			}

			return this.hash;
		}

		[c::JavaFlags(4227077)]
		[c::JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
