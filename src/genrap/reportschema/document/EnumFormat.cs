namespace genrap.reportschema.document
{

using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

//documentation start(**)

/// <summary>
///EnumFormat Type
/// </summary>

//documentation end(EnumFormat)
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EnumFormat : schema.runtime.datatypes.ImmObject {
    ///
    ///Internal null hash value.
    ///
    private const  int TYPE_HASH = 183029880;
    ///
    ///Internal hash value.
    ///
    private  int hash;

    /// <summary>
    /// Never null: create and setValues both reject null, which GetHashCode relies on.
    /// </summary>
    private readonly EnumValues values;

    /// <summary>
    /// Never null: an absent default is expressed by EnumDefault.createNone, not by null.
    /// </summary>
    private readonly EnumDefault defaultValue;

    ///
    ///Internal constructor for dumb instances.
    ///
    private EnumFormat(EnumValues values, EnumDefault defaultValue) {
        this.hash = 0;
        this.values = values;
        this.defaultValue = defaultValue;
    } //EnumFormat
    //already documented: values, defaultValue

    //documentation start(EnumFormat.create)

    /// <summary>
    /// Factory for non-dumb instances.
    /// </summary>

    //documentation end(EnumFormat.create)
    public static EnumFormat create(EnumValues values, EnumDefault defaultValue) {
        // Both fields are required here; callers wanting no default must pass
        // EnumDefault.createNone().
        SchemaException.ensure(values != null);
        SchemaException.ensure(defaultValue != null);
        return new EnumFormat(values, defaultValue);
    } //create

    //documentation start(EnumFormat.getValues)

    /// <summary>
    /// Getter for values field.
    /// </summary>

    //documentation end(EnumFormat.getValues)
    public virtual EnumValues getValues() {
        return this.values;
    } //getValues

    //documentation start(EnumFormat.getDefaultValue)

    /// <summary>
    /// Getter for defaultValue field.
    /// </summary>

    //documentation end(EnumFormat.getDefaultValue)
    public virtual EnumDefault getDefaultValue() {
        return this.defaultValue;
    } //getDefaultValue

    //documentation start(EnumFormat.setValues)

    /// <summary>
    /// Setter for values field.
    /// </summary>

    //documentation end(EnumFormat.setValues)
    public virtual EnumFormat setValues(EnumValues values) {
        SchemaException.ensure(values != null);
        // The copy keeps the current defaultValue unchanged; the default is not checked against
        // the new values.
        return new EnumFormat(values, this.defaultValue);
    } //setValues

    //documentation start(EnumFormat.setDefaultValue)

    /// <summary>
    /// Setter for defaultValue field.
    /// </summary>

    //documentation end(EnumFormat.setDefaultValue)
    public virtual EnumFormat setDefaultValue(EnumDefault defaultValue) {
        SchemaException.ensure(defaultValue != null);
        return new EnumFormat(this.values, defaultValue);
    } //setDefaultValue

    //documentation start(EnumFormat.equals)

    /// <summary>
    /// Returns true if obj is an instance of same type and has equal field values.
    /// </summary>

    //documentation end(EnumFormat.equals)
    public override bool Equals(object obj) {
        return (obj is EnumFormat && this.eq((EnumFormat)obj));
    } //equals

    //documentation start(EnumFormat.eq)

    /// <summary>
    /// Returns true if obj is not null and has equal field values.
    /// </summary>

    //documentation end(EnumFormat.eq)
    public virtual bool eq(EnumFormat obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // Values are compared first; the default is checked only when the value sets match.
        return eqValues(this, obj) && eqDefaultValue(this, obj);
    } //eq

    private static bool eqValues(EnumFormat o1, EnumFormat o2) {
        EnumValues f1 = o1.getValues();
        EnumValues f2 = o2.getValues();
        // The null branches cannot trigger for instances built through create, but keep eq total.
        return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    } //eqValues

    private static bool eqDefaultValue(EnumFormat o1, EnumFormat o2) {
        EnumDefault f1 = o1.getDefaultValue();
        EnumDefault f2 = o2.getDefaultValue();
        return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    } //eqDefaultValue

    //documentation start(EnumFormat.toString)

    /// <summary>
    /// Returns string representation.
    /// </summary>

    //documentation end(EnumFormat.toString)
    public override string ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("values=");
        buf.append(this.getValues());
        buf.append(", ");
        buf.append("defaultValue=");
        buf.append(this.getDefaultValue());
        buf.append("}");
        return buf.ToString();
    } //toString

    //documentation start(EnumFormat.hashCode)

    /// <summary>
    /// Returns hashValue.
    /// </summary>

    //documentation end(EnumFormat.hashCode)
    public override int GetHashCode() {
        if (this.hash == 0) {
            int h = TYPE_HASH;
            // Values and default each add their own constant before XOR, so the two fields are not
            // interchangeable in the hash.
            h ^= (this.values.GetHashCode() + 2146690674);
            h ^= (this.defaultValue.GetHashCode() + 907843840);
            // A zero result is replaced by TYPE_HASH so the lazy cache never recomputes forever.
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return this.hash;
    } //hashCode

    //documentation start(EnumFormat.clone)

    /// <summary>
    /// Returns a clone.
    /// </summary>

    //documentation end(EnumFormat.clone)
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual /* @Override */ object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    } //MemberwiseClone
} //EnumFormat
} //namespace genrap.reportschema.document
