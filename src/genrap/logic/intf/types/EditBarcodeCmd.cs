/*
 * Carries an immutable command value made of a user id, an ER schema, a UFNames value, a barcode
 * description and a style for new elements. create and every setter require each of the five to be
 * non-null. A setter returns a new instance with one field replaced and the rest passed through,
 * so the original is left unchanged. Equality and hashing cover all five fields in declaration
 * order, and the hash is cached after its first computation.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.reportschema.document;
using genrap.ufn.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.logic.intf.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EditBarcodeCmd : Object, ImmObject {
    const int TYPE_HASH = (0x4eb9e264);
    /// <summary>
    /// Cached hash; zero means not yet computed.
    /// </summary>
    int hash = 0;

    readonly String userId;
    readonly ERSchema schema;
    readonly UFNames ufn;
    readonly BarcodeDesc barcode;
    readonly NewElemStyle style;

    /// <summary>
    /// Private, so instances come only from create and the setters, which carry the non-null
    /// checks.
    /// </summary>
    EditBarcodeCmd(String userId, ERSchema schema, UFNames ufn, BarcodeDesc barcode, NewElemStyle style) {
        this.userId = userId;
        this.schema = schema;
        this.ufn = ufn;
        this.barcode = barcode;
        this.style = style;
    }

    /// <summary>
    /// Checks every field before construction, with the same checks the setters repeat, so every
    /// instance passes the same non-null checks.
    /// </summary>
    public static EditBarcodeCmd create(String userId, ERSchema schema, UFNames ufn, BarcodeDesc barcode,
            NewElemStyle style) {
        SchemaException.ensure(userId != null);
        SchemaException.ensure(schema != null);
        SchemaException.ensure(ufn != null);
        SchemaException.ensure(barcode != null);
        SchemaException.ensure(style != null);
        return new EditBarcodeCmd(userId, schema, ufn, barcode, style);
    }

    public virtual String getUserId() {
        return userId;
    }

    public virtual ERSchema getSchema() {
        return schema;
    }

    public virtual UFNames getUfn() {
        return ufn;
    }

    public virtual BarcodeDesc getBarcode() {
        return barcode;
    }

    public virtual NewElemStyle getStyle() {
        return style;
    }

    /// <summary>
    /// Each setter passes the other four references into a new instance; the receiver keeps its old
    /// values and its cached hash.
    /// </summary>
    public virtual EditBarcodeCmd setUserId(String userId) {
        SchemaException.ensure(userId != null);
        return new EditBarcodeCmd(userId, schema, ufn, barcode, style);
    }

    public virtual EditBarcodeCmd setSchema(ERSchema schema) {
        SchemaException.ensure(schema != null);
        return new EditBarcodeCmd(userId, schema, ufn, barcode, style);
    }

    public virtual EditBarcodeCmd setUfn(UFNames ufn) {
        SchemaException.ensure(ufn != null);
        return new EditBarcodeCmd(userId, schema, ufn, barcode, style);
    }

    public virtual EditBarcodeCmd setBarcode(BarcodeDesc barcode) {
        SchemaException.ensure(barcode != null);
        return new EditBarcodeCmd(userId, schema, ufn, barcode, style);
    }

    public virtual EditBarcodeCmd setStyle(NewElemStyle style) {
        SchemaException.ensure(style != null);
        return new EditBarcodeCmd(userId, schema, ufn, barcode, style);
    }

    public override bool Equals(Object obj) {
        return (obj is EditBarcodeCmd && eq((EditBarcodeCmd) obj));
    }

    /// <summary>
    /// Compares user id, schema, UFNames, barcode and style in that order, returning false at the
    /// first mismatch; the same reference returns true at once.
    /// </summary>
    public virtual bool eq(EditBarcodeCmd obj) {
        if (obj == null) {
            return false;
        }

        if (this == obj) {
            return true;
        }

        if (!eqUserId(this, obj)) return false;
        if (!eqSchema(this, obj)) return false;
        if (!eqUfn(this, obj)) return false;
        if (!eqBarcode(this, obj)) return false;
        if (!eqStyle(this, obj)) return false;
        return true;
    }

    static bool eqUserId(EditBarcodeCmd o1, EditBarcodeCmd o2) {
        String f1 = o1.getUserId();
        String f2 = o2.getUserId();
        // Null-safe string comparison: both null match, a single null fails, and otherwise
        // String.Equals decides.
        if (f1 == null ? f2 != null : (f2 == null || !f1.Equals(f2))) return false;
        return true;
    }

    static bool eqSchema(EditBarcodeCmd o1, EditBarcodeCmd o2) {
        ERSchema f1 = o1.getSchema();
        ERSchema f2 = o2.getSchema();
        if (f1 == null ? f2 != null : (f2 == null || !f1.eq(f2))) return false;
        return true;
    }

    static bool eqUfn(EditBarcodeCmd o1, EditBarcodeCmd o2) {
        UFNames f1 = o1.getUfn();
        UFNames f2 = o2.getUfn();
        // UFNames and BarcodeDesc are compared through their eq methods, not Equals, so only eq
        // matters for equality here.
        if (f1 == null ? f2 != null : (f2 == null || !f1.eq(f2))) return false;
        return true;
    }

    static bool eqBarcode(EditBarcodeCmd o1, EditBarcodeCmd o2) {
        BarcodeDesc f1 = o1.getBarcode();
        BarcodeDesc f2 = o2.getBarcode();
        if (f1 == null ? f2 != null : (f2 == null || !f1.eq(f2))) return false;
        return true;
    }

    static bool eqStyle(EditBarcodeCmd o1, EditBarcodeCmd o2) {
        NewElemStyle f1 = o1.getStyle();
        NewElemStyle f2 = o2.getStyle();
        if (f1 == null ? f2 != null : (f2 == null || !f1.eq(f2))) return false;
        return true;
    }

    /// <summary>
    /// Produces {userId=..., schema=..., ufn=..., barcode=..., style=...}, appending each field's
    /// own text form.
    /// </summary>
    public override String ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("userId=");
        buf.append(getUserId());
        buf.append(", ");
        buf.append("schema=");
        buf.append(getSchema());
        buf.append(", ");
        buf.append("ufn=");
        buf.append(getUfn());
        buf.append(", ");
        buf.append("barcode=");
        buf.append(getBarcode());
        buf.append(", ");
        buf.append("style=");
        buf.append(getStyle());
        buf.append("}");
        return buf.ToString();
    }

    /// <summary>
    /// XORs each field's hash plus a per-field offset into TYPE_HASH. userId, schema and style
    /// reuse the offsets those fields have in EditAnchorCmd, so a given user id adds the same term
    /// in both types.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int h = TYPE_HASH;
            h ^= (StringImpl.hashCode(getUserId()) + (0x7f397796));
            h ^= (getSchema().GetHashCode() + (0x7aef7ef1));
            h ^= (getUfn().GetHashCode() + (0x49287cad));
            h ^= (getBarcode().GetHashCode() + (0x5cd8c930));
            h ^= (getStyle().GetHashCode() + (-0x5f19959f));
            // A zero result is replaced by TYPE_HASH, so the zero check above still marks an unset
            // cache.
            this.hash = (h != 0 ? h : TYPE_HASH);
        }

        return hash;
    }
}
}
