/*
 * Pairs a Rect with an LToken as an immutable value. Both parts are required non-null by create
 * and by the two setters, which return new instances instead of changing this one. eq compares
 * both parts through their own eq methods, and GetHashCode combines their hash codes once and
 * caches the result.
 */
namespace genrap.geom.geom_doc {

using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

public class DelimitingSign: ImmObject {

// component  :  rect
// type  :  Rect
// access  :  public
// component  :  token
// type  :  LToken
// access  :  public

	private static readonly int TYPE_HASH = -1028693051;
	/// <summary>
	/// Hash cache; zero means not yet computed, so GetHashCode never stores zero.
	/// </summary>
	private int hash;

	private readonly Rect rect;

	private readonly LToken token;

    /// <summary>
    /// Both arguments must be non-null; a null fails SchemaException.ensure before any instance is
    /// built.
    /// </summary>
    public static DelimitingSign create(Rect rect, LToken token) {
		SchemaException.ensure(rect != null);
		SchemaException.ensure(token != null);
		return new DelimitingSign(rect, token);
    }

	private DelimitingSign(Rect rect, LToken token) {
		this.hash = 0;
		this.rect = rect;
		this.token = token;
	}

	public virtual Rect getRect() {
		return rect;
	}

	public virtual LToken getToken() {
		return token;
	}

    public virtual DelimitingSign setRect(Rect rect) {
		SchemaException.ensure(rect != null);
    	return new DelimitingSign(rect, this.token);
    }
    
    public virtual DelimitingSign setToken(LToken token) {
		SchemaException.ensure(token != null);
    	return new DelimitingSign(this.rect, token);
    }

    public override bool Equals (object obj) {
    	return obj is DelimitingSign && eq((DelimitingSign)obj);
	}

    /// <summary>
    /// Returns true for the same reference; otherwise it compares rect first and then token.
    /// </summary>
    public virtual bool eq(DelimitingSign obj) {
    	if (obj == null) {
    		return false;
    	}
    	if ((object)this == (object)obj) {
    		return true;
    	}
    	return eqRect(this, obj) && eqToken(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal and a single null as unequal; otherwise Rect.eq decides. eqToken
    /// uses the same pattern with LToken.eq.
    /// </summary>
    static bool eqRect(DelimitingSign o1, DelimitingSign o2) {
    	Rect v1 = o1.getRect();
    	Rect v2 = o2.getRect();
    	return v1==null?v2==null:v2==null?false:v1.eq(v2);
    }

    

    static bool eqToken(DelimitingSign o1, DelimitingSign o2) {
    	LToken v1 = o1.getToken();
    	LToken v2 = o2.getToken();
    	return v1==null?v2==null:v2==null?false:v1.eq(v2);
    }

    public override string ToString() {
       StringBuffer sb = new StringBuffer();
       sb.append("{");
       sb.append("rect=");
       sb.append(this.getRect());
       sb.append(", ");
       sb.append("token=");
       sb.append(this.getToken());
       sb.append("}");
       return sb.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each part's hash plus a fixed offset. rect and token are read without
    /// null checks, relying on the checks in create and the setters. A zero result is replaced by
    /// TYPE_HASH so the cache is not mistaken for empty.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
        int result = TYPE_HASH;
        result ^= rect.GetHashCode() + -605702348;
        result ^= token.GetHashCode() + -1594751319;
        hash = result == 0 ? TYPE_HASH : result;
        }
        return hash;
    }

    public new virtual object MemberwiseClone() {
	   com.ms.vjsharp.lang.ObjectImpl.clone(this);
       return base.MemberwiseClone();
    }

} // algebraised datatype class

}
