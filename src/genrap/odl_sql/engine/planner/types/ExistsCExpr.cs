using System;
using ocean.common;

namespace genrap.odl_sql.engine.planner.types
{
	/// <summary> Immutable object ExistsCExpr.
	/// </summary>
	public class ExistsCExpr:schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = - 559193636;
		// type hashcode
		private int hash;
		/// <summary>
		/// Never null, because create and setNest both reject null.
		/// </summary>
		private readonly Core nest;
		
		private ExistsCExpr(Core nest)
		{
			this.hash = 0;
			this.nest = nest;
		}
		
		/// <summary> Factory  method for immutable object ExistsCExpr.
		/// </summary>
		/// <param name="nest">correlated Mapped value, cannot be null
		/// 
		/// </param>
		/// <returns> new Immutable object value
		/// </returns>
		public static ExistsCExpr create(Core nest)
		{
			schema.runtime.err.SchemaException.ensure(nest != null);
			return new ExistsCExpr(nest);
		}
		
		/// <summary> Core Nest select.
		/// </summary>
		/// <returns> Mapped value nest select
		/// </returns>
		public virtual Core getNest()
		{
			return nest;
		}
		
		/// <summary> Core Nest update.
		/// </summary>
		/// <param name="nest">Mapped value
		/// 
		/// </param>
		/// <returns> new immutable object value
		/// </returns>
		public virtual ExistsCExpr setNest(Core nest)
		{
			schema.runtime.err.SchemaException.ensure(nest != null);
			
			// Returns a new object and leaves this one unchanged; the cached hash is not carried
			// over.
			return new ExistsCExpr(nest);
		}
		
		/// <summary> Returns true if and only if the argument is an ExistsCExpr 
		/// object, that object is not null, and eq((ExistsCExpr)obj) returns true.
		/// 
		/// </summary>
		/// <param name="obj">compared object
		/// 
		/// </param>
		/// <returns> information about object equality
		/// </returns>
		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is ExistsCExpr) && eq((ExistsCExpr) obj);
		}
		
		/// <summary> Returns information about ExistsCExpr object.
		/// </summary>
		/// <param name="obj">compared object, cannot be null.
		/// 
		/// </param>
		/// <returns> information about object equality
		/// 
		/// </returns>
		public virtual bool eq(ExistsCExpr obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqNest(this, obj);
		}
		
		private static bool eqNest(ExistsCExpr o1, ExistsCExpr o2)
		{
			Core v1 = o1.getNest();
			Core v2 = o2.getNest();
			// The null branch is a fallback; the factories never let nest be null.
			return v1 == null?v2 == null:v1.eq(v2);
		}
		
		/// <summary> Return textual representation of this immutable object.
		/// </summary>
		/// <returns> immutable object representation
		/// 
		/// </returns>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("nest=");
			buf.Append(getNest());
			buf.Append("}");
			return buf.ToString();
		}
		
		/// <summary> Returns hash code for this object. 
		/// 
		/// </summary>
		/// <returns> hash code
		/// </returns>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The hash is cached on first use. This is safe only because nest is readonly and
				// its own hash is assumed not to change.
				int h = TYPE_HASH;
				h ^= nest.GetHashCode() + - 605821016;
				// A result of 0 would look like "not computed", so TYPE_HASH is used in its place.
				this.hash = h == 0?TYPE_HASH:h;
			}
			return this.hash;
		}
	}
}
