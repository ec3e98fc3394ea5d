using System;

namespace genrap.odl_sql.engine.planner.types
{
	
	/// <summary> Immutable object MixedSettings.
	/// MixedSettings(boolean allowCompoundAggrs, integer maxCoreRef).
	/// 
	/// Settings for processing mixed filter and aggr columns.
	/// </summary>
	public class MixedSettings:schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 1435218206;
		// type hashcode
		private int hash;
		private readonly bool allowCompoundAggrs;
		/// <summary>
		/// Any int is accepted, including zero and negative values; nothing here limits the range.
		/// </summary>
		private readonly int maxCoreRef;
		
		private MixedSettings(bool allowCompoundAggrs, int maxCoreRef)
		{
			this.hash = 0;
			this.allowCompoundAggrs = allowCompoundAggrs;
			this.maxCoreRef = maxCoreRef;
		}
		
		/// <summary> Factory  method for immutable object MixedSettings.
		/// </summary>
		public static MixedSettings create(bool allowCompoundAggrs, int maxCoreRef)
		{
			// Both checks always pass; either field can take any value.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new MixedSettings(allowCompoundAggrs, maxCoreRef);
		}
		
		/// <summary> AllowCompoundAggrs select.
		/// </summary>
		/// <returns> AllowCompoundAggrs select
		/// </returns>
		public virtual bool getAllowCompoundAggrs()
		{
			return allowCompoundAggrs;
		}
		
		/// <summary> MaxCoreRef select.
		/// </summary>
		/// <returns> MaxCoreRef select
		/// </returns>
		public virtual int getMaxCoreRef()
		{
			return maxCoreRef;
		}
		
		/// <summary> AllowCompoundAggrs update.
		/// </summary>
		/// <returns> new immutable object value
		/// </returns>
		public virtual MixedSettings setAllowCompoundAggrs(bool allowCompoundAggrs)
		{
			schema.runtime.err.SchemaException.ensure(true);
			// Each setter returns a fresh copy with the other field unchanged and its own hash
			// uncached.
			return new MixedSettings(allowCompoundAggrs, maxCoreRef);
		}
		
		/// <summary> MaxCoreRef update.
		/// </summary>
		/// <returns> new immutable object value
		/// </returns>
		public virtual MixedSettings setMaxCoreRef(int maxCoreRef)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new MixedSettings(allowCompoundAggrs, maxCoreRef);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is MixedSettings) && eq((MixedSettings) obj);
		}
		
		/// <summary> Returns information about MixedSettings object.
		/// </summary>
		/// <param name="obj">compared object
		/// </param>
		/// <returns> information about object equality
		/// </returns>
		public virtual bool eq(MixedSettings obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqAllowCompoundAggrs(this, obj) && eqMaxCoreRef(this, obj);
		}
		
		private static bool eqAllowCompoundAggrs(MixedSettings o1, MixedSettings o2)
		{
			bool v1 = o1.getAllowCompoundAggrs();
			bool v2 = o2.getAllowCompoundAggrs();
			return v1 == v2;
		}
		
		private static bool eqMaxCoreRef(MixedSettings o1, MixedSettings o2)
		{
			int v1 = o1.getMaxCoreRef();
			int v2 = o2.getMaxCoreRef();
			return v1 == v2;
		}
		
		/// <summary> Return textual representation of this immutable object.
		/// </summary>
		/// <returns> immutable object representation
		/// </returns>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("allowCompoundAggrs="); buf.Append(getAllowCompoundAggrs()); buf.Append(", ");
			buf.Append("maxCoreRef="); buf.Append(getMaxCoreRef());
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
				// Uses two distinct constants for true and false, so flipping the flag always
				// changes the hash.
				h ^= (allowCompoundAggrs?1196400798:- 1196400799);
				// Integer addition wraps on overflow (C# is unchecked by default), so a maxCoreRef
				// near int.MaxValue does not throw here.
				h ^= (maxCoreRef + 34239424);
				// Zero stands for "no cached hash", so it is mapped to TYPE_HASH.
				this.hash = h == 0?TYPE_HASH:h;
			}
			return this.hash;
		}
	}
}
