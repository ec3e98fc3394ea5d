/*
 * Carries an immutable command value made of a user id, an anchor, a style for new elements and an
 * ER schema; create and each setter require all four to be non-null. Each set* method returns a
 * new instance with one field replaced and the other references passed through, leaving the
 * original untouched. Equality goes field by field in declaration order and stops at the first
 * mismatch. The user id is compared by string Equals and the other fields by their own eq methods.
 * The hash mixes all four fields and is cached after first use.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.logic.intf.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EditAnchorCmd : Object, ImmObject {
    const int TYPE_HASH = (-0x7d42a4c5);
    /// <summary>
    /// Cached hash; zero means not yet computed, so GetHashCode never stores zero.
    /// </summary>
    int hash = 0;

    readonly String userId;
    readonly RSAnchorData anchor;
    readonly NewElemStyle style;
    readonly ERSchema schema;

    /// <summary>
    /// Private, so every instance comes from create or a setter and passes through their non-null
    /// checks.
    /// </summary>
    EditAnchorCmd(String userId, RSAnchorData anchor, NewElemStyle style, ERSchema schema) {
        this.userId = userId;
        this.anchor = anchor;
        this.style = style;
        this.schema = schema;
    }

    public static EditAnchorCmd create(String userId, RSAnchorData anchor, NewElemStyle style,
            ERSchema schema) {
        SchemaException.ensure(userId != null);
        SchemaException.ensure(anchor != null);
        SchemaException.ensure(style != null);
        SchemaException.ensure(schema != null);
        return new EditAnchorCmd(userId, anchor, style, schema);
    }

    public virtual String getUserId() {
        return userId;
    }

    public virtual RSAnchorData getAnchor() {
        return anchor;
    }

    public virtual NewElemStyle getStyle() {
        return style;
    }

    public virtual ERSchema getSchema() {
        return schema;
    }

    /// <summary>
    /// Setters return a new instance instead of assigning, so an existing command and its cached
    /// hash never change.
    /// </summary>
    public virtual EditAnchorCmd setUserId(String userId) {
        SchemaException.ensure(userId != null);
        return new EditAnchorCmd(userId, anchor, style, schema);
    }

    public virtual EditAnchorCmd setAnchor(RSAnchorData anchor) {
        SchemaException.ensure(anchor != null);
        return new EditAnchorCmd(userId, anchor, style, schema);
    }

    public virtual EditAnchorCmd setStyle(NewElemStyle style) {
        SchemaException.ensure(style != null);
        return new EditAnchorCmd(userId, anchor, style, schema);
    }

    public virtual EditAnchorCmd setSchema(ERSchema schema) {
        SchemaException.ensure(schema != null);
        return new EditAnchorCmd(userId, anchor, style, schema);
    }

    public override bool Equals(Object obj) {
        return (obj is EditAnchorCmd && eq((EditAnchorCmd) obj));
    }

    /// <summary>
    /// Reference equality short-circuits the field checks; otherwise the four static helpers run in
    /// field order, and the first false ends the comparison.
    /// </summary>
    public virtual bool eq(EditAnchorCmd obj) {
        if (obj == null) {
            return false;
        }

        if (this == obj) {
            return true;
        }

        if (!eqUserId(this, obj)) return false;
        if (!eqAnchor(this, obj)) return false;
        if (!eqStyle(this, obj)) return false;
        if (!eqSchema(this, obj)) return false;
        return true;
    }

    static bool eqUserId(EditAnchorCmd o1, EditAnchorCmd o2) {
        String f1 = o1.getUserId();
        String f2 = o2.getUserId();
        // Null-safe string comparison: both null match, a single null fails, and otherwise
        // String.Equals decides.
        if (f1 == null ? f2 != null : (f2 == null || !f1.Equals(f2))) return false;
        return true;
    }

    static bool eqAnchor(EditAnchorCmd o1, EditAnchorCmd o2) {
        RSAnchorData f1 = o1.getAnchor();
        RSAnchorData f2 = o2.getAnchor();
        if (f1 == null ? f2 != null : (f2 == null || !f1.eq(f2))) return false;
        return true;
    }

    static bool eqStyle(EditAnchorCmd o1, EditAnchorCmd o2) {
        NewElemStyle f1 = o1.getStyle();
        NewElemStyle f2 = o2.getStyle();
        if (f1 == null ? f2 != null : (f2 == null || !f1.eq(f2))) return false;
        return true;
    }

    static bool eqSchema(EditAnchorCmd o1, EditAnchorCmd o2) {
        ERSchema f1 = o1.getSchema();
        ERSchema f2 = o2.getSchema();
        if (f1 == null ? f2 != null : (f2 == null || !f1.eq(f2))) return false;
        return true;
    }

    /// <summary>
    /// Produces a brace-wrapped list such as {userId=..., anchor=..., style=..., schema=...},
    /// appending each field's own text form.
    /// </summary>
    public override String ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("userId=");
        buf.append(getUserId());
        buf.append(", ");
        buf.append("anchor=");
        buf.append(getAnchor());
        buf.append(", ");
        buf.append("style=");
        buf.append(getStyle());
        buf.append(", ");
        buf.append("schema=");
        buf.append(getSchema());
        buf.append("}");
        return buf.ToString();
    }

    /// <summary>
    /// Each field's hash is offset by its own constant before the XOR, so two fields with the same
    /// hash do not cancel each other out. userId, style and schema use the same offsets as in
    /// EditBarcodeCmd.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int h = TYPE_HASH;
            h ^= (StringImpl.hashCode(getUserId()) + (0x7f397796));
            h ^= (getAnchor().GetHashCode() + (0x5cd10c05));
            h ^= (getStyle().GetHashCode() + (-0x5f19959f));
            h ^= (getSchema().GetHashCode() + (0x7aef7ef1));
            // Zero is replaced by TYPE_HASH, keeping zero free as the not-computed marker.
            this.hash = (h != 0 ? h : TYPE_HASH);
        }

        return hash;
    }
}
}
