using System;

namespace genrap.odl_sql.engine.planner.types
{
	
	/// <summary> Immutable object IdentCExpr.
	/// IdentCExpr(integer core, string tbl).
	/// </summary>
	public class IdentCExpr:schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 338969864;
		// type hashcode
		private int hash;
		private readonly int core;
		private readonly System.String tbl;
		
		private IdentCExpr(int core, System.String tbl)
		{
			this.hash = 0;
			this.core = core;
			this.tbl = tbl;
		}
		
		/// <summary> Factory  method for immutable object IdentCExpr.
		/// </summary>
		public static IdentCExpr create(int core, System.String tbl)
		{
			// ensure(true) never fails; core accepts any int, including negative values.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(tbl != null);
			return new IdentCExpr(core, tbl);
		}
		
		/// <summary> Core select.
		/// </summary>
		/// <returns> core select
		/// </returns>
		public virtual int getCore()
		{
			return core;
		}
		
		/// <summary> Tbl select.
		/// </summary>
		/// <returns> tbl select
		/// </returns>
		public virtual System.String getTbl()
		{
			return tbl;
		}
		
		/// <summary> Core update.
		/// </summary>
		/// <returns> new immutable object value
		/// </returns>
		public virtual IdentCExpr setCore(int core)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			return new IdentCExpr(core, tbl);
		}
		
		/// <summary> Tbl update.
		/// </summary>
		/// <returns> new immutable object value
		/// </returns>
		public virtual IdentCExpr setTbl(System.String tbl)
		{
			schema.runtime.err.SchemaException.ensure(tbl != null);
			
			return new IdentCExpr(core, tbl);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is IdentCExpr) && eq((IdentCExpr) obj);
		}
		
		/// <summary> Returns information about IdentCExpr object.
		/// </summary>
		/// <param name="obj">compared object
		/// </param>
		/// <returns> information about object equality
		/// </returns>
		public virtual bool eq(IdentCExpr obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqCore(this, obj) && eqTbl(this, obj);
		}
		
		private static bool eqCore(IdentCExpr o1, IdentCExpr o2)
		{
			int v1 = o1.getCore();
			int v2 = o2.getCore();
			return v1 == v2;
		}
		
		private static bool eqTbl(IdentCExpr o1, IdentCExpr o2)
		{
			System.String v1 = o1.getTbl();
			System.String v2 = o2.getTbl();
			// The null branch cannot be reached, because tbl is always set. Strings compare
			// ordinally with Equals, so case matters.
			return v1 == null?v2 == null:v1.Equals(v2);
		}
		
		/// <summary> Return textual representation of this immutable object.
		/// </summary>
		/// <returns> immutable object representation
		/// </returns>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("core="); buf.Append(getCore()); buf.Append(", ");
			buf.Append("tbl="); buf.Append(getTbl());
			buf.Append("}");
			return buf.ToString();
		}
		
		/// <summary> Returns hash code for this object. 
		/// </summary>
		/// <returns> hash code
		/// </returns>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Example: for core 0 this XORs in -606139153 alone, so small core values still
				// spread across the high bits.
				h ^= (core + - 606139153);
				// tbl is never null, because create and setTbl check it.
				h ^= (tbl.GetHashCode() + 1227389038);
				// A hash of zero is replaced so the "0 means not yet computed" cache check keeps
				// working.
				this.hash = h == 0?TYPE_HASH:h;
			}
			return this.hash;
		}
	}
}
