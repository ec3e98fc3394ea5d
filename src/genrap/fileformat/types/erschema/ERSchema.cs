/*
 * Holds an immutable set of three things: entity, relationship and function definitions. It
 * supports value equality, a cached hash and a string form. Instances come only from create, which
 * rejects null for every field, and from the set methods, which each return a new instance with
 * one field replaced. FieldTraverser reads the fields by index 0 to 2 for a generic walker. Constr
 * with its nested FieldConstr rebuilds an instance from one nested constructor per field in that
 * same order, then done, then dispose. Field 2 can be skipped as a default, and it then gets the
 * empty function set.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

#pragma warning disable 162

namespace genrap.fileformat.types.erschema
{

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ERSchema : ImmObject {

public static readonly Schema SCHEMA = new Schema(typeof(ERSchema));
public const String TYPE_NAME = "ERSchema";
/// <summary>
/// Seed for GetHashCode, and also the value stored when the mixed hash comes out as 0.
/// </summary>
private const int TYPE_HASH = -2068433746;

/// <summary>
/// Cached hash, where 0 means not yet computed, so GetHashCode fills it on its first call.
/// </summary>
private int hash;
private readonly EntityDefs entities;
public virtual EntityDefs getEntities()
{
    return entities;
}

private readonly RelationshipDefs rels;
public virtual RelationshipDefs getRels()
{
    return rels;
}

private readonly FunctionDefs functions;
public virtual FunctionDefs getFunctions()
{
    return functions;
}

/// <summary>
/// Stores the fields without checks, so callers go through create or a set method, which reject
/// null first.
/// </summary>
private ERSchema(
        EntityDefs entities,
        RelationshipDefs rels,
        FunctionDefs functions)
{
    this.hash = 0;
    this.entities = entities;
    this.rels = rels;
    this.functions = functions;
}

/// <summary>
/// Value used when the functions field is skipped as a default.
/// </summary>
private static readonly FunctionDefs DEFAULT_FUNCTIONS_VALUE = FunctionDefs.EMPTY;

/// <summary>
/// Each null argument fails through SchemaException.ensure before anything is allocated.
/// </summary>
public static ERSchema create(
        EntityDefs entities,
        RelationshipDefs rels,
        FunctionDefs functions)
{
        SchemaException.ensure((!(entities == null)));
        SchemaException.ensure((!(rels == null)));
        SchemaException.ensure((!(functions == null)));
    return new ERSchema(
            entities,
            rels,
            functions);
}

/// <summary>
/// Returns a new instance with entities replaced and the other two fields shared, and leaves this
/// instance unchanged; setRels and setFunctions follow the same pattern.
/// </summary>
public virtual ERSchema setEntities(EntityDefs entities)
{
        SchemaException.ensure((!(entities == null)));
    return new ERSchema(
            entities,
            rels,
            functions);
}

public virtual ERSchema setRels(RelationshipDefs rels)
{
        SchemaException.ensure((!(rels == null)));
    return new ERSchema(
            entities,
            rels,
            functions);
}

public virtual ERSchema setFunctions(FunctionDefs functions)
{
        SchemaException.ensure((!(functions == null)));
    return new ERSchema(
            entities,
            rels,
            functions);
}

/// <summary>
/// Any object that is not an ERSchema, including null, compares unequal; otherwise eq decides field
/// by field.
/// </summary>
public override bool Equals(Object obj)
{
    return (obj is ERSchema)
            && eq((ERSchema)obj);
}

/// <summary>
/// Reference-equal instances short-circuit to true; otherwise entities, rels and functions are
/// compared in that order with &amp;&amp;, so later comparisons are skipped once one fails.
/// </summary>
public virtual bool eq(ERSchema obj)
{
    if (obj == null) {
        return false;
    } else if (this == obj) {
        return true;
    } else {
        return
                   eqEntities(this, obj) && eqRels(this, obj) && eqFunctions(this, obj);
    }
}

/// <summary>
/// Two nulls count as equal and one null as unequal; otherwise the definitions' own eq decides.
/// Fields that came through create are never null, so the eq branch is the one taken.
/// </summary>
private static bool eqEntities(ERSchema o1, ERSchema o2)
{
    EntityDefs v1 = o1.getEntities();
    EntityDefs v2 = o2.getEntities();
    return
               ((v1 == null) ? (v2 == null) : (v2 != null
                       && v1.eq(v2)));
}

private static bool eqRels(ERSchema o1, ERSchema o2)
{
    RelationshipDefs v1 = o1.getRels();
    RelationshipDefs v2 = o2.getRels();
    return
               ((v1 == null) ? (v2 == null) : (v2 != null
                       && v1.eq(v2)));
}

private static bool eqFunctions(ERSchema o1, ERSchema o2)
{
    FunctionDefs v1 = o1.getFunctions();
    FunctionDefs v2 = o2.getFunctions();
    return
               ((v1 == null) ? (v2 == null) : (v2 != null
                       && v1.eq(v2)));
}

/// <summary>
/// Produces text shaped like {entities=..., rels=..., functions=...} from each field's own string
/// form.
/// </summary>
public override String ToString()
{
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("{");
    buf.append("entities=");
    buf.append((Object)getEntities());
    buf.append(", ");
    buf.append("rels=");
    buf.append((Object)getRels());
    buf.append(", ");
    buf.append("functions=");
    buf.append((Object)getFunctions());
    buf.append("}");
    return buf.ToString();
}

/// <summary>
/// Each field's hash gets its own constant added before being XORed into the seed, so the same
/// value in different fields contributes differently. Fields are dereferenced without null checks,
/// which relies on create's guarantees.
/// </summary>
public override int GetHashCode()
{
    if (this.hash == 0)
    {
        int h = TYPE_HASH;
        h ^= (this.entities.GetHashCode() + 693468433);
        h ^= (this.rels.GetHashCode() + -605702070);
        h ^= (this.functions.GetHashCode() + 623148107);
        // A result of 0 would look uncomputed and be recalculated on every call, so 0 is swapped
        // for TYPE_HASH.
        this.hash = ((h == 0) ? TYPE_HASH : h);
    }
    return this.hash;
}

/// <summary>
/// Index order is 0 entities, 1 rels, 2 functions, the same order FieldConstr expects when
/// building.
/// </summary>
public class FieldTraverser : StructTraverser {
    private ERSchema o;

    public virtual SchemaTraverser tryGetField(int fieldIndex)
    {
        {
            switch (fieldIndex) {
                case 0:
                    return o.getEntities().traverser();
                case 1:
                    return o.getRels().traverser();
                case 2:
                    return o.getFunctions().traverser();
                default:
                    throw SchemaException.err();
            }
        }
    }

    /// <summary>
    /// Only field 2 can be default: it counts as such when functions eq the empty FunctionDefs.
    /// Every other index returns false.
    /// </summary>
    public virtual bool isDefault(int fieldIndex)
    {
        switch (fieldIndex) {
            case 2:
                {
                    {
                        return ((DEFAULT_FUNCTIONS_VALUE == null) ? (o.getFunctions() == null) : (o.getFunctions() != null
                                && DEFAULT_FUNCTIONS_VALUE.eq(o.getFunctions())));
                    }
                }
            default:
                break;
        }
        return false;
    }

    public FieldTraverser(ERSchema outer)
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
/// next is the index of the next field to start. Each started field keeps its nested constructor in
/// a ...ConstrOrNull slot until it is finished into the matching ...Val field. isDone records that
/// done succeeded.
/// </summary>
public class Constr {
    private int next;
    private bool isDone;
    private EntityDefs.Constr entitiesConstrOrNull;
    private RelationshipDefs.Constr relsConstrOrNull;
    private FunctionDefs.Constr functionsConstrOrNull;
    private EntityDefs entitiesVal;
    private RelationshipDefs relsVal;
    private FunctionDefs functionsVal;

    public Constr()
    {
        this.next = 0;
        this.isDone = false;
        this.entitiesConstrOrNull = null;
        this.relsConstrOrNull = null;
        this.functionsConstrOrNull = null;
    }

    public virtual UntypedConstr asUntyped()
    {
        return new UntypedConstr(new FieldConstr(this));
    }

    public class FieldConstr : StructConstr {
        private Constr o;

        /// <summary>
        /// Finishes the field started by the previous step (index next - 1) and clears its slot.
        /// Example: after field 0 was started, next is 1, so prev is 0 and the entity constructor
        /// is disposed into entitiesVal. A prev of -1 means nothing was started yet.
        /// </summary>
        private void disposePrevious()
        {
            int prev = (o.next - 1);
            switch (prev) {
                case -1:
                    break;
                case 0:
                    SchemaException.ensure((!(o.entitiesConstrOrNull == null)));
                    o.entitiesVal = o.entitiesConstrOrNull.dispose();
                    o.entitiesConstrOrNull = null;
                    break;
                case 1:
                    SchemaException.ensure((!(o.relsConstrOrNull == null)));
                    o.relsVal = o.relsConstrOrNull.dispose();
                    o.relsConstrOrNull = null;
                    break;
                case 2:
                    // Field 2 may have been skipped by skipNextDefField, which leaves no
                    // constructor and sets functionsVal directly, so a null slot is accepted here.
                    if (o.functionsConstrOrNull != null) {
                        o.functionsVal = o.functionsConstrOrNull.dispose();
                        o.functionsConstrOrNull = null;
                    }
                    break;
                default:
                    throw SchemaException.err();
            }
        }

        /// <summary>
        /// Closes the previous field, then hands out a fresh constructor for field next and
        /// advances next; the caller fills it before the following call.
        /// </summary>
        public virtual UntypedConstr nextFieldConstr()
        {
            disposePrevious();
            switch ((o.next++)) {
                case 0:
                    return (o.entitiesConstrOrNull = EntityDefs.constructor()).asUntyped();
                case 1:
                    return (o.relsConstrOrNull = RelationshipDefs.constructor()).asUntyped();
                case 2:
                    return (o.functionsConstrOrNull = FunctionDefs.constructor()).asUntyped();
                default:
                    throw SchemaException.err();
            }
        }

        /// <summary>
        /// No field is optional, so every call fails after closing the previous field and advancing
        /// next.
        /// </summary>
        public virtual void skipNextOptField()
        {
            disposePrevious();
            switch ((o.next++)) {
                default:
                    throw SchemaException.err();
            }
        }

        /// <summary>
        /// Only field 2 may be skipped, taking the same empty function set that isDefault checks
        /// for.
        /// </summary>
        public virtual void skipNextDefField()
        {
            disposePrevious();
            switch ((o.next++)) {
                case 2:
                    o.functionsVal = DEFAULT_FUNCTIONS_VALUE;
                    break;
                default:
                    throw SchemaException.err();
            }
        }

        /// <summary>
        /// Requires all three fields to have been started or skipped and done not yet called. It
        /// finishes the last field before marking completion.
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
    /// Valid only after done; create then still rejects any field value left null.
    /// </summary>
    public virtual ERSchema dispose()
    {
            SchemaException.ensure(isDone);
        return ERSchema.create(
                entitiesVal,
                relsVal,
                functionsVal);
    }

}

}

}
