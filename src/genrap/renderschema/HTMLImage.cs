using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.renderschema;
namespace genrap.renderschema
{
/// <summary>
/// Immutable pair of image bytes and a name; setters return new copies.
/// </summary>
public class HTMLImage : ImmObject {
	private const int TYPE_HASH = 944360560;
	private volatile int hash;
	private readonly schema.runtime.datatypes.SchemaBinary data;
	private readonly String name;
	private HTMLImage(schema.runtime.datatypes.SchemaBinary data, String name){
		hash = 0;
		this.data
			= data;
		this.name = name;
	}
	public static HTMLImage create(schema.runtime.datatypes.SchemaBinary data, String name){
		// The cast to object forces a reference null check rather than any == operator
		// SchemaBinary may define.
		SchemaException.ensure((object)data != null);
		SchemaException.ensure(name != null);
		return new HTMLImage(data, name);
	}
	public virtual schema.runtime.datatypes.SchemaBinary getData(){
		return data;
	}
	public virtual String getName(){
		return name;
	}
	public virtual HTMLImage setData(schema.runtime.datatypes.SchemaBinary data){
		SchemaException.ensure((object)data != null);
		return new HTMLImage(data, name);
	}
	public virtual HTMLImage setName(String name){
		SchemaException.ensure(name != null);
		return new HTMLImage(data, name);
	}
	/// <summary>
	/// @param obj
	/// @return {@code true} if and only if the argument is not null and is
	/// a {@code genrap.renderschema.HTMLImage} object that has the same values of the
	/// following properties as this object: data= name= The values of
	/// the other properties are ignored.
	///</summary>
	public override bool Equals(Object obj){
		return obj is HTMLImage
				&& eq((HTMLImage)obj);
	}
	/// <summary>
	/// @param obj
	/// @return {@code true} if and only if the argument is not null and has
	/// the same values of the following properties as this object:
	/// data= name= The values of the other properties are
	/// ignored.
	///</summary>
	public virtual bool eq(HTMLImage obj){
		if(obj == null)
			return false;
		if(this == obj)
			return true;
		return eqData(this, obj)
				&& eqName(this, obj);
	}
	private static bool eqData(HTMLImage o1, HTMLImage o2){
		schema.runtime.datatypes.SchemaBinary v1 = o1.getData();
		schema.runtime.datatypes.SchemaBinary v2 = o2.getData();
		// The same object casts keep the null tests as reference checks; equality of the bytes
		// comes from SchemaBinary.Equals.
		return ((object)v1 == null ? (object)v2 == null : (object)v2 != null && v1.Equals(v2));
	}
	private static bool eqName(HTMLImage o1, HTMLImage o2){
		String v1 = o1.getName();
		String v2 = o2.getName();
		return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2));
	}
	public override String ToString(){
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append("{");
		sb.Append("data=");
		sb.Append(getData());
		sb.Append(", ");
		sb.Append("name=");
		sb.Append(getName());
		sb.Append("}");
		return sb.ToString();
	}
	/// <summary>
	/// Cached lazily like the other value types; a computed zero is stored as TYPE_HASH so the
	/// cache stays filled.
	/// </summary>
	public override int GetHashCode(){
		if(hash == 0){
			int h;
			h = TYPE_HASH;
			h ^= data.GetHashCode() + -606122758;
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}
}
}
