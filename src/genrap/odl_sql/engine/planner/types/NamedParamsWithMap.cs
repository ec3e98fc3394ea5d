using System;
using genrap.odl_sql.sql.types;

namespace genrap.odl_sql.engine.planner.types
{
	
	/// <summary> Mapping of named parameters.
	/// </summary>
	public class NamedParamsWithMap:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 27995209;
		// type hashcode
		
		private int hash;
		
		/// <summary>
		/// Both fields are non-null, because create and the setters check them.
		/// </summary>
		private readonly NamedParams @params;
		
		private readonly ParamNamesMap map;
		
		private NamedParamsWithMap(NamedParams @params, ParamNamesMap map)
		{
			this.hash = 0;
			
			this.@params = @params;
			this.map = map;
		}
		
		/// <summary> Factory  method for immutable object NamedParamsWithMap.
		/// </summary>
		public static NamedParamsWithMap create(NamedParams @params, ParamNamesMap map)
		{
			// Both parts are required. There is no empty mapping, so callers must pass real
			// instances.
			schema.runtime.err.SchemaException.ensure(@params != null);
			schema.runtime.err.SchemaException.ensure(map != null);
			return new NamedParamsWithMap(@params, map);
		}
		
		/// <summary> Params select.
		/// </summary>
		/// <returns> Params select
		/// </returns>
		public virtual NamedParams getParams()
		{
			return @params;
		}
		
		/// <summary> Map select.
		/// </summary>
		/// <returns> Params Map select
		/// </returns>
		public virtual ParamNamesMap getMap()
		{
			return map;
		}
		
		/// <summary> Params update.
		/// </summary>
		/// <returns> new immutable object value
		/// </returns>
		public virtual NamedParamsWithMap setParams(NamedParams @params)
		{
			schema.runtime.err.SchemaException.ensure(@params != null);
			
			return new NamedParamsWithMap(@params, map);
		}
		
		/// <summary> Map update.
		/// </summary>
		/// <returns> new immutable object value
		/// </returns>
		public virtual NamedParamsWithMap setMap(ParamNamesMap map)
		{
			schema.runtime.err.SchemaException.ensure(map != null);
			
			return new NamedParamsWithMap(@params, map);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is NamedParamsWithMap) && eq((NamedParamsWithMap) obj);
		}
		
		/// <summary> Returns information about NamedParamsWithMap object.
		/// </summary>
		/// <param name="obj">compared object
		/// </param>
		/// <returns> information about object equality
		/// </returns>
		public virtual bool eq(NamedParamsWithMap obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			
			// Both fields are compared with their own eq, not with reference equality, so
			// separately built but equal params and maps give equal objects.
			return eqParams(this, obj) && eqMap(this, obj);
		}
		
		private static bool eqParams(NamedParamsWithMap o1, NamedParamsWithMap o2)
		{
			NamedParams v1 = o1.getParams();
			NamedParams v2 = o2.getParams();
			return v1 == null?v2 == null:v1.eq(v2);
		}
		
		private static bool eqMap(NamedParamsWithMap o1, NamedParamsWithMap o2)
		{
			ParamNamesMap v1 = o1.getMap();
			ParamNamesMap v2 = o2.getMap();
			return v1 == null?v2 == null:v1.eq(v2);
		}
		
		/// <summary> Return textual representation of this immutable object.
		/// </summary>
		/// <returns> immutable object representation
		/// </returns>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("params=");
			buf.Append(getParams());
			buf.Append(", ");
			buf.Append("map=");
			buf.Append(getMap());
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
				// GetHashCode has no null check. It relies on the non-null invariant set by the
				// factory and the setters.
				h ^= (@params.GetHashCode() + 1975075542);
				h ^= (map.GetHashCode() + 1227382284);
				// A computed zero would be recomputed on every call, so TYPE_HASH is used in its
				// place.
				this.hash = h == 0?TYPE_HASH:h;
			}
			return this.hash;
		}
	}
}
