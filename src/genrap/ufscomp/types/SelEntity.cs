/*
 * Holds an immutable record of a selected entity: an entity reference, a root link path, an
 * optional name, a kind and four flags. Instances are built only through create, which rejects a
 * null entity, rootPath or kind. Each set method returns a new instance with one field replaced,
 * so existing instances never change. eq and Equals compare all eight fields, and GetHashCode
 * folds the same eight fields into one value that is computed on first use and then cached.
 */
namespace genrap.ufscomp.types
{
using System;
using genrap.odl.intf.types.expr;
using schema.runtime.err;

/// <mm>SelEntity</mm>
public class SelEntity : schema.runtime.datatypes.ImmObject
{

    /// Hash of the immutable type declaration.
    ///
    private const int TYPE_HASH = -617971523;

    /// <mm>entity</mm>
    ///
    private readonly EntityRef entity;

    /// <mm>rootPath</mm>
    ///
    private readonly LinkPath rootPath;

    /// <mm>ufnName</mm>
    ///
    private readonly string ufnName;

    /// <mm>kind</mm>
    ///
    private readonly SelEntityKind kind;

    /// <mm>isUserDefTable</mm>
    ///
    private readonly bool isUserDefTable;

    /// <mm>isFilterEntTable</mm>
    ///
    private readonly bool isFilterEntTable;

    /// <mm>isUnionEntTable</mm>
    ///
    private readonly bool isUnionEntTable;

    /// <mm>isValid</mm>
    ///
    private readonly bool isValid;

    /// Constructor.
    ///
    private SelEntity(EntityRef entity, LinkPath rootPath, string ufnName, SelEntityKind kind, bool isUserDefTable, bool isFilterEntTable, bool isUnionEntTable, bool isValid)
    {
        // The constructor checks nothing; create and the setters must enforce the non-null rules
        // before they call it.
        this.entity = entity;
        this.rootPath = rootPath;
        this.ufnName = ufnName;
        this.kind = kind;
        this.isUserDefTable = isUserDefTable;
        this.isFilterEntTable = isFilterEntTable;
        this.isUnionEntTable = isUnionEntTable;
        this.isValid = isValid;
    }

    /// Creation method.
    ///
    public static SelEntity create(EntityRef entity, LinkPath rootPath, string ufnNameOrNull, SelEntityKind kind, bool isUserDefTable, bool isFilterEntTable, bool isUnionEntTable, bool isValid)
    {
        // These checks keep entity, rootPath and kind non-null, which GetHashCode relies on
        // because it calls their GetHashCode without null tests.
        SchemaException.ensure(entity != null);
        SchemaException.ensure(rootPath != null);
        SchemaException.ensure(kind != null);
        // ufnNameOrNull is not checked, so null is a valid value meaning no name.
        return new SelEntity(entity, rootPath, ufnNameOrNull, kind, isUserDefTable, isFilterEntTable, isUnionEntTable, isValid);
    }

    /// Get <mm>entity</mm>.
    ///
    public virtual EntityRef getEntity()
    {
        return entity;
    }

    /// Get <mm>rootPath</mm>.
    ///
    public virtual LinkPath getRootPath()
    {
        return rootPath;
    }

    /// Get <mm>ufnName</mm>.
    ///
    public virtual string tryGetUfnName()
    {
        // May return null, so callers must test the result before using it.
        return ufnName;
    }

    /// Get <mm>kind</mm>.
    ///
    public virtual SelEntityKind getKind()
    {
        return kind;
    }

    /// Get <mm>isUserDefTable</mm>.
    ///
    public virtual bool getIsUserDefTable()
    {
        return isUserDefTable;
    }

    /// Get <mm>isFilterEntTable</mm>.
    ///
    public virtual bool getIsFilterEntTable()
    {
        return isFilterEntTable;
    }

    /// Get <mm>isUnionEntTable</mm>.
    ///
    public virtual bool getIsUnionEntTable()
    {
        return isUnionEntTable;
    }

    /// Get <mm>isValid</mm>.
    ///
    public virtual bool getIsValid()
    {
        return isValid;
    }

