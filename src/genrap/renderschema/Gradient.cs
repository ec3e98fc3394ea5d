using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.renderschema;
namespace genrap.renderschema
{
/// <summary>
/// Immutable value holding two colour strings and a rectangle; every setter returns a new copy and
/// leaves this one unchanged.
/// </summary>
public class Gradient : ImmObject {
	private const int TYPE_HASH = 154295120;
	private volatile int hash;
	private readonly String color1;
	private readonly String color2;
	private readonly global::genrap.renderschema.Rect rect;
	/// <summary>
	/// Only create and the setters call this, so every field is known to be non-null once the
	/// object is built.
	/// </summary>
	private Gradient(String color1, String color2, global::genrap.renderschema.Rect rect){
		hash = 0;
		this.color1
			= color1;
		this.color2 = color2;
		this.rect = rect;
	}
	/// <summary>
	/// Rejects a null colour or rect with a SchemaException, which lets eq and GetHashCode use the
	/// fields without null checks.
	/// </summary>
	public static Gradient create(String color1, String color2, global::genrap.renderschema.Rect rect){
		SchemaException.ensure(color1 != null);
		SchemaException.ensure(color2 != null);
		SchemaException.ensure(rect != null);
		return new Gradient(color1, color2, rect);
	}
	public virtual String getColor1(){
		return color1;
	}
	public virtual String getColor2(){
		return color2;
	}
	public virtual global::genrap.renderschema.Rect getRect(){
		return rect;
	}
	public virtual Gradient setColor1(String color1){
		SchemaException.ensure(color1 != null);
		return new Gradient(color1, color2, rect);
	}
	public virtual Gradient setColor2(String color2){
		SchemaException.ensure(color2 != null);
		return new Gradient(color1, color2, rect);
	}
	public virtual Gradient setRect(global::genrap.renderschema.Rect rect){
		SchemaException.ensure(rect != null);
		return new Gradient(color1, color2, rect);
	}
	/// <summary>
	/// @param obj
	/// @return {@code true} if and only if the argument is not null and is
	/// a {@code genrap.renderschema.Gradient} object that has the same values of the
	/// following properties as this object: color1= color2= rect= The
	/// values of the other properties are ignored.
	///</summary>
	public override bool Equals(Object obj){
		return obj is Gradient
				&& eq((Gradient)obj);
	}
	/// <summary>
	/// @param obj
	/// @return {@code true} if and only if the argument is not null and has
	/// the same values of the following properties as this object:
	/// color1= color2= rect= The values of the other properties
	/// are ignored.
	///</summary>
	public virtual bool eq(Gradient obj){
		if(obj == null)
			return false;
		if(this == obj)
			return true;
		// Rect is compared with its own eq, so two distinct but equal rectangles make the
		// gradients equal.
		return eqColor1(this, obj)
				&& eqColor2(this, obj)
				&& eqRect(this, obj);
	}
	private static bool eqColor1(Gradient o1, Gradient o2){
		String v1 = o1.getColor1();
		String v2 = o2.getColor1();
		return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2));
	}
	private static bool eqColor2(Gradient o1, Gradient o2){
		String v1 = o1.getColor2();
		String v2 = o2.getColor2();
		return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2));
	}
	private static bool eqRect(Gradient o1, Gradient o2){
		global::genrap.renderschema.Rect v1 = o1.getRect();
		global::genrap.renderschema.Rect v2 = o2.getRect();
		return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
	}
	public override String ToString(){
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append("{");
		sb.Append("color1=");
		sb.Append(getColor1());
		sb.Append(", ");
		sb.Append("color2=");
		sb.Append(getColor2());
		sb.Append(", ");
		sb.Append("rect=");
		sb.Append(getRect());
		sb.Append("}");
		return sb.ToString();
	}
	/// <summary>
	/// The hash is computed on first use and cached; zero means not yet computed, so a result of
	/// zero is replaced by TYPE_HASH to keep it from being recomputed every call.
	/// </summary>
	public override int GetHashCode(){
		if(hash == 0){
			int h;
			h = TYPE_HASH;
			// Each field adds its own constant before the XOR, so swapping color1 and color2
			// usually gives a different hash.
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(color1) + 1615660670;
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(color2) + 1615660671;
			h ^= rect.GetHashCode() + -605702348;
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}
}
}
