/*
 * Describes a chart region as an immutable record of ten components: four long numbers x, y, w and
 * h, a VChartRgn, a content position, TextLines, delimiting signs before and after the element,
 * and a hidden flag. create checks the arguments and builds an instance. Each setter returns a
 * copy with one component replaced and keeps the same non-null check for reference components. eq
 * compares all ten components, using each type's eq for references, while GetHashCode mixes only
 * the primitive components and caches the result.
 */
namespace genrap.geom.geom_doc {

using genrap.geom.chart.intf.types.doc ;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

public class ChartRgn: ImmObject {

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
// component  :  chart
// type  :  VChartRgn
// access  :  public
// component  :  contentPos
// type  :  int
// access  :  public
// component  :  lines
// type  :  TextLines
// access  :  public
// component  :  beforeElemSign
// type  :  DelimitingSign
// access  :  public
// component  :  afterElemSign
// type  :  DelimitingSign
// access  :  public
// component  :  isHidden
// type  :  bool
// access  :  public

	private static readonly int TYPE_HASH = 1501124667;
	/// <summary>
	/// Kept at zero by every constructor; GetHashCode fills this cache on first use.
	/// </summary>
	private int hash;

	/// <summary>
	/// Together with y, w and h, this is compared by value in eq and mixed into the hash code; no
	/// range is enforced.
	/// </summary>
	private readonly long x;

	private readonly long y;

	private readonly long w;

	private readonly long h;

	/// <summary>
	/// Must be non-null: create and setChart both check it.
	/// </summary>
	private readonly VChartRgn chart;

	/// <summary>
	/// Plain int with no range check; GetHashCode adds it directly.
	/// </summary>
	private readonly int contentPos;

	/// <summary>
	/// Non-null because of the checks in create and setLines.
	/// </summary>
	private readonly TextLines lines;

	/// <summary>
	/// Both signs are required non-null by create and by their setters; they count in eq but are
	/// left out of the hash code.
	/// </summary>
	private readonly DelimitingSign beforeElemSign;

	private readonly DelimitingSign afterElemSign;

	/// <summary>
	/// Contributes 1 or 0 to the hash code.
	/// </summary>
	private readonly bool isHidden;

    /// <summary>
    /// Rejects a null chart, lines, beforeElemSign or afterElemSign through SchemaException.ensure;
    /// the numeric arguments and isHidden are accepted with any value.
    /// </summary>
    public static ChartRgn create(long x, long y, long w, long h, VChartRgn chart, int contentPos, TextLines lines, DelimitingSign beforeElemSign, DelimitingSign afterElemSign, bool isHidden) {
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(chart != null);
		SchemaException.ensure(true);
		SchemaException.ensure(lines != null);
		SchemaException.ensure(beforeElemSign != null);
		SchemaException.ensure(afterElemSign != null);
		SchemaException.ensure(isHidden == false || isHidden == true);
		return new ChartRgn(x, y, w, h, chart, contentPos, lines, beforeElemSign, afterElemSign, isHidden);
    }

