/*
 * Immutable column description holding a name and a DataType. Both are required non-null by create
 * and by the setters, which are the only way in. Equality compares the name as an exact string
 * match and the type through its eq, and the hash mixes both and is cached.
 */
namespace genrap.odl.intf.types.query;

using System;
using System.Text;

using genrap.odl.intf.types.datatypes;
using schema.runtime.err;

public class Col : schema.runtime.datatypes.ImmObject
{
	const int TYPE_HASH = 67936;
	
	int hash = 0;
	
	readonly String name;
	readonly DataType type;
	
	Col(String name, DataType type)
	{
		this.name = name;
		this.type = type;
	}
	
	
	public static Col create(String name, DataType type)
	{
		SchemaException.ensure(name != null);
		SchemaException.ensure(type != null);
		return new Col(name, type);
	}
	
	
	public virtual String getName()
	{
		return name;
	}
	
	public virtual DataType getType()
	{
		return type;
	}
	
	
	public virtual Col setName(String name)
	{
		SchemaException.ensure(name != null);
		return new Col(name, type);
	}
	
	
	public virtual Col setType(DataType type)
	{
		SchemaException.ensure(type != null);
		return new Col(name, type);
	}
	
	
	public override bool Equals(Object obj)
	{
		return obj is Col && eq((Col)obj);
	}
	
	public virtual bool eq(Col obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		
		if (!eqName(this, obj))
		{
			return false;
		}		
		if (!eqType(this, obj))
		{
			return false;
		}		
		return true;
	}
	
	static bool eqName(Col o1, Col o2)
	{
		var v1 = o1.getName();
		var v2 = o2.getName();
		// String.Equals is ordinal and case-sensitive, so "Id" and "id" make different columns.
		return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
	}
	
	static bool eqType(Col o1, Col o2)
	{
		var v1 = o1.getType();
		var v2 = o2.getType();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}

	/// <summary>
	/// Yields for example {name=id, type=...}, with the type rendered by its own ToString.
	/// </summary>
	public override String ToString()
	{
		var result = new StringBuilder();
		result.Append('{');
		result.Append("name=").Append(getName());
		result.Append(", ");
		result.Append("type=").Append(getType());
		result.Append('}');
		return result.ToString();
	}
	
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			var result = TYPE_HASH;
			// String hash codes in .NET can differ from one process run to the next, so this
			// cached value should not be persisted.
			result ^= (name.GetHashCode() + -605825061);
			result ^= (type.GetHashCode() + -605623158);
			
			hash = result != 0 ? result : TYPE_HASH;
		}

		return hash;
	}
}
