/*
 * Holds one of two cases: a StringOrNullArray result (variant 0, made by createNoErr) or a
 * DataErrorInfo error (variant 1, made by createErr). The private constructor is the only place
 * that sets the pair, and it refuses a null value, so every instance carries a non-null payload of
 * the kind its variant names. Callers test isNoErr or isErr before calling asNoErr or asErr; the
 * accessor for the wrong case fails through SchemaException.ensure. The hash code is computed on
 * first request and cached in the only mutable field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl_common.types;
using genrap.odl.intf.types.datatypes;

namespace genrap.odl_common.types {

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class StringOrNullArrayOrError : ImmObject {
    private const int TYPE_HASH = 1630567047;

    /// <summary>
    /// Cached hash code. A value of 0 means it has not been computed yet, and GetHashCode never
    /// stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// 0 means the no-error case and 1 the error case; the two factory methods set no other value.
    /// </summary>
    private readonly int variant;
    private readonly System.Object value;

    private StringOrNullArrayOrError(int variant, System.Object value) : base() {
        this.hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    public static StringOrNullArrayOrError createNoErr(StringOrNullArray value) {
        return new StringOrNullArrayOrError(0, value);
    }

    public static StringOrNullArrayOrError createErr(DataErrorInfo value) {
        return new StringOrNullArrayOrError(1, value);
    }

    public virtual bool isNoErr() {
        return variant == 0;
    }

    /// <summary>
    /// Fails through ensure unless the variant is 0, so the cast below only ever sees a
    /// StringOrNullArray.
    /// </summary>
    public virtual StringOrNullArray asNoErr() {
        SchemaException.ensure(isNoErr());
        return (StringOrNullArray)value;
    }

    public virtual bool isErr() {
        return variant == 1;
    }

    public virtual DataErrorInfo asErr() {
        SchemaException.ensure(isErr());
        return (DataErrorInfo)value;
    }

    /// <summary>
    /// Returns without doing anything for either known variant; any other variant value goes to
    /// Err.errM.
    /// </summary>
    public virtual void match() {
        if (isNoErr()) return ; else if (isErr()) return ; else throw Err.errM(this);
    }

    /// <summary>
    /// Calls the checked accessor for the current variant and discards its result.
    /// </summary>
    public virtual void matchUnpack() {
        if (isNoErr()) asNoErr(); else if (isErr()) asErr(); else throw Err.errM(this);
    }

    public override System.String ToString() {
        if (isNoErr()) {
            return new java.lang.StringBuffer().append("noErr(").append((object)asNoErr()).append(")").ToString();
        } else if (isErr()) {
            return new java.lang.StringBuffer().append("err(").append((object)asErr()).append(")").ToString();
        } else {
            throw SchemaException.err();
        }
    }

    public virtual bool eq(StringOrNullArrayOrError obj) {
        if (obj == null) {
            return false;
        }
        if ((object)this == (object)obj) {
            return true;
        }
        // Equal only when both the variant and the payload match (the payload by Equals). A
        // no-error instance and an error instance are therefore never equal.
        return variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
    }

    public override bool Equals(System.Object obj) {
        return obj is StringOrNullArrayOrError && eq((StringOrNullArrayOrError)obj);
    }

    /// <summary>
    /// Combines a term derived from the variant with the payload's hash by XOR. The variant term
    /// for variant 0 is 0*(0-79)+1601 = 1601, and for variant 1 it is 1*(1-79)+1601 = 1523.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int h = variant * (variant - 79) + 1601;
            if (value != null) {
                h = h ^ (value is System.String ? StringImpl.hashCode((System.String)(value)) : ObjectImpl.hashCode(value));
            } else {
                h = h ^ TYPE_HASH;
            }
            // A computed 0 is replaced by TYPE_HASH, because a stored 0 would read as "not
            // computed" and force recomputation on every call.
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
