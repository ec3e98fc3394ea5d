/*
 * Describes a content region as an immutable record of four long numbers x, y, w and h, an
 * RSReportContPtr and an RCElemRgns; CellRgnContent wraps one of these in its content case. create
 * rejects a null ptr or regions and builds the instance. Each setter returns a copy with one
 * component replaced. eq compares the numbers by value and the two references through their own eq
 * methods.
 */
namespace genrap.geom.geom_doc {

using genrap.reportschema.selAndPtrs ;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

public class ContentRgn: ImmObject {

// component  :  x
// type  :  long
// access  :  public
// component  :  y
// type  :  long
// access  :  public
// component  :  w
// type  :  long
// access  :  public
// component  :  h
// type  :  long
// access  :  public
// component  :  ptr
// type  :  RSReportContPtr
// access  :  public
// component  :  regions
// type  :  RCElemRgns
// access  :  public

	private static readonly int TYPE_HASH = -2036962880;
	private int hash;

	private readonly long x;

	private readonly long y;

	private readonly long w;

	private readonly long h;

	/// <summary>
	/// Non-null because of the checks in create and setPtr.
	/// </summary>
	private readonly RSReportContPtr ptr;

	/// <summary>
	/// Non-null because of the checks in create and setRegions.
	/// </summary>
	private readonly RCElemRgns regions;

    /// <summary>
    /// Only ptr and regions are checked for null; the four numbers are accepted with any value,
    /// negatives included.
    /// </summary>
    public static ContentRgn create(long x, long y, long w, long h, RSReportContPtr ptr, RCElemRgns regions) {
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(ptr != null);
		SchemaException.ensure(regions != null);
		return new ContentRgn(x, y, w, h, ptr, regions);
    }

	/// <summary>
	/// Private, so the null checks in create and the setters cannot be bypassed.
	/// </summary>
	private ContentRgn(long x, long y, long w, long h, RSReportContPtr ptr, RCElemRgns regions) {
		this.hash = 0;
		this.x = x;
		this.y = y;
		this.w = w;
		this.h = h;
		this.ptr = ptr;
		this.regions = regions;
	}

	public virtual long getX() {
		return x;
	}

	public virtual long getY() {
		return y;
	}

	public virtual long getW() {
		return w;
	}

	public virtual long getH() {
		return h;
	}

	public virtual RSReportContPtr getPtr() {
		return ptr;
	}

	public virtual RCElemRgns getRegions() {
		return regions;
	}

    /// <summary>
    /// Returns a new instance and leaves this one unchanged, so the result must be used; the other
    /// setters behave the same way.
    /// </summary>
    public virtual ContentRgn setX(long x) {
		SchemaException.ensure(true);
    	return new ContentRgn(x, y, w, h, this.ptr, this.regions);
    }
    
    public virtual ContentRgn setY(long y) {
		SchemaException.ensure(true);
    	return new ContentRgn(this.x, y, w, h, this.ptr, this.regions);
    }
    
    public virtual ContentRgn setW(long w) {
		SchemaException.ensure(true);
    	return new ContentRgn(this.x, y, w, h, this.ptr, this.regions);
    }
    
    public virtual ContentRgn setH(long h) {
		SchemaException.ensure(true);
    	return new ContentRgn(this.x, y, w, h, this.ptr, this.regions);
    }
    
    /// <summary>
    /// Keeps create's non-null rule for ptr, as setRegions does for regions.
    /// </summary>
    public virtual ContentRgn setPtr(RSReportContPtr ptr) {
		SchemaException.ensure(ptr != null);
    	return new ContentRgn(this.x, this.y, w, h, ptr, this.regions);
    }
    
    public virtual ContentRgn setRegions(RCElemRgns regions) {
		SchemaException.ensure(regions != null);
    	return new ContentRgn(this.x, this.y, w, h, this.ptr, regions);
    }

    /// <summary>
    /// Delegates to eq for another ContentRgn; other types and null give false.
    /// </summary>
    public override bool Equals (object obj) {
    	return obj is ContentRgn && eq((ContentRgn)obj);
	}

    /// <summary>
    /// Returns true at once for the same reference. Otherwise it compares x, y, w, h, ptr and
    /// regions in that order and stops at the first difference.
    /// </summary>
    public virtual bool eq(ContentRgn obj) {
    	if (obj == null) {
    		return false;
    	}
    	if ((object)this == (object)obj) {
    		return true;
    	}
    	return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj)
    		&& eqPtr(this, obj) && eqRegions(this, obj);
    }

    static bool eqX(ContentRgn o1, ContentRgn o2) {
    	long v1 = o1.getX();
    	long v2 = o2.getX();
    	return v1 == v2;
    }

    

    static bool eqY(ContentRgn o1, ContentRgn o2) {
    	long v1 = o1.getY();
    	long v2 = o2.getY();
    	return v1 == v2;
    }

    

    static bool eqW(ContentRgn o1, ContentRgn o2) {
    	long v1 = o1.getW();
    	long v2 = o2.getW();
    	return v1 == v2;
    }

    

    static bool eqH(ContentRgn o1, ContentRgn o2) {
    	long v1 = o1.getH();
    	long v2 = o2.getH();
    	return v1 == v2;
    }

    

    /// <summary>
    /// Two nulls count as equal and a single null as unequal; otherwise RSReportContPtr.eq decides.
    /// eqRegions follows the same pattern.
    /// </summary>
    static bool eqPtr(ContentRgn o1, ContentRgn o2) {
    	RSReportContPtr v1 = o1.getPtr();
    	RSReportContPtr v2 = o2.getPtr();
    	return v1==null?v2==null:v2==null?false:v1.eq(v2);
    }

    

    static bool eqRegions(ContentRgn o1, ContentRgn o2) {
    	RCElemRgns v1 = o1.getRegions();
    	RCElemRgns v2 = o2.getRegions();
    	return v1==null?v2==null:v2==null?false:v1.eq(v2);
    }

    /// <summary>
    /// Prints "{x=..., y=..., w=..., h=..., ptr=..., regions=...}" using each component's own
    /// string form.
    /// </summary>
    public override string ToString() {
       StringBuffer sb = new StringBuffer();
       sb.append("{");
       sb.append("x=");
       sb.append(this.getX());
       sb.append(", ");
       sb.append("y=");
       sb.append(this.getY());
       sb.append(", ");
       sb.append("w=");
       sb.append(this.getW());
       sb.append(", ");
       sb.append("h=");
       sb.append(this.getH());
       sb.append(", ");
       sb.append("ptr=");
       sb.append(this.getPtr());
       sb.append(", ");
       sb.append("regions=");
       sb.append(this.getRegions());
       sb.append("}");
       return sb.ToString();
    }

    /// <summary>
    /// Hides object.MemberwiseClone with a public virtual method that calls ObjectImpl.clone on
    /// this and then returns the shallow copy from the base method.
    /// </summary>
    public new virtual object MemberwiseClone() {
	   com.ms.vjsharp.lang.ObjectImpl.clone(this);
       return base.MemberwiseClone();
    }

} // algebraised datatype class

}