	/// <summary>
	/// Private, so instances come only from create or the setters, which do the null checks; the
	/// arguments are stored as given.
	/// </summary>
	private ChartRgn(long x, long y, long w, long h, VChartRgn chart, int contentPos, TextLines lines, DelimitingSign beforeElemSign, DelimitingSign afterElemSign, bool isHidden) {
		this.hash = 0;
		this.x = x;
		this.y = y;
		this.w = w;
		this.h = h;
		this.chart = chart;
		this.contentPos = contentPos;
		this.lines = lines;
		this.beforeElemSign = beforeElemSign;
		this.afterElemSign = afterElemSign;
		this.isHidden = isHidden;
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

	public virtual VChartRgn getChart() {
		return this.chart;
	}

	public virtual int getContentPos() {
		return @contentPos;
	}

	public virtual TextLines getLines() {
		return lines;
	}

	public virtual DelimitingSign getBeforeElemSign() {
		return beforeElemSign;
	}

	public virtual DelimitingSign getAfterElemSign() {
		return afterElemSign;
	}

	public virtual bool getIsHidden() {
		return isHidden;
	}

    /// <summary>
    /// Returns a new instance and leaves this one unchanged, so callers must use the result; the
    /// other setters behave the same way.
    /// </summary>
    public virtual ChartRgn setX(long x) {
		SchemaException.ensure(true);
    	return new ChartRgn(x, y, w, h, this.chart, this.contentPos, this.lines, this.beforeElemSign, this.afterElemSign, this.isHidden);
    }
    
    public virtual ChartRgn setY(long y) {
		SchemaException.ensure(true);
    	return new ChartRgn(this.x, y, w, h, this.chart, this.contentPos, this.lines, this.beforeElemSign, this.afterElemSign, this.isHidden);
    }
    
    public virtual ChartRgn setW(long w) {
		SchemaException.ensure(true);
    	return new ChartRgn(this.x, y, w, h, this.chart, this.contentPos, this.lines, this.beforeElemSign, this.afterElemSign, this.isHidden);
    }
    
    public virtual ChartRgn setH(long h) {
		SchemaException.ensure(true);
    	return new ChartRgn(this.x, y, w, h, this.chart, this.contentPos, this.lines, this.beforeElemSign, this.afterElemSign, this.isHidden);
    }
    
    /// <summary>
    /// Keeps the non-null rule from create, as setLines and both sign setters do for their
    /// components.
    /// </summary>
    public virtual ChartRgn setChart(VChartRgn chart) {
		SchemaException.ensure(chart != null);
    	return new ChartRgn(this.x, this.y, w, h, chart, this.contentPos, this.lines, this.beforeElemSign, this.afterElemSign, this.isHidden);
    }
    
    public virtual ChartRgn setContentPos(int contentPos) {
		SchemaException.ensure(true);
    	return new ChartRgn(this.x, this.y, w, h, this.chart, contentPos, this.lines, this.beforeElemSign, this.afterElemSign, this.isHidden);
    }
    
    public virtual ChartRgn setLines(TextLines lines) {
		SchemaException.ensure(lines != null);
    	return new ChartRgn(this.x, this.y, w, h, this.chart, this.contentPos, lines, this.beforeElemSign, this.afterElemSign, this.isHidden);
    }
    
    public virtual ChartRgn setBeforeElemSign(DelimitingSign beforeElemSign) {
		SchemaException.ensure(beforeElemSign != null);
    	return new ChartRgn(this.x, this.y, w, h, this.chart, this.contentPos, this.lines, beforeElemSign, this.afterElemSign, this.isHidden);
    }
    
    public virtual ChartRgn setAfterElemSign(DelimitingSign afterElemSign) {
		SchemaException.ensure(afterElemSign != null);
    	return new ChartRgn(this.x, this.y, w, h, this.chart, this.contentPos, this.lines, this.beforeElemSign, afterElemSign, this.isHidden);
    }
    
    public virtual ChartRgn setIsHidden(bool isHidden) {
		SchemaException.ensure(isHidden == false || isHidden == true);
    	return new ChartRgn(this.x, this.y, w, h, this.chart, this.contentPos, this.lines, this.beforeElemSign, this.afterElemSign, isHidden);
    }

    /// <summary>
    /// Delegates to eq for another ChartRgn; any other type, including null, gives false.
    /// </summary>
    public override bool Equals (object obj) {
    	return obj is ChartRgn && eq((ChartRgn)obj);
	}

    /// <summary>
    /// Starts at TYPE_HASH. For each of x, y, w, h, contentPos and isHidden, it multiplies by 31
    /// and adds that component's hash, wrapping on overflow inside unchecked. For example, when
    /// isHidden is true the final step adds 1, and when it is false it adds 0. The hash stays
    /// consistent with eq because objects that eq accepts also agree on these six components.
    /// </summary>
    public override int GetHashCode() {
    	int hc = hash;
    	if (hc == 0) {
    		unchecked {
    			hc = TYPE_HASH;
    			hc = hc * 31 + x.GetHashCode();
    			hc = hc * 31 + y.GetHashCode();
    			hc = hc * 31 + w.GetHashCode();
    			hc = hc * 31 + h.GetHashCode();
    			hc = hc * 31 + contentPos;
    			hc = hc * 31 + (isHidden ? 1 : 0);
    		}
    		hash = hc;
    	}
    	return hc;
    }

    /// <summary>
    /// Returns true at once for the same reference. Otherwise it short-circuits through the
    /// per-component helpers in declaration order and stops at the first difference.
    /// </summary>
    public virtual bool eq(ChartRgn obj) {
    	if (obj == null) {
    		return false;
    	}
    	if ((object)this == (object)obj) {
    		return true;
    	}
    	return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj)
    		&& eqChart(this, obj) && eqContentPos(this, obj) && eqLines(this, obj)
    		&& eqBeforeElemSign(this, obj) && eqAfterElemSign(this, obj) && eqIsHidden(this, obj);
    }