    /// Set <mm>entity</mm>.
    ///
    public virtual SelEntity setEntity(EntityRef entity)
    {
        SchemaException.ensure(entity != null);
        // The new instance starts with its hash field at 0, so its hash is computed afresh rather
        // than copied from this one.
        return new SelEntity(entity, rootPath, ufnName, kind, isUserDefTable, isFilterEntTable, isUnionEntTable, isValid);
    }

    /// Set <mm>rootPath</mm>.
    ///
    public virtual SelEntity setRootPath(LinkPath rootPath)
    {
        SchemaException.ensure(rootPath != null);
        return new SelEntity(entity, rootPath, ufnName, kind, isUserDefTable, isFilterEntTable, isUnionEntTable, isValid);
    }

    /// Set <mm>ufnName</mm>.
    ///
    public virtual SelEntity setUfnName(string ufnNameOrNull)
    {
        // No null check here: passing null clears the name.
        return new SelEntity(entity, rootPath, ufnNameOrNull, kind, isUserDefTable, isFilterEntTable, isUnionEntTable, isValid);
    }

    /// Set <mm>kind</mm>.
    ///
    public virtual SelEntity setKind(SelEntityKind kind)
    {
        SchemaException.ensure(kind != null);
        return new SelEntity(entity, rootPath, ufnName, kind, isUserDefTable, isFilterEntTable, isUnionEntTable, isValid);
    }

    /// Set <mm>isUserDefTable</mm>.
    ///
    public virtual SelEntity setIsUserDefTable(bool isUserDefTable)
    {
        // The other fields are copied unchanged. Setting the current value still yields a distinct
        // object, equal by eq but not by reference.
        return new SelEntity(entity, rootPath, ufnName, kind, isUserDefTable, isFilterEntTable, isUnionEntTable, isValid);
    }

    /// Set <mm>isFilterEntTable</mm>.
    ///
    public virtual SelEntity setIsFilterEntTable(bool isFilterEntTable)
    {
        return new SelEntity(entity, rootPath, ufnName, kind, isUserDefTable, isFilterEntTable, isUnionEntTable, isValid);
    }

    /// Set <mm>isUnionEntTable</mm>.
    ///
    public virtual SelEntity setIsUnionEntTable(bool isUnionEntTable)
    {
        return new SelEntity(entity, rootPath, ufnName, kind, isUserDefTable, isFilterEntTable, isUnionEntTable, isValid);
    }

    /// Set <mm>isValid</mm>.
    ///
    public virtual SelEntity setIsValid(bool isValid)
    {
        return new SelEntity(entity, rootPath, ufnName, kind, isUserDefTable, isFilterEntTable, isUnionEntTable, isValid);
    }

    /// Test equality with obj.
    ///
    public override bool Equals(object obj)
    {
        // The is test returns false for null and for any other type, so only SelEntity values
        // reach eq.
        return obj is SelEntity && eq(((SelEntity)obj));
    }

    /// Test equality with obj.
    ///
    public virtual bool eq(SelEntity obj)
    {
        if (obj == null)
        {
            return false;
        }
        // Same reference: returns early and skips the field-by-field comparison.
        if (this == obj)
        {
            return true;
        }
        // && short-circuits, so comparison stops at the first field that differs, starting with
        // entity.
        return eqEntity(this, obj) && eqRootPath(this, obj) && eqUfnName(this, obj) && eqKind(this, obj) && eqIsUserDefTable(this, obj) && eqIsFilterEntTable(this, obj) && eqIsUnionEntTable(this, obj) && eqIsValid(this, obj);
    }

    /// Equality test of <mm>entity</mm>.
    ///
    private static bool eqEntity(SelEntity o1, SelEntity o2)
    {
        EntityRef v1 = o1.getEntity();
        EntityRef v2 = o2.getEntity();
        // Both sides are null-tolerant. Under create's invariant both values are non-null, so in
        // practice this reduces to v1.eq(v2).
        return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
    }

    /// Equality test of <mm>rootPath</mm>.
    ///
    private static bool eqRootPath(SelEntity o1, SelEntity o2)
    {
        LinkPath v1 = o1.getRootPath();
        LinkPath v2 = o2.getRootPath();
        return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
    }

