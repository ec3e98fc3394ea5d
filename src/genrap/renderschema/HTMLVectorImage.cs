using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.renderschema;
namespace genrap.renderschema
{
/// <summary>
/// Immutable pairing of a vector image description with the name it is referred to by.
/// </summary>
public class HTMLVectorImage : ImmObject {
	private const int TYPE_HASH = -310187731;
	private volatile int hash;
	private readonly global::genrap.renderschema.ImageDesc image;
	private readonly String name;
	private HTMLVectorImage(global::genrap.renderschema.ImageDesc image, String name){
		hash = 0;
		this.image
			= image;
		this.name = name;
	}
	/// <summary>
	/// Image and name must be non-null; a null throws a SchemaException.
	/// </summary>
	public static HTMLVectorImage create(global::genrap.renderschema.ImageDesc image, String name){
		SchemaException.ensure(image != null);
		SchemaException.ensure(name != null);
		return new HTMLVectorImage(image, name);
	}
	public virtual global::genrap.renderschema.ImageDesc getImage(){
		return image;
	}
	public virtual String getName(){
		return name;
	}
	public virtual HTMLVectorImage setImage(global::genrap.renderschema.ImageDesc image){
		SchemaException.ensure(image != null);
		return new HTMLVectorImage(image, name);
	}
	public virtual HTMLVectorImage setName(String name){
		SchemaException.ensure(name != null);
		return new HTMLVectorImage(image, name);
	}
	/// <summary>
	/// @param obj
	/// @return {@code true} if and only if the argument is not null and is
	/// a {@code genrap.renderschema.HTMLVectorImage} object that has the same values of
	/// the following properties as this object: image= name= The
	/// values of the other properties are ignored.
	///</summary>
	public override bool Equals(Object obj){
		return obj is HTMLVectorImage
				&& eq((HTMLVectorImage)obj);
	}
	/// <summary>
	/// @param obj
	/// @return {@code true} if and only if the argument is not null and has
	/// the same values of the following properties as this object:
	/// image= name= The values of the other properties are ignored.
	///</summary>
	public virtual bool eq(HTMLVectorImage obj){
		if(obj == null)
			return false;
		if(this == obj)
			return true;
		return eqImage(this, obj)
				&& eqName(this, obj);
	}
	private static bool eqImage(HTMLVectorImage o1, HTMLVectorImage o2){
		global::genrap.renderschema.ImageDesc v1 = o1.getImage();
		global::genrap.renderschema.ImageDesc v2 = o2.getImage();
		// Descriptions are compared with ImageDesc.eq, so width, height, commands and zoom must
		// all match.
		return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
	}
	private static bool eqName(HTMLVectorImage o1, HTMLVectorImage o2){
		String v1 = o1.getName();
		String v2 = o2.getName();
		return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2));
	}
	public override String ToString(){
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append("{");
		sb.Append("image=");
		sb.Append(getImage());
		sb.Append(", ");
		sb.Append("name=");
		sb.Append(getName());
		sb.Append("}");
		return sb.ToString();
	}
	/// <summary>
	/// Lazily cached; the name term uses the same added constant as HTMLImage, but TYPE_HASH
	/// differs between the two types.
	/// </summary>
	public override int GetHashCode(){
		if(hash == 0){
			int h;
			h = TYPE_HASH;
			h ^= image.GetHashCode() + -1604979189;
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}
}
}