    static bool eqX(ChartRgn o1, ChartRgn o2) {
    	long v1 = o1.getX();
    	long v2 = o2.getX();
    	return v1 == v2;
    }

    

    static bool eqY(ChartRgn o1, ChartRgn o2) {
    	long v1 = o1.getY();
    	long v2 = o2.getY();
    	return v1 == v2;
    }

    

    static bool eqW(ChartRgn o1, ChartRgn o2) {
    	long v1 = o1.getW();
    	long v2 = o2.getW();
    	return v1 == v2;
    }

    

    static bool eqH(ChartRgn o1, ChartRgn o2) {
    	long v1 = o1.getH();
    	long v2 = o2.getH();
    	return v1 == v2;
    }

    

    /// <summary>
    /// Treats two nulls as equal and a single null as unequal before calling VChartRgn.eq; the
    /// helpers for lines and both signs follow the same pattern.
    /// </summary>
    static bool eqChart(ChartRgn o1, ChartRgn o2) {
    	VChartRgn v1 = o1.getChart();
    	VChartRgn v2 = o2.getChart();
    	return v1==null?v2==null:v2==null?false:v1.eq(v2);
    }

    

    static bool eqContentPos(ChartRgn o1, ChartRgn o2) {
    	int v1 = o1.getContentPos();
    	int v2 = o2.getContentPos();
    	return v1 == v2;
    }

    

    static bool eqLines(ChartRgn o1, ChartRgn o2) {
    	TextLines v1 = o1.getLines();
    	TextLines v2 = o2.getLines();
    	return v1==null?v2==null:v2==null?false:v1.eq(v2);
    }

    

    static bool eqBeforeElemSign(ChartRgn o1, ChartRgn o2) {
    	DelimitingSign v1 = o1.getBeforeElemSign();
    	DelimitingSign v2 = o2.getBeforeElemSign();
    	return v1==null?v2==null:v2==null?false:v1.eq(v2);
    }

    

    static bool eqAfterElemSign(ChartRgn o1, ChartRgn o2) {
    	DelimitingSign v1 = o1.getAfterElemSign();
    	DelimitingSign v2 = o2.getAfterElemSign();
    	return v1==null?v2==null:v2==null?false:v1.eq(v2);
    }

    

    static bool eqIsHidden(ChartRgn o1, ChartRgn o2) {
    	bool v1 = o1.getIsHidden();
    	bool v2 = o2.getIsHidden();
    	return v1 == v2;
    }

    /// <summary>
    /// Prints "{x=..., y=..., ..., isHidden=...}" with each component's own string form, in
    /// declaration order.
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
       sb.append("chart=");
       sb.append(this.getChart());
       sb.append(", ");
       sb.append("contentPos=");
       sb.append(this.getContentPos());
       sb.append(", ");
       sb.append("lines=");
       sb.append(this.getLines());
       sb.append(", ");
       sb.append("beforeElemSign=");
       sb.append(this.getBeforeElemSign());
       sb.append(", ");
       sb.append("afterElemSign=");
       sb.append(this.getAfterElemSign());
       sb.append(", ");
       sb.append("isHidden=");
       sb.append(this.getIsHidden());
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
