using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.renderschema;
namespace genrap.renderschema
{
/// <summary>
/// Immutable line end point with 64-bit coordinates; no range checks are made.
/// </summary>
public class LineSegmentTo : ImmObject {
	private const int TYPE_HASH = 1751972698;
	private volatile int hash;
	private readonly long x;
	private readonly long y;
	private LineSegmentTo(long x, long y){
		hash = 0;
		this.x = x;
		this.y = y;
	}
	/// <summary>
	/// Any long values are accepted; both checks always pass.
	/// </summary>
	public static LineSegmentTo create(long x, long y){
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		return new LineSegmentTo(x, y);
	}
	public virtual long getX(){
		return x;
	}
	public virtual long getY(){
		return y;
	}
	public virtual LineSegmentTo setX(long x){
		SchemaException.ensure(true);
		return new LineSegmentTo(x, y);
	}
	public virtual LineSegmentTo setY(long y){
		SchemaException.ensure(true);
		return new LineSegmentTo(x, y);
	}
	/// <summary>
	/// @param obj
	/// @return {@code true} if and only if the argument is not null and is
	/// a {@code genrap.renderschema.LineSegmentTo} object that has the same values of the
	/// following properties as this object: x= y= The values of the
	/// other properties are ignored.
	///</summary>
	public override bool Equals(Object obj){
		return obj is LineSegmentTo
				&& eq((LineSegmentTo)obj);
	}
	public override int GetHashCode(){
		int h = hash;
		if(h == 0){
			unchecked {
				h = TYPE_HASH;
				h = h * 31 + x.GetHashCode();
				h = h * 31 + y.GetHashCode();
			}
			hash = h;
		}
		return h;
	}
	/// <summary>
	/// @param obj
	/// @return {@code true} if and only if the argument is not null and has
	/// the same values of the following properties as this object: x= y=
	/// The values of the other properties are ignored.
	///</summary>
	public virtual bool eq(LineSegmentTo obj){
		if(obj == null)
			return false;
		if(this == obj)
			return true;
		// Equal only when both coordinates match exactly.
		return eqX(this, obj)
				&& eqY(this, obj);
	}
	private static bool eqX(LineSegmentTo o1, LineSegmentTo o2){
		long v1 = o1.getX();
		long v2 = o2.getX();
		return (v1 == v2);
	}
	private static bool eqY(LineSegmentTo o1, LineSegmentTo o2){
		long v1 = o1.getY();
		long v2 = o2.getY();
		return (v1 == v2);
	}
	/// <summary>
	/// Prints as {x=1, y=2} for the point (1, 2).
	/// </summary>
	public override String ToString(){
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append("{");
		sb.Append("x=");
		sb.Append(getX());
		sb.Append(", ");
		sb.Append("y=");
		sb.Append(getY());
		sb.Append("}");
		return sb.ToString();
	}
}
}
