using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.renderschema;
namespace genrap.renderschema
{
/// <summary>
/// Immutable page: markup text plus its bitmap and vector image lists. Use the EMPTY lists for a
/// page with no images, since null is rejected.
/// </summary>
public class HTMLPage : ImmObject {
	private const int TYPE_HASH = 446302426;
	private volatile int hash;
	private readonly String content;
	private readonly global::genrap.renderschema.HTMLImages images;
	private readonly global::genrap.renderschema.HTMLVectorImages vectorImages;
	private HTMLPage(String content, global::genrap.renderschema.HTMLImages images, global::genrap.renderschema.HTMLVectorImages vectorImages){
		hash = 0;
		this.content
			= content;
		this.images
			= images;
		this.vectorImages = vectorImages;
	}
	/// <summary>
	/// All three parts must be non-null; a null throws a SchemaException before anything is built.
	/// </summary>
	public static HTMLPage create(String content, global::genrap.renderschema.HTMLImages images, global::genrap.renderschema.HTMLVectorImages vectorImages){
		SchemaException.ensure(content != null);
		SchemaException.ensure(images != null);
		SchemaException.ensure(vectorImages != null);
		return new HTMLPage(content, images,
				vectorImages);
	}
	public virtual String getContent(){
		return content;
	}
	public virtual global::genrap.renderschema.HTMLImages getImages(){
		return images;
	}
	public virtual global::genrap.renderschema.HTMLVectorImages getVectorImages(){
		return vectorImages;
	}
	public virtual HTMLPage setContent(String content){
		SchemaException.ensure(content != null);
		return new HTMLPage(content, images, vectorImages);
	}
	public virtual HTMLPage setImages(global::genrap.renderschema.HTMLImages images){
		SchemaException.ensure(images != null);
		return new HTMLPage(content, images, vectorImages);
	}
	public virtual HTMLPage setVectorImages(global::genrap.renderschema.HTMLVectorImages vectorImages){
		SchemaException.ensure(vectorImages != null);
		return new HTMLPage(content, images, vectorImages);
	}
	/// <summary>
	/// @param obj
	/// @return {@code true} if and only if the argument is not null and is
	/// a {@code genrap.renderschema.HTMLPage} object that has the same values of the
	/// following properties as this object: content= images= vectorImages=
	/// The values of the other properties are ignored.
	///</summary>
	public override bool Equals(Object obj){
		return obj is HTMLPage
				&& eq((HTMLPage)obj);
	}
	/// <summary>
	/// @param obj
	/// @return {@code true} if and only if the argument is not null and has
	/// the same values of the following properties as this object:
	/// content= images= vectorImages= The values of the other
	/// properties are ignored.
	///</summary>
	public virtual bool eq(HTMLPage obj){
		if(obj == null)
			return false;
		if(this == obj)
			return true;
		// Content is compared first, then both image lists by value in order, so the same images
		// in a different order make pages unequal.
		return eqContent(this, obj)
				&& eqImages(this, obj)
				&& eqVectorImages(this, obj);
	}
	private static bool eqContent(HTMLPage o1, HTMLPage o2){
		String v1 = o1.getContent();
		String v2 = o2.getContent();
		return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2));
	}
	private static bool eqImages(HTMLPage o1, HTMLPage o2){
		global::genrap.renderschema.HTMLImages v1 = o1.getImages();
		global::genrap.renderschema.HTMLImages v2 = o2.getImages();
		return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
	}
	private static bool eqVectorImages(HTMLPage o1, HTMLPage o2){
		global::genrap.renderschema.HTMLVectorImages v1 = o1.getVectorImages();
		global::genrap.renderschema.HTMLVectorImages v2 = o2.getVectorImages();
		return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
	}
	public override String ToString(){
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append("{");
		sb.Append("content=");
		sb.Append(getContent());
		sb.Append(", ");
		sb.Append("images=");
		sb.Append(getImages());
		sb.Append(", ");
		sb.Append("vectorImages=");
		sb.Append(getVectorImages());
		sb.Append("}");
		return sb.ToString();
	}
	/// <summary>
	/// The cached hash uses the list hashes, which come from the underlying arrays, so it follows
	/// the same value rules as eq.
	/// </summary>
	public override int GetHashCode(){
		if(hash == 0){
			int h;
			h = TYPE_HASH;
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(content) + -1452141271;
			h ^= images.GetHashCode() + 1785252808;
			h ^= vectorImages.GetHashCode() + 1792286443;
			// Zero is kept as the not-yet-computed marker, so a computed zero is stored as
			// TYPE_HASH.
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}
}
}
