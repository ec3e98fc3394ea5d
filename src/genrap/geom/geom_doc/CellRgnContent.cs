/*
 * Represents a cell region's content as a tagged value with two cases. Variant 0 wraps a non-null
 * ContentRgn, built by createContent or mkContent, and variant 1 is the shared empty-continuation
 * instance, which has no value. Callers test the case with isContent or isEmptyContinuation before
 * calling asContent, which fails for the other case. Equality compares the variant and the wrapped
 * value, and the hash code is computed once and then cached.
 */
namespace genrap.geom.geom_doc {

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;

public class CellRgnContent: ImmObject {

	private static readonly int TYPE_HASH = 1810529410;
	/// <summary>
	/// Cache for GetHashCode; zero means not yet computed, which is why GetHashCode maps a zero
	/// result to TYPE_HASH.
	/// </summary>
	private int hash;

    public static CellRgnContent createContent(ContentRgn value) {
		return new CellRgnContent(0, value);
    }

    /// <summary>
    /// Returns the same singleton every time, so any two empty continuations are also
    /// reference-equal.
    /// </summary>
    public static CellRgnContent createEmptyContinuation() {
        return CONST_EMPTYCONTINUATION;
    }

	private static readonly CellRgnContent CONST_EMPTYCONTINUATION = new CellRgnContent(1);
	private readonly int variant;
	private readonly object value;

	private CellRgnContent(int variant) {
		this.hash = 0;
		this.variant = variant;
		this.value = null;
	}
	private CellRgnContent(int variant, object value) {
		this.hash = 0;
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

    public static CellRgnContent mkContent(long x, long y, long w, long h, genrap .reportschema .selAndPtrs .RSReportContPtr ptr, RCElemRgns regions) {
	    return CellRgnContent.createContent(ContentRgn.create(x, y, w, h, ptr, regions));
    }

    public virtual bool isContent() {
        return variant == 0;
    }
    public virtual ContentRgn asContent() {
        SchemaException.ensure(isContent());
        return (ContentRgn) value;
    }
    public virtual bool isEmptyContinuation() {
        return variant == 1;
    }

	/// <summary>
	/// The factories here only create variants 0 and 1; any other variant raises Err.errM.
	/// </summary>
	public virtual void match() {
        if (isContent()) {}
        else if (isEmptyContinuation()) {}
        else throw Err.errM(this);
	}
	public virtual void matchUnpack() {
        if (isContent()) {
            ContentRgn content = asContent();
        }
        else if (isEmptyContinuation()) {}
        else throw Err.errM(this);
	}

    public override string ToString() {
        if (isContent()) { return "content(" + asContent() + ")";}
        if (isEmptyContinuation()) { return "emptyContinuation";}
        throw SchemaException.err();
    }

    public virtual bool eq(CellRgnContent obj) {
        if (obj == null) {
            return false;
        }
        if ((object)this == (object)obj) {
            return true;
        }
        // Two content values are equal when the wrapped ContentRgn objects are Equals; two empty
        // continuations both hold null and so compare equal.
        return variant == obj.variant
            && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals (object obj) {
            return obj is CellRgnContent && eq ((CellRgnContent) obj);
	}

    public override int GetHashCode() {
        if (hash == 0) {
        // Seeds from the variant: 0 gives 0*(-79)+1601 = 1601, and 1 gives 1*(-78)+1601 = 1523.
        // The content case then XORs in the value's hash, and the empty case XORs in TYPE_HASH.
        int result = variant * (variant - 79) + 1601;
        if (value != null) {
            result ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
        } else {
            result ^= TYPE_HASH;
        }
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
