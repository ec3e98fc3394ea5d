/*
 * Immutable pair of two ParamKeys, named value and entity, kept together as one record. Instances
 * come only from create, which rejects either part being null. setValue and setEntity return a
 * fresh copy with one part replaced and leave the original untouched. Equality compares both parts
 * with ParamKeys.eq, and the hash is built from both parts and cached after the first request.
 */
using System;

using Serializable = java.io.Serializable;
using SchemaException = schema.runtime.err.SchemaException;
using java;

using StringBuffer = java.lang.StringBuffer;
namespace genrap.odl.intf.types.query{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSQueryParamKeys : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = -1787534118;
	
	/// <summary>
	/// Cached hash code. Zero means it has not been computed yet, which is why GetHashCode never
	/// stores zero.
	/// </summary>
	private int hash;
	
	private readonly ParamKeys value;
	
	private readonly ParamKeys entity;
	
	/// <summary>
	/// Stores its arguments without checks, so the factory and the setters are where nulls are kept
	/// out. GetHashCode relies on both parts being non-null.
	/// </summary>
	private RSQueryParamKeys(ParamKeys value, ParamKeys entity)
	{
		hash = 0;
		this.value = value;
		this.entity = entity;
	}
	
	public static RSQueryParamKeys create(ParamKeys value, ParamKeys entity)
	{
        
        schema.runtime.err.SchemaException.ensure(value != null);
        
        schema.runtime.err.SchemaException.ensure(entity != null);
        
        return new RSQueryParamKeys(value, entity);
	}
	
	public virtual ParamKeys getValue()
	{
		return value;
	}
	
	public virtual ParamKeys getEntity()
	{
		return entity;
	}
	
	/// <summary>
	/// Builds a new instance rather than changing this one, so anyone holding the old object still
	/// sees the old value. setEntity works the same way for the other part.
	/// </summary>
	public virtual RSQueryParamKeys setValue(ParamKeys value)
	{
        
        schema.runtime.err.SchemaException.ensure(value != null);
        
        return new RSQueryParamKeys(value, entity);
	}
	
	public virtual RSQueryParamKeys setEntity(ParamKeys entity)
	{
        
        schema.runtime.err.SchemaException.ensure(entity != null);
        
        return new RSQueryParamKeys(value, entity);
	}
	
	public  override bool Equals(Object obj)
	{
        return obj is RSQueryParamKeys && eq((RSQueryParamKeys)obj);
	}
	
	public virtual bool eq(RSQueryParamKeys obj)
	{
        
        if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Both parts must match, and each is compared with ParamKeys.eq rather than Equals.
		return eqValue(this, obj) && eqEntity(this, obj);
	}
	
	private static bool eqValue(RSQueryParamKeys o1, RSQueryParamKeys o2)
	{
		ParamKeys f1 = o1.getValue();
		ParamKeys f2 = o2.getValue();
		return f1 == null?f2 == null:f2 != null && f1.eq(f2);
	}
	
	private static bool eqEntity(RSQueryParamKeys o1, RSQueryParamKeys o2)
	{
		ParamKeys f1 = o1.getEntity();
		ParamKeys f2 = o2.getEntity();
		return f1 == null?f2 == null:f2 != null && f1.eq(f2);
	}
	
	public  override System.String ToString()
	{
		StringBuffer buf = new StringBuffer();
		buf.append("{");
		buf.append("value=");
		buf.append((System.Object) getValue());
		buf.append(", ");
		buf.append("entity=");
		buf.append((System.Object) getEntity());
		buf.append("}");
		return buf.ToString();
	}
	
	public  override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			// Each part's hash is offset by its own constant before XOR, so swapping value and
			// entity gives a different hash.
			h ^= value.GetHashCode() + -1593319903;
			h ^= entity.GetHashCode() + 1672228147;
			// A computed zero is replaced by TYPE_HASH. Otherwise the cache would look empty and
			// the hash would be recomputed on every call.
			hash = h == 0?TYPE_HASH:h;
		}
		return hash;
	}
}
}