    /// Equality test of <mm>ufnName</mm>.
    ///
    private static bool eqUfnName(SelEntity o1, SelEntity o2)
    {
        string v1 = o1.tryGetUfnName();
        string v2 = o2.tryGetUfnName();
        // Either name may be null: two nulls compare equal, and null against a non-null name
        // compares unequal. Otherwise string Equals compares ordinally.
        return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
    }

    /// Equality test of <mm>kind</mm>.
    ///
    private static bool eqKind(SelEntity o1, SelEntity o2)
    {
        SelEntityKind v1 = o1.getKind();
        SelEntityKind v2 = o2.getKind();
        return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
    }

    /// Equality test of <mm>isUserDefTable</mm>.
    ///
    private static bool eqIsUserDefTable(SelEntity o1, SelEntity o2)
    {
        bool v1 = o1.getIsUserDefTable();
        bool v2 = o2.getIsUserDefTable();
        return v1 == v2;
    }

    /// Equality test of <mm>isFilterEntTable</mm>.
    ///
    private static bool eqIsFilterEntTable(SelEntity o1, SelEntity o2)
    {
        bool v1 = o1.getIsFilterEntTable();
        bool v2 = o2.getIsFilterEntTable();
        return v1 == v2;
    }

    /// Equality test of <mm>isUnionEntTable</mm>.
    ///
    private static bool eqIsUnionEntTable(SelEntity o1, SelEntity o2)
    {
        bool v1 = o1.getIsUnionEntTable();
        bool v2 = o2.getIsUnionEntTable();
        return v1 == v2;
    }

    /// Equality test of <mm>isValid</mm>.
    ///
    private static bool eqIsValid(SelEntity o1, SelEntity o2)
    {
        bool v1 = o1.getIsValid();
        bool v2 = o2.getIsValid();
        return v1 == v2;
    }

    /// Create a string representation.
    ///
    public override string ToString()
    {
        // For example, an unnamed entity prints as "{entity=…, rootPath=…, ufnName=, kind=other,
        // isUserDefTable=False, …}". Appending a null string adds nothing, and Append(bool) writes
        // True or False.
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{");
        sb.Append("entity=");
        sb.Append(getEntity());
        sb.Append(", ");
        sb.Append("rootPath=");
        sb.Append(getRootPath());
        sb.Append(", ");
        sb.Append("ufnName=");
        sb.Append(tryGetUfnName());
        sb.Append(", ");
        sb.Append("kind=");
        sb.Append(getKind());
        sb.Append(", ");
        sb.Append("isUserDefTable=");
        sb.Append(getIsUserDefTable());
        sb.Append(", ");
        sb.Append("isFilterEntTable=");
        sb.Append(getIsFilterEntTable());
        sb.Append(", ");
        sb.Append("isUnionEntTable=");
        sb.Append(getIsUnionEntTable());
        sb.Append(", ");
        sb.Append("isValid=");
        sb.Append(getIsValid());
        sb.Append("}");
        return sb.ToString();
    }

    /// Cached hash code value.
    ///
    private int hash = 0;

    /// Create a hash code value.
    ///
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            // Each field's hash is offset by its own constant before the XOR, so identical hashes
            // in two fields do not simply cancel each other out.
            int h = TYPE_HASH;
            h ^= entity.GetHashCode() + 1672228147;
            h ^= rootPath.GetHashCode() + -1666364041;
            // A null name contributes the bare constant, which keeps the calculation free of null
            // dereferences.
            h ^= ufnName != null ? ufnName.GetHashCode() + 1379224792 : 1379224792;
            h ^= kind.GetHashCode() + -605906716;
            // The true and false constants for each flag are bitwise complements, for example
            // ~1721221966 == -1721221967. Flipping a flag therefore flips every bit of its
            // contribution.
            h ^= isUserDefTable == false ? -1721221967 : 1721221966;
            h ^= isFilterEntTable == false ? -304759382 : 304759381;
            h ^= isUnionEntTable == false ? 255286983 : -255286984;
            h ^= isValid == false ? 330293853 : -330293854;
            // If the XOR result happens to be 0, TYPE_HASH is stored instead, so the cache is not
            // mistaken for empty and recomputed on every call.
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

}
}
