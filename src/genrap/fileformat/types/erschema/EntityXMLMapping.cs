/*
 * Holds an immutable mapping from an entity name to its primary-key columns and an optional entity
 * filter. It supports value equality, a cached hash and a string form. create and the set methods
 * require a name and key columns but allow a null filter, and each set method returns a new
 * instance. FieldTraverser exposes the fields by index 0 to 2 for a generic walker. Constr with
 * FieldConstr rebuilds an instance from one nested constructor per field in that order, followed
 * by done and dispose. Field 2 can be skipped as optional, which leaves the filter null.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformat.types.filterent;

#pragma warning disable 162

namespace genrap.fileformat.types.erschema
{

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EntityXMLMapping : ImmObject {

public static readonly Schema SCHEMA = new Schema(typeof(EntityXMLMapping));
public const String TYPE_NAME = "EntityXMLMapping";
/// <summary>
/// Seed for GetHashCode, and also the value stored when the mixed hash comes out as 0.
/// </summary>
private const int TYPE_HASH = 1866412314;

/// <summary>
/// Cached hash, where 0 means not yet computed.
/// </summary>
private int hash;
private readonly String entityName;
public virtual String getEntityName()
{
    return entityName;
}

private readonly PKColumn pkCols;
public virtual PKColumn getPkCols()
{
    return pkCols;
}

/// <summary>
/// May be null, which is why it is read through tryGetFilter.
/// </summary>
private readonly genrap.fileformat.types.filterent.BaseEntFilter filter;
public virtual genrap.fileformat.types.filterent.BaseEntFilter tryGetFilter()
{
    return filter;
}

private EntityXMLMapping(
        String entityName,
        PKColumn pkCols,
        genrap.fileformat.types.filterent.BaseEntFilter filter)
{
    this.hash = 0;
    this.entityName = entityName;
    this.pkCols = pkCols;
    this.filter = filter;
}

/// <summary>
/// Name and key columns must be non-null; the filter is stored as given, including null.
/// </summary>
public static EntityXMLMapping create(
        String entityName,
        PKColumn pkCols,
        genrap.fileformat.types.filterent.BaseEntFilter filterOrNull)
{
        SchemaException.ensure((!(entityName == null)));
        SchemaException.ensure((!(pkCols == null)));
    return new EntityXMLMapping(
            entityName,
            pkCols,
            filterOrNull);
}

public virtual EntityXMLMapping setEntityName(String entityName)
{
        SchemaException.ensure((!(entityName == null)));
    return new EntityXMLMapping(
            entityName,
            pkCols,
            filter);
}

public virtual EntityXMLMapping setPkCols(PKColumn pkCols)
{
        SchemaException.ensure((!(pkCols == null)));
    return new EntityXMLMapping(
            entityName,
            pkCols,
            filter);
}

/// <summary>
/// There is no null check, so passing null removes the filter in the returned copy.
/// </summary>
public virtual EntityXMLMapping setFilter(genrap.fileformat.types.filterent.BaseEntFilter filterOrNull)
{
    return new EntityXMLMapping(
            entityName,
            pkCols,
            filterOrNull);
}

public override bool Equals(Object obj)
{
    return (obj is EntityXMLMapping)
            && eq((EntityXMLMapping)obj);
}

/// <summary>
/// Reference-equal instances return true at once; otherwise name, key columns and filter are
/// compared in that order, stopping at the first mismatch.
/// </summary>
public virtual bool eq(EntityXMLMapping obj)
{
    if (obj == null) {
        return false;
    } else if (this == obj) {
        return true;
    } else {
        return
                   eqEntityName(this, obj) && eqPkCols(this, obj) && eqFilter(this, obj);
    }
}

private static bool eqEntityName(EntityXMLMapping o1, EntityXMLMapping o2)
{
    String v1 = o1.getEntityName();
    String v2 = o2.getEntityName();
    // String.Equals compares ordinally, so names differing only in case are unequal.
    return
               ((v1 == null) ? (v2 == null) : (v2 != null
                       && v1.Equals(v2)));
}

private static bool eqPkCols(EntityXMLMapping o1, EntityXMLMapping o2)
{
    PKColumn v1 = o1.getPkCols();
    PKColumn v2 = o2.getPkCols();
    return
               ((v1 == null) ? (v2 == null) : (v2 != null
                       && v1.eq(v2)));
}

/// <summary>
/// Both filters absent counts as equal, while only one absent counts as unequal.
/// </summary>
private static bool eqFilter(EntityXMLMapping o1, EntityXMLMapping o2)
{
    genrap.fileformat.types.filterent.BaseEntFilter v1 = o1.tryGetFilter();
    genrap.fileformat.types.filterent.BaseEntFilter v2 = o2.tryGetFilter();
    return
               ((v1 == null) ? (v2 == null) : (v2 != null
                       && v1.eq(v2)));
}

public override String ToString()
{
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("{");
    buf.append("entityName=");
    buf.append(getEntityName());
    buf.append(", ");
    buf.append("pkCols=");
    buf.append((Object)getPkCols());
    buf.append(", ");
    buf.append("filter=");
    buf.append((Object)tryGetFilter());
    buf.append("}");
    return buf.ToString();
}

/// <summary>
/// The name is hashed with StringImpl.hashCode rather than GetHashCode. A null filter still
/// contributes its offset constant, so the XOR stays defined when the filter is absent.
/// </summary>
public override int GetHashCode()
{
    if (this.hash == 0)
    {
        int h = TYPE_HASH;
        h ^= StringImpl.hashCode(this.entityName) + 717310558;
        h ^= (this.pkCols.GetHashCode() + 1982923998);
        h ^= (this.filter == null ? 1696011464 : (this.filter.GetHashCode() + 1696011464));
        // Swapping 0 for TYPE_HASH keeps the lazy cache from recomputing on every call.
        this.hash = ((h == 0) ? TYPE_HASH : h);
    }
    return this.hash;
}

/// <summary>
/// Index 0 wraps the name as a simple string value, 1 gives the key columns, and 2 gives the
/// filter, or null when there is none.
/// </summary>
public class FieldTraverser : StructTraverser {
    private EntityXMLMapping o;

    public virtual SchemaTraverser tryGetField(int fieldIndex)
    {
        {
            switch (fieldIndex) {
                case 0:
                    return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(o.getEntityName()));
                case 1:
                    return o.getPkCols().traverser();
                case 2:
                    return ((o.tryGetFilter() == null) ? null : o.tryGetFilter().traverser());
                default:
                    throw SchemaException.err();
            }
        }
    }

    /// <summary>
    /// No field of this type has a default value.
    /// </summary>
    public virtual bool isDefault(int fieldIndex)
    {
        return false;
    }

    public FieldTraverser(EntityXMLMapping outer)
    {
        this.o = outer;
    }

}

public virtual SchemaTraverser traverser()
{
    return new SchemaTraverser(new FieldTraverser(this));
}

public static Constr constructor()
{
    return new Constr();
}

/// <summary>
/// next counts fields started or skipped. Each ...ConstrOrNull slot holds a started field's
/// constructor until disposePrevious turns it into the ...Val field. isDone gates dispose.
/// </summary>
public class Constr {
    private int next;
    private bool isDone;
    private schema.runtime.accessors.constructors.SimpleConstr entityNameConstrOrNull;
    private PKColumn.Constr pkColsConstrOrNull;
    private genrap.fileformat.types.filterent.BaseEntFilter.Constr filterConstrOrNull;
    private String entityNameVal;
    private PKColumn pkColsVal;
    private genrap.fileformat.types.filterent.BaseEntFilter filterVal;

    public Constr()
    {
        this.next = 0;
        this.isDone = false;
        this.entityNameConstrOrNull = null;
        this.pkColsConstrOrNull = null;
        this.filterConstrOrNull = null;
    }

    public virtual UntypedConstr asUntyped()
    {
        return new UntypedConstr(new FieldConstr(this));
    }

    public class FieldConstr : StructConstr {
        private Constr o;

        /// <summary>
        /// Finishes the field at index next - 1. Example: once field 1 is started, next is 2, and
        /// the following step disposes the PKColumn constructor into pkColsVal. Field 0's simple
        /// value is converted with asString.
        /// </summary>
        private void disposePrevious()
        {
            int prev = (o.next - 1);
            switch (prev) {
                case -1:
                    break;
                case 0:
                    SchemaException.ensure((!(o.entityNameConstrOrNull == null)));
                    o.entityNameVal = o.entityNameConstrOrNull.dispose().asString();
                    o.entityNameConstrOrNull = null;
                    break;
                case 1:
                    SchemaException.ensure((!(o.pkColsConstrOrNull == null)));
                    o.pkColsVal = o.pkColsConstrOrNull.dispose();
                    o.pkColsConstrOrNull = null;
                    break;
                case 2:
                    // A skipped filter leaves no constructor, so a null slot is accepted and
                    // filterVal keeps the null set by skipNextOptField.
                    if (o.filterConstrOrNull != null) {
                        o.filterVal = o.filterConstrOrNull.dispose();
                        o.filterConstrOrNull = null;
                    }
                    break;
                default:
                    throw SchemaException.err();
            }
        }

        /// <summary>
        /// Closes the previous field, then starts field next and advances it. Field 0 wraps a plain
        /// simple-value constructor directly.
        /// </summary>
        public virtual UntypedConstr nextFieldConstr()
        {
            disposePrevious();
            switch ((o.next++)) {
                case 0:
                    return new UntypedConstr(o.entityNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create());
                case 1:
                    return (o.pkColsConstrOrNull = PKColumn.constructor()).asUntyped();
                case 2:
                    return (o.filterConstrOrNull = genrap.fileformat.types.filterent.BaseEntFilter.constructor()).asUntyped();
                default:
                    throw SchemaException.err();
            }
        }

        /// <summary>
        /// Only field 2 may be skipped. Example: after fields 0 and 1, next is 2, so the filter is
        /// set null and next becomes 3, ready for done.
        /// </summary>
        public virtual void skipNextOptField()
        {
            disposePrevious();
            switch ((o.next++)) {
                case 2:
                    o.filterVal = null;
                    break;
                default:
                    throw SchemaException.err();
            }
        }

        /// <summary>
        /// No field has a default, so this always fails, before closing the previous field or
        /// advancing next.
        /// </summary>
        public virtual void skipNextDefField()
        {
            throw SchemaException.err();
        }

        /// <summary>
        /// Requires three fields started or skipped and done not yet called; it finishes the last
        /// field first.
        /// </summary>
        public virtual void done()
        {
            SchemaException.ensure((!o.isDone) == true);
            SchemaException.ensure(o.next == 3);
            disposePrevious();
            o.isDone = true;
        }

        public FieldConstr(Constr outer)
        {
            this.o = outer;
        }

    }

    /// <summary>
    /// Valid only after done; create then rejects a null name or key-column value.
    /// </summary>
    public virtual EntityXMLMapping dispose()
    {
            SchemaException.ensure(isDone);
        return EntityXMLMapping.create(
                entityNameVal,
                pkColsVal,
                filterVal);
    }

}

}

}
