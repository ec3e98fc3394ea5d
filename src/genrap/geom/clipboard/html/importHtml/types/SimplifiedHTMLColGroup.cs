/*
 * Describes a column group as a required style, an integer span and a required SimplifiedHTMLCols
 * list of member columns, held in readonly fields. create and the set methods for the style and
 * the list reject null, and every set method returns a new group while leaving the receiver as it
 * was. Equality compares style, then span, then the column list, and the hash folds in all three
 * parts and is cached after the first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.geom.clipboard.html.importHtml.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SimplifiedHTMLColGroup : ImmObject {
	
	private SimplifiedHTMLColGroup(SimplifiedHTMLColStyle style, int span, SimplifiedHTMLCols cols) {
		this.hash = 0;
		this.style = style;
		this.span = span;
		this.cols = cols;
	}
	
	/// <summary>
	/// Style and cols must be non-null; an empty column list is given as SimplifiedHTMLCols.EMPTY
	/// rather than null. Span is stored without any range check.
	/// </summary>
	public static SimplifiedHTMLColGroup create(SimplifiedHTMLColStyle style, int span, SimplifiedHTMLCols cols) {
		SchemaException.ensure(style != null);
		SchemaException.ensure(true);
		SchemaException.ensure(cols != null);
		return new SimplifiedHTMLColGroup(style, span, cols);
	}
	
	public virtual SimplifiedHTMLColStyle getStyle() { return style; }
	
	public virtual int getSpan() { return span; }
	
	public virtual SimplifiedHTMLCols getCols() { return cols; }
	
	public virtual SimplifiedHTMLColGroup setStyle(SimplifiedHTMLColStyle style) {
		SchemaException.ensure(style != null);
		return new SimplifiedHTMLColGroup(style, span, cols);
	}
	
	public virtual SimplifiedHTMLColGroup setSpan(int span) {
		SchemaException.ensure(true);
		return new SimplifiedHTMLColGroup(style, span, cols);
	}
	
	public virtual SimplifiedHTMLColGroup setCols(SimplifiedHTMLCols cols) {
		SchemaException.ensure(cols != null);
		return new SimplifiedHTMLColGroup(style, span, cols);
	}
	
	public override bool Equals(object obj) { return (((obj is SimplifiedHTMLColGroup) && this.eq((SimplifiedHTMLColGroup)obj))); }
	
	public virtual bool eq(SimplifiedHTMLColGroup obj) {
		if (obj == null) { return false; }
		if ((object)this == (object)obj) { return true; }
		// The column list is compared last, and only when style and span already match, so the
		// element-by-element list comparison is skipped whenever a cheaper field differs.
		return (eqStyle(this, obj) && eqSpan(this, obj)) && eqCols(this, obj);
	}
	
	private static bool eqStyle(SimplifiedHTMLColGroup o1, SimplifiedHTMLColGroup o2) {
		SimplifiedHTMLColStyle v1 = o1.getStyle();
		SimplifiedHTMLColStyle v2 = o2.getStyle();
		if (v1 == null) {
			if (v2 != null) { return false; }
		} else if ((v2 == null) || !v1.eq(v2)) { return false; }
		return true;
	}
	
	private static bool eqSpan(SimplifiedHTMLColGroup o1, SimplifiedHTMLColGroup o2) { return o1.getSpan() == o2.getSpan(); }
	
	private static bool eqCols(SimplifiedHTMLColGroup o1, SimplifiedHTMLColGroup o2) {
		SimplifiedHTMLCols v1 = o1.getCols();
		SimplifiedHTMLCols v2 = o2.getCols();
		if (v1 == null) {
			if (v2 != null) { return false; }
		} else if ((v2 == null) || !v1.eq(v2)) { return false; }
		return true;
	}
	
	public override string ToString() {
		StringBuffer b = new StringBuffer();
		b.append("{");
		b.append("style=");
		b.append((object)this.getStyle());
		b.append(", ");
		b.append("span=");
		b.append(this.getSpan());
		b.append(", ");
		b.append("cols=");
		b.append((object)this.getCols());
		b.append("}");
		return b.ToString();
	}
	
	public override int GetHashCode() {
		if (this.hash == 0) {
			int x = TYPE_HASH;
			// The style and span offsets match those in SimplifiedHTMLCol, but TYPE_HASH and the
			// extra cols term differ. Because of this, a group and a single column with the same
			// style and span generally hash differently.
			x ^= this.style.GetHashCode() + -1595512223;
			x ^= this.span + -605662054;
			// The cols hash comes from SimplifiedHTMLCols.GetHashCode, which returns the hash of
			// its underlying array.
			x ^= this.cols.GetHashCode() + -606139325;
			this.hash = (x == 0) ? TYPE_HASH : x;
		}
		return this.hash;
	}
	
	private const int TYPE_HASH = -937180894;
	private int hash;
	private readonly SimplifiedHTMLColStyle style;
	private readonly int span;
	private readonly SimplifiedHTMLCols cols;
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(0x408005)]
	public virtual object MemberwiseClone() {
		ObjectImpl.clone(((object)this));
		return base.MemberwiseClone();
	}
}


}
