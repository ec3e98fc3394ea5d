namespace genrap.reportschema.document
{

using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

//documentation start(**)

/// <summary>
///Default value when prompting for report or document parameters.
///
///The type is represented by two subtypes:
///- **none**
///- **value**: a default value (a string)
/// </summary>

//documentation end(EnumDefault)
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EnumDefault : schema.runtime.datatypes.ImmObject {
    ///
    ///Internal null hash value.
    ///
    private const  int TYPE_HASH = -693760544;
    ///
    ///Internal hash value.
    ///
    private  int hash;
    /// <summary>
    /// Shared singleton for the "none" variant; createNone always returns this same instance, so
    /// reference comparison works for it.
    /// </summary>
    private static readonly   EnumDefault CONST_NONE;
    static EnumDefault() {
        // Variant 0 is "none" and 1 is "value"; isNone and isValue depend on these exact numbers.
        CONST_NONE = new EnumDefault(0);
    }

    //documentation start(none)

    /// <summary>
    /// No value type.
    /// </summary>

    //documentation end(none)
    ///
    /// <param >variant No value type.
    ///</param>
    //documentation start(value)

    /// <summary>
    /// Value type..
    /// </summary>

    //documentation end(value)
    ///
    /// <param >value Value type..
    ///</param>
    private readonly int variant;
    private readonly object value;

    ///
    ///Internal constructor used by both dumb and non-dumb instances.
    ///
    private EnumDefault(int variant) {
        this.hash = 0;
        this.variant = variant;
        // The "none" variant carries no payload, which eq and GetHashCode rely on to tell it
        // apart.
        this.value = null;
    } //EnumDefault

    private EnumDefault(int variant, object value) {
        this.hash = 0;
        // The "value" variant must carry a payload; a null string passed to createValue fails
        // here.
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    } //EnumDefault

    //documentation start(EnumDefault.createNone)

    /// <summary>
    /// Factory method for "none" instance.
    /// </summary>

    //documentation end(EnumDefault.createNone)
    public static EnumDefault createNone() {
        return CONST_NONE;
    } //createNone

    //documentation start(EnumDefault.createValue)

    /// <summary>
    /// Factory method for "value" instance.
    /// </summary>

    //documentation end(EnumDefault.createValue)
    public static EnumDefault createValue(string value) {
        return new EnumDefault(1, value);
    } //createValue

    //documentation start(EnumDefault.isNone)

    /// <summary>
    /// Returns true if this variant is "none".
    /// </summary>

    //documentation end(EnumDefault.isNone)
    public virtual bool isNone() {
        return this.variant == 0;
    } //isNone

    //documentation start(EnumDefault.isValue)

    /// <summary>
    /// Returns true if this variant is "value".
    /// </summary>

    //documentation end(EnumDefault.isValue)
    public virtual bool isValue() {
        return this.variant == 1;
    } //isValue

    //documentation start(EnumDefault.asValue)

    /// <summary>
    /// Returns the "value" property of the "value" variant.
    /// Useful for cases when you check the variant prior to getting the property.
    /// </summary>

    //documentation end(EnumDefault.asValue)
    public virtual string asValue() {
        // Calling asValue on a "none" instance fails this check rather than returning null.
        SchemaException.ensure(this.isValue());
        return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
    } //asValue

    //documentation start(EnumDefault.match)

    /// <summary>
    /// Simple match: does nothing for individual variants.
    /// </summary>

    //documentation end(EnumDefault.match)
    public virtual void match() {
        if (this.isNone()) {
        } else if (this.isValue()) {
        } else {
            // Reached only if variant is neither 0 nor 1, which the private constructors and
            // factories never produce.
            throw Err.errM(this);
        }
    } //match

    //documentation start(EnumDefault.matchUnpack)

    /// <summary>
    /// Simple match: unpacks values for variants with properties.
    /// </summary>

    //documentation end(EnumDefault.matchUnpack)
    public virtual void matchUnpack() {
        if (this.isNone()) {
        } else if (this.isValue()) {
            // The unpacked value is read only to enforce the variant check; the result is
            // discarded.
            this.asValue();
        } else {
            throw Err.errM(this);
        }
    } //matchUnpack

    //documentation start(EnumDefault.toString)

    /// <summary>
    /// Returns string representation.
    /// </summary>

    //documentation end(EnumDefault.toString)
    public override string ToString() {
        if (this.isNone()) {
            return "none";
        } else if (this.isValue()) {
            return new StringBuffer().append("value(").append(this.asValue()).append(")").ToString();
        } else {
            // Same unreachable branch as in match, kept so every variant path returns or throws.
            throw SchemaException.err();
        }
    } //toString

    //documentation start(EnumDefault.eq)

    /// <summary>
    /// Returns true if obj has same type and equal fields.
    /// </summary>

    //documentation end(EnumDefault.eq)
    public virtual bool eq(EnumDefault obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // Equal only when both variant and payload match; two "none" instances compare equal since
        // both payloads are null.
        if (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))) {
            return true;
        }
        return false;
    } //eq

    //documentation start(EnumDefault.equals)

    /// <summary>
    /// Returns true if extended and equal.
    /// </summary>

    //documentation end(EnumDefault.equals)
    public override bool Equals(object obj) {
        return (obj is EnumDefault && this.eq((EnumDefault)obj));
    } //equals

    //documentation start(EnumDefault.hashCode)

    /// <summary>
    /// Returns hash value.
    /// </summary>

    //documentation end(EnumDefault.hashCode)
    public override int GetHashCode() {
        if (this.hash == 0) {
            // Variant-dependent seed: variant 0 gives 1601, variant 1 gives 1*(1-79)+1601 = 1523.
            int h = this.variant * (this.variant - 79) + 1601;
            // The string payload uses the Java string hash; "none" has no payload and mixes in
            // TYPE_HASH instead.
            h = this.value != null ? h ^ (this.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)) : h ^ TYPE_HASH;
            // A zero result is replaced by TYPE_HASH so the lazy cache still sees it as computed.
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return this.hash;
    } //hashCode

    //documentation start(EnumDefault.clone)

    /// <summary>
    /// Returns a clone.
    /// </summary>

    //documentation end(EnumDefault.clone)
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual /* @Override */ object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    } //MemberwiseClone
} //EnumDefault
} //namespace genrap.reportschema.document
