/*
 * Holds an immutable pairing of a DataErrorInfo with the CGroupByItems it belongs to, and is the
 * error payload a CGroupByItemsOpt can carry. Instances come from create or from the setters. Each
 * of these rejects null through SchemaException.ensure and returns a new object rather than
 * changing this one. Equality compares both fields with their own eq methods, and the hash code is
 * built once from both fields and then cached.
 */
#pragma warning disable 108, 114, 439, 628, 1591

namespace genrap.odl_sql.engine.planner.types
{
	using java.lang;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using com.ms.vjsharp.cor;
	
	using genrap.odl.intf.types.datatypes;
	using schema.runtime.err;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CGroupByItemsError : schema.runtime.datatypes.ImmObject
	{
		private static readonly int TYPE_HASH = 1275620347;
		/// <summary>
		/// Cached hash code; zero means it has not been computed yet, so GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;
		private readonly DataErrorInfo err;
		private readonly CGroupByItems items;

		/// <summary>
		/// Stores the arguments without checks; create and the setters do the null checks first.
		/// </summary>
		private CGroupByItemsError(DataErrorInfo err, CGroupByItems items)
		{
			this.hash = 0;
			this.err = err;
			this.items = items;
		}
		
		public static CGroupByItemsError create(DataErrorInfo err, CGroupByItems items)
		{
			SchemaException.ensure(err != null);
			SchemaException.ensure(items != null);
			return new CGroupByItemsError(err, items);
		}
		
		public virtual DataErrorInfo getErr() { return err; }
		public virtual CGroupByItems getItems() { return items; }
		
		public virtual CGroupByItemsError setErr(DataErrorInfo err)
		{
			SchemaException.ensure(err != null);
			return new CGroupByItemsError(err, items);
		}
		
		public virtual CGroupByItemsError setItems(CGroupByItems items)
		{
			SchemaException.ensure(items != null);
			return new CGroupByItemsError(err, items);
		}
		
		public override bool Equals(object obj) { return obj is CGroupByItemsError && eq((CGroupByItemsError)obj); }
		public virtual bool eq(CGroupByItemsError obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			// Both parts must match; the err comparison runs first and short-circuits.
			return eqErr(this, obj) && eqItems(this, obj);
		}
		
		private static bool eqErr(CGroupByItemsError o1, CGroupByItemsError o2)
		{
			DataErrorInfo first = o1.getErr();
			DataErrorInfo second = o2.getErr();
			// Two nulls count as equal and one null as unequal, so eq is only called on a non-null
			// value.
			if (first == null) { if (second != null) { return false; } else { return true; } }
			else {
				if (second == null || !first.eq(second)) return false;
				else return true;
			}
		}
		
		private static bool eqItems(CGroupByItemsError o1, CGroupByItemsError o2)
		{
			CGroupByItems first = o1.getItems();
			CGroupByItems second = o2.getItems();
			if (first == null) { if (second != null) { return false; } else { return true; } }
			else {
				if (second == null || !first.eq(second)) return false;
				else return true;
			}
		}
		
		/// <summary>
		/// Produces text of the form {err=..., items=...}, using each field's own string form.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("err");
			buffer.append("=");
			buffer.append(getErr());
			buffer.append(", ");
			buffer.append("items");
			buffer.append("=");
			buffer.append(getItems());
			buffer.append("}");
			return buffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				result ^= (err).GetHashCode() + 1227375125;
				result ^= (items).GetHashCode() + -1604766608;
				// A zero result is replaced by TYPE_HASH, so the cache test above does not
				// recompute on every call.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
        public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
