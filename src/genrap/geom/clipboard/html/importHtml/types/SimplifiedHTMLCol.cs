/*
 * Holds a required column style together with an integer span, as a value that is never altered
 * after construction. create and setStyle reject a null style, and each set method returns a new
 * instance rather than changing this one. eq compares the style through its own eq and the span as
 * a plain integer, and GetHashCode combines both and caches the result.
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
public class SimplifiedHTMLCol : ImmObject {
	
	private SimplifiedHTMLCol(SimplifiedHTMLColStyle style, int span) {
		this.hash = 0;
		this.style = style;
		this.span = span;
	}
	
	/// <summary>
	/// The style must be non-null. Span is passed through unchanged, so zero or negative spans are
	/// stored as given.
	/// </summary>
	public static SimplifiedHTMLCol create(SimplifiedHTMLColStyle style, int span) {
		SchemaException.ensure(style != null);
		SchemaException.ensure(true);
		return new SimplifiedHTMLCol(style, span);
	}
	
	public virtual SimplifiedHTMLColStyle getStyle() { return style; }
	
	public virtual int getSpan() { return span; }
	
	public virtual SimplifiedHTMLCol setStyle(SimplifiedHTMLColStyle style) {
		SchemaException.ensure(style != null);
		return new SimplifiedHTMLCol(style, span);
	}
	
	public virtual SimplifiedHTMLCol setSpan(int span) {
		SchemaException.ensure(true);
		return new SimplifiedHTMLCol(style, span);
	}
	
	public override bool Equals(object obj) { return (((obj is SimplifiedHTMLCol) && this.eq((SimplifiedHTMLCol)obj))); }
	
	public virtual bool eq(SimplifiedHTMLCol obj) {
		if (obj == null) { return false; }
		if ((object)this == (object)obj) { return true; }
		return (eqStyle(this, obj) && eqSpan(this, obj));
	}
	
	private static bool eqStyle(SimplifiedHTMLCol o1, SimplifiedHTMLCol o2) {
		SimplifiedHTMLColStyle v1 = o1.getStyle();
		SimplifiedHTMLColStyle v2 = o2.getStyle();
		if (v1 == null) {
			if (v2 != null) { return false; }
		} else if ((v2 == null) || !v1.eq(v2)) { return false; }
		return true;
	}
	
	/// <summary>
	/// Span is a value type, so a direct == comparison is all that is needed here.
	/// </summary>
	private static bool eqSpan(SimplifiedHTMLCol o1, SimplifiedHTMLCol o2) { return o1.getSpan() == o2.getSpan(); }
	
	public override string ToString() {
		StringBuffer b = new StringBuffer();
		b.append("{");
		b.append("style=");
		b.append((object)this.getStyle());
		b.append(", ");
		b.append("span=");
		b.append(this.getSpan());
		b.append("}");
		return b.ToString();
	}
	
	public override int GetHashCode() {
		if (this.hash == 0) {
			int x = TYPE_HASH;
			x ^= this.style.GetHashCode() + -1595512223;
			// Span goes into the hash directly. For example, span 1 XORs in 1 + -605662054 =
			// -605662053.
			x ^= this.span + -605662054;
			// Substituting TYPE_HASH for a zero result keeps the cache from being recalculated on
			// every call.
			this.hash = (x == 0) ? TYPE_HASH : x;
		}
		return this.hash;
	}
	
	private const int TYPE_HASH = -1825876131;
	private int hash;
	private readonly SimplifiedHTMLColStyle style;
	private readonly int span;
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(0x408005)]
	public virtual object MemberwiseClone() {
		ObjectImpl.clone(((object)this));
		return base.MemberwiseClone();
	}
}


}
