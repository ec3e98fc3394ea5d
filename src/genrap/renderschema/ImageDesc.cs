using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.renderschema;
namespace genrap.renderschema
{
/// <summary>
/// Immutable vector image: pixel size, drawing commands and zoom. Width, height and zoom are not
/// range-checked, so zero or negative values are kept as given.
/// </summary>
public class ImageDesc : ImmObject {
	private const int TYPE_HASH = 1125324396;
	private volatile int hash;
	private readonly int width;
	private readonly int height;
	private readonly global::genrap.renderschema.DrawCmds drawCmds;
	private readonly double zoom;
	private ImageDesc(int width, int height, global::genrap.renderschema.DrawCmds drawCmds, double zoom){
		hash = 0;
		this.width = width;
		this.height = height;
		this.drawCmds = drawCmds;
		this.zoom = zoom;
	}
	/// <summary>
	/// Only drawCmds is checked for null; the other checks always pass.
	/// </summary>
	public static ImageDesc create(int width, int height, global::genrap.renderschema.DrawCmds drawCmds, double zoom){
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(drawCmds != null);
		SchemaException.ensure(true);
		return new ImageDesc(width, height, drawCmds, zoom);
	}
	public virtual int getWidth(){
		return width;
	}
	public virtual int getHeight(){
		return height;
	}
	public virtual global::genrap.renderschema.DrawCmds getDrawCmds(){
		return drawCmds;
	}
	public virtual double getZoom(){
		return zoom;
	}
	public virtual ImageDesc setWidth(int width){
		SchemaException.ensure(true);
		return new ImageDesc(width, height, drawCmds, zoom);
	}
	public virtual ImageDesc setHeight(int height){
		SchemaException.ensure(true);
		return new ImageDesc(width, height, drawCmds, zoom);
	}
	public virtual ImageDesc setDrawCmds(global::genrap.renderschema.DrawCmds drawCmds){
		SchemaException.ensure(drawCmds != null);
		return new ImageDesc(width, height, drawCmds, zoom);
	}
	public virtual ImageDesc setZoom(double zoom){
		SchemaException.ensure(true);
		return new ImageDesc(width, height, drawCmds, zoom);
	}
	/// <summary>
	/// @param obj
	/// @return {@code true} if and only if the argument is not null and is
	/// a {@code genrap.renderschema.ImageDesc} object that has the same values of the
	/// following properties as this object: width= height= drawCmds= zoom=
	/// The values of the other properties are ignored.
	///</summary>
	public override bool Equals(Object obj){
		return obj is ImageDesc
				&& eq((ImageDesc)obj);
	}
	/// <summary>
	/// @param obj
	/// @return {@code true} if and only if the argument is not null and has
	/// the same values of the following properties as this object: width=
	/// height= drawCmds= zoom= The values of the other properties
	/// are ignored.
	///</summary>
	public virtual bool eq(ImageDesc obj){
		if(obj == null)
			return false;
		if(this == obj)
			return true;
		return eqWidth(this, obj)
				&& eqHeight(this, obj)
				&& eqDrawCmds(this, obj)
				&& eqZoom(this, obj);
	}
	private static bool eqWidth(ImageDesc o1, ImageDesc o2){
		int v1 = o1.getWidth();
		int v2 = o2.getWidth();
		return (v1 == v2);
	}
	private static bool eqHeight(ImageDesc o1, ImageDesc o2){
		int v1 = o1.getHeight();
		int v2 = o2.getHeight();
		return (v1 == v2);
	}
	private static bool eqDrawCmds(ImageDesc o1, ImageDesc o2){
		global::genrap.renderschema.DrawCmds v1 = o1.getDrawCmds();
		global::genrap.renderschema.DrawCmds v2 = o2.getDrawCmds();
		return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
	}
	/// <summary>
	/// Plain == on doubles: a NaN zoom never equals itself, so such descriptions are never equal,
	/// and 0.0 equals -0.0.
	/// </summary>
	private static bool eqZoom(ImageDesc o1, ImageDesc o2){
		double v1 = o1.getZoom();
		double v2 = o2.getZoom();
		return (v1 == v2);
	}
	public override String ToString(){
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append("{");
		sb.Append("width=");
		sb.Append(getWidth());
		sb.Append(", ");
		sb.Append("height=");
		sb.Append(getHeight());
		sb.Append(", ");
		sb.Append("drawCmds=");
		sb.Append(getDrawCmds());
		sb.Append(", ");
		sb.Append("zoom=");
		// Zoom is printed through the J# Double.toString to match the other J# formatting.
		sb.Append(java.lang.Double.toString(getZoom()));
		sb.Append("}");
		return sb.ToString();
	}
	public override int GetHashCode(){
		if(hash == 0){
			int h;
			h = TYPE_HASH;
			h ^= width.GetHashCode() + -1592165770;
			h ^= height.GetHashCode() + 1749473911;
			h ^= drawCmds.GetHashCode() + 1968192301;
			// The zoom is folded in twice, once as is and once scaled by -2147483648, so zooms
			// that differ only in the fraction usually still hash differently.
			h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(zoom) ^ com.ms.vjsharp.util.Utilities.doubleToInt(zoom * -2.147483648E9)) + -605454045;
			// A computed zero is replaced by TYPE_HASH, since zero marks the cache as empty.
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}
}
}
