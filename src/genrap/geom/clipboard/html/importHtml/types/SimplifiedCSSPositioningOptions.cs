/*
 * Bundles a repeat option, vertical and horizontal position options, vertical and horizontal size
 * options and an origin option into one value that is never changed after construction. Callers
 * build it through create, which rejects a null for any of the six parts, and "change" it through
 * the set methods, each of which checks its one argument and returns a new instance carrying the
 * other five parts over unchanged. Equality is structural: eq compares the six parts through their
 * own eq methods. GetHashCode folds the six part hashes together once and caches the result in the
 * only non-readonly field.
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
public class SimplifiedCSSPositioningOptions : ImmObject {
	
	/// <summary>
	/// Does no checking of its own; it is reached only from create and the set methods, which each
	/// check for null first, so every instance holds six non-null parts.
	/// </summary>
	private SimplifiedCSSPositioningOptions(RepeatOpt repeatOpt, VertPosOpt vertPosOpt, HorizPosOpt horizPosOpt, SimplifiedCSSBackgroundSizeOption vertSizeOpt, SimplifiedCSSBackgroundSizeOption horizSizeOpt, OriginOpt originOpt) {
		// Zero here means the hash has not been computed yet; GetHashCode fills it in on first
		// use.
		this.hash = 0;
		this.repeatOpt = repeatOpt;
		this.vertPosOpt = vertPosOpt;
		this.horizPosOpt = horizPosOpt;
		this.vertSizeOpt = vertSizeOpt;
		this.horizSizeOpt = horizSizeOpt;
		this.originOpt = originOpt;
	}
	
	/// <summary>
	/// Each of the six checks runs before anything is built, so a null part fails here and no
	/// half-filled instance is ever made.
	/// </summary>
	public static SimplifiedCSSPositioningOptions create(RepeatOpt repeatOpt, VertPosOpt vertPosOpt, HorizPosOpt horizPosOpt, SimplifiedCSSBackgroundSizeOption vertSizeOpt, SimplifiedCSSBackgroundSizeOption horizSizeOpt, OriginOpt originOpt) {
		SchemaException.ensure(repeatOpt != null);
		SchemaException.ensure(vertPosOpt != null);
		SchemaException.ensure(horizPosOpt != null);
		SchemaException.ensure(vertSizeOpt != null);
		SchemaException.ensure(horizSizeOpt != null);
		SchemaException.ensure(originOpt != null);
		return new SimplifiedCSSPositioningOptions(repeatOpt, vertPosOpt, horizPosOpt, vertSizeOpt, horizSizeOpt, originOpt);
	}
	
	public virtual RepeatOpt getRepeatOpt() { return repeatOpt; }
	
	public virtual VertPosOpt getVertPosOpt() { return vertPosOpt; }
	
	public virtual HorizPosOpt getHorizPosOpt() { return horizPosOpt; }
	
	public virtual SimplifiedCSSBackgroundSizeOption getVertSizeOpt() { return vertSizeOpt; }
	
	public virtual SimplifiedCSSBackgroundSizeOption getHorizSizeOpt() { return horizSizeOpt; }
	
	public virtual OriginOpt getOriginOpt() { return originOpt; }
	
	/// <summary>
	/// Copy-on-write: the receiver keeps its old repeat option, and calls can be chained, e.g.
	/// opts.setRepeatOpt(r).setOriginOpt(o) builds two new instances in turn.
	/// </summary>
	public virtual SimplifiedCSSPositioningOptions setRepeatOpt(RepeatOpt repeatOpt) {
		SchemaException.ensure(repeatOpt != null);
		return new SimplifiedCSSPositioningOptions(repeatOpt, vertPosOpt, horizPosOpt, vertSizeOpt, horizSizeOpt, originOpt);
	}
	
	public virtual SimplifiedCSSPositioningOptions setVertPosOpt(VertPosOpt vertPosOpt) {
		SchemaException.ensure(vertPosOpt != null);
		return new SimplifiedCSSPositioningOptions(repeatOpt, vertPosOpt, horizPosOpt, vertSizeOpt, horizSizeOpt, originOpt);
	}
	
	public virtual SimplifiedCSSPositioningOptions setHorizPosOpt(HorizPosOpt horizPosOpt) {
		SchemaException.ensure(horizPosOpt != null);
		return new SimplifiedCSSPositioningOptions(repeatOpt, vertPosOpt, horizPosOpt, vertSizeOpt, horizSizeOpt, originOpt);
	}
	
	public virtual SimplifiedCSSPositioningOptions setVertSizeOpt(SimplifiedCSSBackgroundSizeOption vertSizeOpt) {
		SchemaException.ensure(vertSizeOpt != null);
		return new SimplifiedCSSPositioningOptions(repeatOpt, vertPosOpt, horizPosOpt, vertSizeOpt, horizSizeOpt, originOpt);
	}
	
	public virtual SimplifiedCSSPositioningOptions setHorizSizeOpt(SimplifiedCSSBackgroundSizeOption horizSizeOpt) {
		SchemaException.ensure(horizSizeOpt != null);
		return new SimplifiedCSSPositioningOptions(repeatOpt, vertPosOpt, horizPosOpt, vertSizeOpt, horizSizeOpt, originOpt);
	}
	
	public virtual SimplifiedCSSPositioningOptions setOriginOpt(OriginOpt originOpt) {
		SchemaException.ensure(originOpt != null);
		return new SimplifiedCSSPositioningOptions(repeatOpt, vertPosOpt, horizPosOpt, vertSizeOpt, horizSizeOpt, originOpt);
	}
	
	public override bool Equals(object obj) { return (((obj is SimplifiedCSSPositioningOptions) && this.eq((SimplifiedCSSPositioningOptions)obj))); }
	
	/// <summary>
	/// The reference test skips the field walk when both sides are the same instance; otherwise the
	/// parts are compared in declaration order and the &amp;&amp; chain stops at the first part
	/// that differs.
	/// </summary>
	public virtual bool eq(SimplifiedCSSPositioningOptions obj) {
		if (obj == null) { return false; }
		if ((object)this == (object)obj) { return true; }
		return (((eqRepeatOpt(this, obj) && eqVertPosOpt(this, obj)) && eqHorizPosOpt(this, obj)) && eqVertSizeOpt(this, obj)) && eqHorizSizeOpt(this, obj) && eqOriginOpt(this, obj);
	}
	
	/// <summary>
	/// Two nulls count as equal and one null as unequal; when both are present, the decision is
	/// left to the part's own eq.
	/// </summary>
	private static bool eqRepeatOpt(SimplifiedCSSPositioningOptions o1, SimplifiedCSSPositioningOptions o2) {
		RepeatOpt v1 = o1.getRepeatOpt();
		RepeatOpt v2 = o2.getRepeatOpt();
		if (v1 == null) {
			if (v2 != null) { return false; }
		} else if ((v2 == null) || !v1.eq(v2)) { return false; }
		return true;
	}
	
	private static bool eqVertPosOpt(SimplifiedCSSPositioningOptions o1, SimplifiedCSSPositioningOptions o2) {
		VertPosOpt v1 = o1.getVertPosOpt();
		VertPosOpt v2 = o2.getVertPosOpt();
		if (v1 == null) {
			if (v2 != null) { return false; }
		} else if ((v2 == null) || !v1.eq(v2)) { return false; }
		return true;
	}
	
	private static bool eqHorizPosOpt(SimplifiedCSSPositioningOptions o1, SimplifiedCSSPositioningOptions o2) {
		HorizPosOpt v1 = o1.getHorizPosOpt();
		HorizPosOpt v2 = o2.getHorizPosOpt();
		if (v1 == null) {
			if (v2 != null) { return false; }
		} else if ((v2 == null) || !v1.eq(v2)) { return false; }
		return true;
	}
	
	private static bool eqVertSizeOpt(SimplifiedCSSPositioningOptions o1, SimplifiedCSSPositioningOptions o2) {
		SimplifiedCSSBackgroundSizeOption v1 = o1.getVertSizeOpt();
		SimplifiedCSSBackgroundSizeOption v2 = o2.getVertSizeOpt();
		if (v1 == null) {
			if (v2 != null) { return false; }
		} else if ((v2 == null) || !v1.eq(v2)) { return false; }
		return true;
	}
	
	private static bool eqHorizSizeOpt(SimplifiedCSSPositioningOptions o1, SimplifiedCSSPositioningOptions o2) {
		SimplifiedCSSBackgroundSizeOption v1 = o1.getHorizSizeOpt();
		SimplifiedCSSBackgroundSizeOption v2 = o2.getHorizSizeOpt();
		if (v1 == null) {
			if (v2 != null) { return false; }
		} else if ((v2 == null) || !v1.eq(v2)) { return false; }
		return true;
	}
	
	private static bool eqOriginOpt(SimplifiedCSSPositioningOptions o1, SimplifiedCSSPositioningOptions o2) {
		OriginOpt v1 = o1.getOriginOpt();
		OriginOpt v2 = o2.getOriginOpt();
		if (v1 == null) {
			if (v2 != null) { return false; }
		} else if ((v2 == null) || !v1.eq(v2)) { return false; }
		return true;
	}
	
	/// <summary>
	/// Produces text of the form {repeatOpt=..., vertPosOpt=..., horizPosOpt=..., vertSizeOpt=...,
	/// horizSizeOpt=..., originOpt=...}, with each part rendered by its own ToString.
	/// </summary>
	public override string ToString() {
		StringBuffer b = new StringBuffer();
		b.append("{");
		b.append("repeatOpt=");
		b.append((object)this.getRepeatOpt());
		b.append(", ");
		b.append("vertPosOpt=");
		b.append((object)this.getVertPosOpt());
		b.append(", ");
		b.append("horizPosOpt=");
		b.append((object)this.getHorizPosOpt());
		b.append(", ");
		b.append("vertSizeOpt=");
		b.append((object)this.getVertSizeOpt());
		b.append(", ");
		b.append("horizSizeOpt=");
		b.append((object)this.getHorizSizeOpt());
		b.append(", ");
		b.append("originOpt=");
		b.append((object)this.getOriginOpt());
		b.append("}");
		return b.ToString();
	}
	
	/// <summary>
	/// Each part's hash is offset by its own constant before being XORed in. As a result, swapping
	/// two parts of the same type, such as the vertical and horizontal size options, generally
	/// yields a different hash.
	/// </summary>
	public override int GetHashCode() {
		if (this.hash == 0) {
			int x = TYPE_HASH;
			x ^= this.repeatOpt.GetHashCode() + 108385224;
			x ^= this.vertPosOpt.GetHashCode() + 1701922208;
			x ^= this.horizPosOpt.GetHashCode() + -1323424181;
			x ^= this.vertSizeOpt.GetHashCode() + -577161935;
			x ^= this.horizSizeOpt.GetHashCode() + 126380518;
			x ^= this.originOpt.GetHashCode() + 564388445;
			// If the XOR comes out as exactly 0, TYPE_HASH is stored in its place. Without this, a
			// zero result would look uncomputed and be recalculated on every call.
			this.hash = (x == 0) ? TYPE_HASH : x;
		}
		return this.hash;
	}
	
	/// <summary>
	/// Starting value for the hash fold, and also the substitute stored when the fold yields 0.
	/// </summary>
	private const int TYPE_HASH = -1112338160;
	private int hash;
	private readonly RepeatOpt repeatOpt;
	private readonly VertPosOpt vertPosOpt;
	private readonly HorizPosOpt horizPosOpt;
	private readonly SimplifiedCSSBackgroundSizeOption vertSizeOpt;
	private readonly SimplifiedCSSBackgroundSizeOption horizSizeOpt;
	private readonly OriginOpt originOpt;
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(0x408005)]
	public virtual object MemberwiseClone() {
		ObjectImpl.clone(((object)this));
		return base.MemberwiseClone();
	}
}


}
