namespace genrap.reportschema.document
{

using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

/// <summary>
///EnumValue Type
/// </summary>

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EnumValue : schema.runtime.datatypes.ImmObject {
    ///
    ///Internal null hash value.
    ///
    private const  int TYPE_HASH = -2057952048;
    ///
    ///Internal hash value.
    ///
    private  int hash;

    /// <summary>
    /// Never null; EnumValues uses this key to index the entry, so it must stay stable per
    /// instance.
    /// </summary>
    private readonly string key;

    private readonly string value;

    ///
    ///Internal constructor for dumb instances.
    ///
    private EnumValue(string key, string value) {
        this.hash = 0;
        this.key = key;
        this.value = value;
    } //EnumValue
    //already documented: key, value

    //documentation start(EnumValue.create)

    /// <summary>
    /// Factory for non-dumb instances.
    /// </summary>

    //documentation end(EnumValue.create)
    public static EnumValue create(string key, string value) {
        // Both key and value are required; an empty string passes, only null is rejected.
        SchemaException.ensure(key != null);
        SchemaException.ensure(value != null);
        return new EnumValue(key, value);
    } //create

    //documentation start(EnumValue.getKey)

    /// <summary>
    /// Getter for key field.
    /// </summary>

    //documentation end(EnumValue.getKey)
    public virtual string getKey() {
        return this.key;
    } //getKey

    //documentation start(EnumValue.getValue)

    /// <summary>
    /// Getter for value field.
    /// </summary>

    //documentation end(EnumValue.getValue)
    public virtual string getValue() {
        return this.value;
    } //getValue

    //documentation start(EnumValue.setKey)

    /// <summary>
    /// Setter for key field.
    /// </summary>

    //documentation end(EnumValue.setKey)
    public virtual EnumValue setKey(string key) {
        SchemaException.ensure(key != null);
        // Changing the key yields a new instance; a copy already stored in EnumValues keeps its
        // old key.
        return new EnumValue(key, this.value);
    } //setKey

    //documentation start(EnumValue.setValue)

    /// <summary>
    /// Setter for value field.
    /// </summary>

    //documentation end(EnumValue.setValue)
    public virtual EnumValue setValue(string value) {
        SchemaException.ensure(value != null);
        return new EnumValue(this.key, value);
    } //setValue

    //documentation start(EnumValue.equals)

    /// <summary>
    /// Returns true if obj is an instance of same type and has equal field values.
    /// </summary>

    //documentation end(EnumValue.equals)
    public override bool Equals(object obj) {
        return (obj is EnumValue && this.eq((EnumValue)obj));
    } //equals

    //documentation start(EnumValue.eq)

    /// <summary>
    /// Returns true if obj is not null and has equal field values.
    /// </summary>

    //documentation end(EnumValue.eq)
    public virtual bool eq(EnumValue obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        return eqKey(this, obj) && eqValue(this, obj);
    } //eq

    private static bool eqKey(EnumValue o1, EnumValue o2) {
        string f1 = o1.getKey();
        string f2 = o2.getKey();
        // Strings are compared with Java string equality, i.e. ordinal and case-sensitive.
        return f1 == null ? f2 == null : f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, f2);
    } //eqKey

    private static bool eqValue(EnumValue o1, EnumValue o2) {
        string f1 = o1.getValue();
        string f2 = o2.getValue();
        return f1 == null ? f2 == null : f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, f2);
    } //eqValue

    //documentation start(EnumValue.toString)

    /// <summary>
    /// Returns string representation.
    /// </summary>

    //documentation end(EnumValue.toString)
    public override string ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("key=");
        buf.append(this.getKey());
        buf.append(", ");
        buf.append("value=");
        buf.append(this.getValue());
        buf.append("}");
        return buf.ToString();
    } //toString

    //documentation start(EnumValue.hashCode)

    /// <summary>
    /// Returns hashValue.
    /// </summary>

    //documentation end(EnumValue.hashCode)
    public override int GetHashCode() {
        if (this.hash == 0) {
            int h = TYPE_HASH;
            // Key and value each get a distinct constant, so {a,b} and {b,a} normally hash
            // differently.
            h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.key) + 1227380495);
            h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.value) + -1593319903);
            // A zero result is replaced by TYPE_HASH to keep the lazy cache effective.
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return this.hash;
    } //hashCode

    //documentation start(EnumValue.clone)

    /// <summary>
    /// Returns a clone.
    /// </summary>

    //documentation end(EnumValue.clone)
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual /* @Override */ object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    } //MemberwiseClone
} //EnumValue
} //namespace genrap.reportschema.document
