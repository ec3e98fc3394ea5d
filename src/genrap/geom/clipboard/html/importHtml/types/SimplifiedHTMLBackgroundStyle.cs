/*
 * Pairs an optional background with a required SimplifiedCSSPositioningOptions in a value whose
 * fields are fixed at construction. The background is the only part allowed to be null, which is
 * why it is read through tryGetBackground and why equality and hashing handle a missing background
 * explicitly. Changes go through the set methods, which return new instances, and the hash is
 * computed once and cached.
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
public class SimplifiedHTMLBackgroundStyle : ImmObject {
	
	private SimplifiedHTMLBackgroundStyle(Background background, SimplifiedCSSPositioningOptions options) {
		this.hash = 0;
		this.background = background;
		this.options = options;
	}
	
	/// <summary>
	/// Only the options are checked; passing null for the background is the normal way to say there
	/// is no background.
	/// </summary>
	public static SimplifiedHTMLBackgroundStyle create(Background backgroundOrNull, SimplifiedCSSPositioningOptions options) {
		SchemaException.ensure(options != null);
		return new SimplifiedHTMLBackgroundStyle(backgroundOrNull, options);
	}
	
	public virtual Background tryGetBackground() { return background; }
	
	public virtual SimplifiedCSSPositioningOptions getOptions() { return options; }
	
	/// <summary>
	/// Accepts null with no check, so this is also how a background is cleared.
	/// </summary>
	public virtual SimplifiedHTMLBackgroundStyle setBackground(Background backgroundOrNull) {
		return new SimplifiedHTMLBackgroundStyle(backgroundOrNull, options);
	}
	
	public virtual SimplifiedHTMLBackgroundStyle setOptions(SimplifiedCSSPositioningOptions options) {
		SchemaException.ensure(options != null);
		return new SimplifiedHTMLBackgroundStyle(background, options);
	}
	
	public override bool Equals(object obj) { return (((obj is SimplifiedHTMLBackgroundStyle) && this.eq((SimplifiedHTMLBackgroundStyle)obj))); }
	
	public virtual bool eq(SimplifiedHTMLBackgroundStyle obj) {
		if (obj == null) { return false; }
		if ((object)this == (object)obj) { return true; }
		// The background is compared first, and the options are compared only if the backgrounds
		// match.
		return eqBackground(this, obj) && eqOptions(this, obj);
	}
	
	/// <summary>
	/// Two styles without a background compare equal on this part; a style with a background never
	/// equals one without.
	/// </summary>
	private static bool eqBackground(SimplifiedHTMLBackgroundStyle o1, SimplifiedHTMLBackgroundStyle o2) {
		Background v1 = o1.tryGetBackground();
		Background v2 = o2.tryGetBackground();
		if (v1 == null) {
			if (v2 != null) { return false; }
		} else if ((v2 == null) || !v1.eq(v2)) { return false; }
		return true;
	}
	
	private static bool eqOptions(SimplifiedHTMLBackgroundStyle o1, SimplifiedHTMLBackgroundStyle o2) {
		SimplifiedCSSPositioningOptions v1 = o1.getOptions();
		SimplifiedCSSPositioningOptions v2 = o2.getOptions();
		if (v1 == null) {
			if (v2 != null) { return false; }
		} else if ((v2 == null) || !v1.eq(v2)) { return false; }
		return true;
	}
	
	public override string ToString() {
		StringBuffer b = new StringBuffer();
		b.append("{");
		b.append("background=");
		b.append((object)this.tryGetBackground());
		b.append(", ");
		b.append("options=");
		b.append((object)this.getOptions());
		b.append("}");
		return b.ToString();
	}
	
	public override int GetHashCode() {
		if (this.hash == 0) {
			int x = TYPE_HASH;
			// A missing background contributes only the constant 868316798, so all styles with no
			// background and equal options hash the same.
			x ^= this.background != null ? this.background.GetHashCode() + 868316798 : 868316798;
			x ^= this.options.GetHashCode() + 641820494;
			// A zero result is swapped for TYPE_HASH, so the zero marker in hash always means "not
			// yet computed".
			this.hash = (x == 0) ? TYPE_HASH : x;
		}
		return this.hash;
	}
	
	private const int TYPE_HASH = 1456134016;
	private int hash;
	private readonly Background background;
	private readonly SimplifiedCSSPositioningOptions options;
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(0x408005)]
	public virtual object MemberwiseClone() {
		ObjectImpl.clone(((object)this));
		return base.MemberwiseClone();
	}
}


}
