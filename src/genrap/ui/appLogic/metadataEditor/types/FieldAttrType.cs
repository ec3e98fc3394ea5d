/*
 * An immutable triple of field name, data type and an optional flag, used as the type
 * specification for creating a field or attribute. create rejects a null name or type through
 * SchemaException.ensure. Each set method returns a new instance with one part changed. eq matches
 * name by string content, type through its eq and the flag by value. GetHashCode computes its
 * value once from all three and caches it in hash.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ui.appLogic.metadataEditor.types {
  /// <summary>Type specification for create field and attribute dialog and for create
  /// new attribute menu option</summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FieldAttrType : ImmObject {
    /// <summary>
    /// Seed for the hash code, and the replacement value when a computed hash is zero.
    /// </summary>
    private const int TYPE_HASH
      = unchecked((int) 0x3C8217C5);

    /// <summary>
    /// Cached hash code, where 0 means not computed yet. It is never reset, because none of the
    /// parts can be reassigned.
    /// </summary>
    private int hash;

    private readonly String fieldName;
    private readonly genrap.odl.intf.types.datatypes.DataType type;
    /// <summary>
    /// The optional flag. Its effect on the field or attribute is decided by the code that reads
    /// it.
    /// </summary>
    private readonly bool optional;

    private FieldAttrType(
      String fieldName, genrap.odl.intf.types.datatypes.DataType type,
      bool optional) {
      // Performs no checks; create and the set methods validate the parts before calling it.
      this.hash = 0;

      this.fieldName = fieldName;
      this.type = type;
      this.optional = optional;
    }

    /// <summary>Create an instance of <c>FieldAttrType</c></summary>
    public static FieldAttrType create(
      String fieldName, genrap.odl.intf.types.datatypes.DataType type,
      bool optional) {
      // Name and type must both be present, and a null in either stops creation. The flag accepts
      // any value.
      SchemaException.ensure(fieldName != null);
      SchemaException.ensure(type != null);
      SchemaException.ensure(true);

      return new FieldAttrType(fieldName, type, optional);
    }

    public virtual String getFieldName() {
      return this.fieldName;
    }

    public virtual genrap.odl.intf.types.datatypes.DataType getType() {
      return this.type;
    }

    public virtual bool getOptional() {
      return this.optional;
    }

    /// <summary>Replace part of an instance of <c>FieldAttrType</c></summary>
    public virtual FieldAttrType setFieldName(String fieldName) {
      SchemaException.ensure(fieldName != null);

      // Keeps this instance's type and flag and swaps only the name, producing a separate object
      // with its own cache.
      return new FieldAttrType(fieldName, this.type, this.optional);
    }

    /// <summary>Replace part of an instance of <c>FieldAttrType</c></summary>
    public virtual FieldAttrType setType(
      genrap.odl.intf.types.datatypes.DataType type) {
      SchemaException.ensure(type != null);

      return new FieldAttrType(this.fieldName, type, this.optional);
    }

    /// <summary>Replace part of an instance of <c>FieldAttrType</c></summary>
    public virtual FieldAttrType setOptional(bool optional) {
      SchemaException.ensure(true);

      return new FieldAttrType(this.fieldName, this.type, optional);
    }

    public override bool Equals(Object obj) {
      return obj is FieldAttrType && this.eq((FieldAttrType)obj);
    }

    public virtual bool eq(FieldAttrType obj) {
      // Reference-equal arguments match at once. Otherwise name, type and flag must all match,
      // checked in that order.
      return obj != null && ((Object)this == (Object)obj ||
        eqFieldName(this, obj) && eqType(this, obj) && eqOptional(this, obj));
    }

    /// <summary>Compare a field of two instances of <c>FieldAttrType</c></summary>
    private static bool eqFieldName(
      FieldAttrType o1, FieldAttrType o2) {
      String i1 = o1.getFieldName();
      String i2 = o2.getFieldName();

      // String.Equals compares content, so two separately built equal names count as the same.
      return i1 == null ? i2 == null : i2 != null && i1.Equals(i2);
    }

    /// <summary>Compare a field of two instances of <c>FieldAttrType</c></summary>
    private static bool eqType(
      FieldAttrType o1, FieldAttrType o2) {
      genrap.odl.intf.types.datatypes.DataType i1 = o1.getType();
      genrap.odl.intf.types.datatypes.DataType i2 = o2.getType();

      // Delegates to DataType.eq, so this check is only as strict as that type's own equality.
      return i1 == null ? i2 == null : i2 != null && i1.eq(i2);
    }

    /// <summary>Compare a field of two instances of <c>FieldAttrType</c></summary>
    private static bool eqOptional(
      FieldAttrType o1, FieldAttrType o2) {
      bool i1 = o1.getOptional();
      bool i2 = o2.getOptional();

      return i1 == i2;
    }

    public override String ToString() {
      // Produces text such as {fieldName=N, type=T, optional=F}.
      StringBuffer buf = new StringBuffer();
      buf.append("{");
      buf.append("fieldName=");
      buf.append(this.getFieldName());
      buf.append(", ");
      buf.append("type=");
      buf.append(this.getType());
      buf.append(", ");
      buf.append("optional=");
      buf.append(this.getOptional());
      buf.append("}");
      return buf.ToString();
    }

    public override int GetHashCode() {
      // The hash is built only on the first call, while the cache still holds 0.
      if (0 == this.hash) {
        int h = TYPE_HASH;

        // Each part gets a distinct constant added before the XOR, so equal hashes in two parts do
        // not cancel to zero.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.fieldName) + 2_028_730_197;

        h ^= this.type.GetHashCode() + -605_623_158;

        // The flag contributes one of two different constants, so two instances that differ only
        // in optional get different hashes.
        h ^= this.optional ? -1_578_401_616 : 1_578_401_615;


        // A zero result is swapped for TYPE_HASH, so the hash is computed once rather than on
        // every call.
        this.hash = (0 == h ? TYPE_HASH : h);
      }

      return this.hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][
      JavaFlags(unchecked((int)0x408005))]
    public virtual Object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);

      return base.MemberwiseClone();
    }

  }
}
