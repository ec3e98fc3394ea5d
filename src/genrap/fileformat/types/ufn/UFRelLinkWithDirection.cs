/*
 * Represents an immutable record of four required parts: a RelRef, start and target EntityRefs,
 * and an ExcludeDirection. It can be compared, hashed, printed, walked by index and built field by
 * field. Instances come from create or from the copy mutators, and each of these checks its
 * arguments for null before calling the private constructor. The nested Constr and its
 * StructBuilder fill the fields in a fixed order through child constructors, and dispose returns
 * the instance only after done has closed the last one. FieldTraverser exposes the fields by index
 * in that same order, so an index means the same field whether a record is being built or walked.
 */
namespace genrap.fileformat.types.ufn;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformat.types.expr;
using java.lang;

/// <summary>
/// Immutable schema type UFRelLinkWithDirection
/// </summary>
public class UFRelLinkWithDirection : ImmObject
{
    // --------------
    // Static members
    // --------------

    public static readonly Schema SCHEMA = new Schema(typeof(UFRelLinkWithDirection));

    public const string TYPE_NAME = "UFRelLinkWithDirection";

    // ---------------
    // Member variable
    // ---------------

    private const int TYPE_HASH = 83801111;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed; GetHashCode fills it lazily.
    /// </summary>
    private int hash;
    private readonly RelRef relRef;
    private readonly EntityRef start;
    private readonly EntityRef target;
    private readonly ExcludeDirection excludeDirection;

    // -----------
    // Constructor
    // -----------

    private UFRelLinkWithDirection(RelRef relRef, EntityRef start, EntityRef target, ExcludeDirection excludeDirection) : base()
    {
        // The constructor trusts its arguments. create and all four copy mutators check for null
        // before calling it, which GetHashCode relies on, since it calls each field's GetHashCode
        // without a null guard.
        this.hash = 0;
        this.relRef = relRef;
        this.start = start;
        this.target = target;
        this.excludeDirection = excludeDirection;
    }

    // --------
    // Mutators
    // --------

    // Factory method that is based on given fields
    public static UFRelLinkWithDirection create(RelRef relRef, EntityRef start, EntityRef target, ExcludeDirection excludeDirection)
    {
        // Every one of the four fields is required, including excludeDirection; there is no
        // default for any of them.
        SchemaException.ensure((relRef) != (null));
        SchemaException.ensure((start) != (null));
        SchemaException.ensure((target) != (null));
        SchemaException.ensure((excludeDirection) != (null));
        return new UFRelLinkWithDirection(relRef, start, target, excludeDirection);
    }
    // Accessor for the field 'Rel Ref'
    public virtual RelRef getRelRef()
    {
        return this.relRef;
    }
    // Accessor for the field 'Start'
    public virtual EntityRef getStart()
    {
        return this.start;
    }
    // Accessor for the field 'Target'
    public virtual EntityRef getTarget()
    {
        return this.target;
    }
    // Accessor for the field 'Exclude Direction'
    public virtual ExcludeDirection getExcludeDirection()
    {
        return this.excludeDirection;
    }
    // Copy mutator for the field 'Rel Ref'
    public virtual UFRelLinkWithDirection setRelRef(RelRef relRef)
    {
        SchemaException.ensure((relRef) != (null));
        // Builds a new instance with one field replaced and the other three shared with this one;
        // the original is untouched and the new hash starts at 0.
        return new UFRelLinkWithDirection(relRef, this.start, this.target, this.excludeDirection);
    }
    // Copy mutator for the field 'Start'
    public virtual UFRelLinkWithDirection setStart(EntityRef start)
    {
        SchemaException.ensure((start) != (null));
        return new UFRelLinkWithDirection(this.relRef, start, this.target, this.excludeDirection);
    }
    // Copy mutator for the field 'Target'
    public virtual UFRelLinkWithDirection setTarget(EntityRef target)
    {
        SchemaException.ensure((target) != (null));
        return new UFRelLinkWithDirection(this.relRef, this.start, target, this.excludeDirection);
    }
    // Copy mutator for the field 'Exclude Direction'
    public virtual UFRelLinkWithDirection setExcludeDirection(ExcludeDirection excludeDirection)
    {
        SchemaException.ensure((excludeDirection) != (null));
        return new UFRelLinkWithDirection(this.relRef, this.start, this.target, excludeDirection);
    }

    // ------
    // Object
    // ------

    public override bool Equals(object obj)
    {
        // The is test rejects null and other types, including UFRelLink, before eq is called.
        return ((obj) is UFRelLinkWithDirection) && this.eq((UFRelLinkWithDirection)(obj));
    }
    // Two instances are equal iff. all fields are recursively equal.
    public virtual bool eq(UFRelLinkWithDirection obj)
    {
        if(obj == null)
        {
            return false;
        }
        // Same reference means equal at once; otherwise relRef, start, target and excludeDirection
        // are compared in that order, and the comparison stops at the first one that differs.
        if((object)this == (object)obj)
        {
            return true;
        }
        return UFRelLinkWithDirection.eqRelRef(this, obj) && UFRelLinkWithDirection.eqStart(this, obj) && UFRelLinkWithDirection.eqTarget(this, obj) && UFRelLinkWithDirection.eqExcludeDirection(this, obj);
    }
    // Private helper
    private static bool eqRelRef(UFRelLinkWithDirection o1, UFRelLinkWithDirection o2)
    {
        RelRef v1 = o1.getRelRef();
        RelRef v2 = o2.getRelRef();
        // Null on both sides counts as equal, and null on one side as unequal; otherwise the
        // comparison is delegated to RelRef.eq.
        if((v1) == (null))
        {
            return (v2) == (null);
        }
        else
        {
            return ((v2) != (null)) && v1.eq(v2);
        }
    }
    // Private helper
    private static bool eqStart(UFRelLinkWithDirection o1, UFRelLinkWithDirection o2)
    {
        EntityRef v1 = o1.getStart();
        EntityRef v2 = o2.getStart();
        if((v1) == (null))
        {
            return (v2) == (null);
        }
        else
        {
            return ((v2) != (null)) && v1.eq(v2);
        }
    }
    // Private helper
    private static bool eqTarget(UFRelLinkWithDirection o1, UFRelLinkWithDirection o2)
    {
        EntityRef v1 = o1.getTarget();
        EntityRef v2 = o2.getTarget();
        if((v1) == (null))
        {
            return (v2) == (null);
        }
        else
        {
            return ((v2) != (null)) && v1.eq(v2);
        }
    }
    // Private helper
    private static bool eqExcludeDirection(UFRelLinkWithDirection o1, UFRelLinkWithDirection o2)
    {
        ExcludeDirection v1 = o1.getExcludeDirection();
        ExcludeDirection v2 = o2.getExcludeDirection();
        // Same null rule as the other helpers, applied to the direction field through
        // ExcludeDirection.eq.
        if((v1) == (null))
        {
            return (v2) == (null);
        }
        else
        {
            return ((v2) != (null)) && v1.eq(v2);
        }
    }
    public override string ToString()
    {
        // Produces {relRef=..., start=..., target=..., excludeDirection=...}, using each field's
        // own string form.
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("relRef=");
        sb.append((object)this.getRelRef());
        sb.append(", ");
        sb.append("start=");
        sb.append((object)this.getStart());
        sb.append(", ");
        sb.append("target=");
        sb.append((object)this.getTarget());
        sb.append(", ");
        sb.append("excludeDirection=");
        sb.append((object)this.getExcludeDirection());
        sb.append("}");
        return sb.ToString();
    }
    public override int GetHashCode()
    {
        // Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field constant,
        // then caches the result.
        if(this.hash == 0)
        {
            int h = TYPE_HASH;
            h ^= this.relRef.GetHashCode() + unchecked((int)(2035834506));
            h ^= this.start.GetHashCode() + unchecked((int)(-1595535086));
            h ^= this.target.GetHashCode() + unchecked((int)(2089597665));
            h ^= this.excludeDirection.GetHashCode() + unchecked((int)(1476600853));
            // A combined value of 0 is stored as TYPE_HASH (83801111) instead, so the sentinel 0
            // never becomes a real cached value and later calls skip the computation.
            this.hash = ((h) != (0)) ? h : TYPE_HASH;
        }
        return this.hash;
    }

    // ----------------
    // Schema interface
    // ----------------

    public virtual SchemaTraverser traverser()
    {
        // Gives schema-generic code index-based access to the four fields through FieldTraverser.
        return new SchemaTraverser(new FieldTraverser(this));
    }
    // --------
    // Builder methods
    // --------

    // Factory method for constructing partial instances lazily.
    public static UFRelLinkWithDirection.Constr constructor()
    {
        // Creates an empty builder; nothing is validated until done and dispose run.
        return new UFRelLinkWithDirection.Constr();
    }

    // --------
    // Associated types
    // --------

    public class Constr
    {
        /// <summary>
        /// Count of field constructors handed out, from 0 to 4; the one at index next - 1, if any,
        /// is still open.
        /// </summary>
        private int next;
        /// <summary>
        /// Guards dispose and blocks a second call to done.
        /// </summary>
        private bool isDone;
        // The constructors for the fields of the schema
        private RelRef.Constr relRefConstrOrNull;
        private EntityRef.Constr startConstrOrNull;
        private EntityRef.Constr targetConstrOrNull;
        private ExcludeDirection.Constr excludeDirectionConstrOrNull;
        // The fields of the schema
        private RelRef relRefVal;
        /// <summary>
        /// Values collected from closed child constructors; they stay null until disposePrevious
        /// reaches their index.
        /// </summary>
        private EntityRef startVal;
        private EntityRef targetVal;
        private ExcludeDirection excludeDirectionVal;

        public Constr()
        {
            this.next = 0;
            this.isDone = false;
            this.relRefConstrOrNull = null;
            this.startConstrOrNull = null;
            this.targetConstrOrNull = null;
            this.excludeDirectionConstrOrNull = null;
        }

        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr(new StructBuilder(this));
        }
        /// <summary>
        /// Fails unless done has run. The values then go through create, so each must be non-null.
        /// </summary>
        public virtual UFRelLinkWithDirection dispose()
        {
            SchemaException.ensure(this.isDone);
            return UFRelLinkWithDirection.create(this.relRefVal, this.startVal, this.targetVal, this.excludeDirectionVal);
        }

        // --------
        // Builder methods
        // --------

        public class StructBuilder : StructConstr
        {

            private void disposePrevious()
            {
                // Closes whichever child constructor was handed out last. For example, with next =
                // 4 the ExcludeDirection constructor is disposed into excludeDirectionVal; with
                // next = 0 there is nothing to close.
                if(this.constr.next - 1 == -1)
                {
                    return;
                }
                if(this.constr.next - 1 == 0)
                {
                    SchemaException.ensure((this.constr.relRefConstrOrNull) != (null));
                    this.constr.relRefVal = this.constr.relRefConstrOrNull.dispose();
                    this.constr.relRefConstrOrNull = null;
                }
                else if(this.constr.next - 1 == 1)
                {
                    SchemaException.ensure((this.constr.startConstrOrNull) != (null));
                    this.constr.startVal = this.constr.startConstrOrNull.dispose();
                    this.constr.startConstrOrNull = null;
                }
                else if(this.constr.next - 1 == 2)
                {
                    SchemaException.ensure((this.constr.targetConstrOrNull) != (null));
                    this.constr.targetVal = this.constr.targetConstrOrNull.dispose();
                    this.constr.targetConstrOrNull = null;
                }
                else if(this.constr.next - 1 == 3)
                {
                    // Each branch first requires that the child constructor exists, then stores
                    // its result and clears the reference so it is not disposed twice.
                    SchemaException.ensure((this.constr.excludeDirectionConstrOrNull) != (null));
                    this.constr.excludeDirectionVal = this.constr.excludeDirectionConstrOrNull.dispose();
                    this.constr.excludeDirectionConstrOrNull = null;
                }
                else
                {
                    // Any next beyond 4 has no field and is rejected.
                    throw SchemaException.err();
                }
            }
            // Get untyped constructor for the next field
            public virtual UntypedConstr nextFieldConstr()
            {
                this.disposePrevious();
                // next is read before it is incremented: calls on a fresh builder yield the
                // relRef, start, target and excludeDirection constructors in turn, ending with
                // next = 4. A fifth call closes excludeDirection and then throws at the end.
                switch(this.constr.next++)
                {
                    case 0:
                        return (this.constr.relRefConstrOrNull = RelRef.constructor()).asUntyped();
                    case 1:
                        return (this.constr.startConstrOrNull = EntityRef.constructor()).asUntyped();
                    case 2:
                        return (this.constr.targetConstrOrNull = EntityRef.constructor()).asUntyped();
                    case 3:
                        return (this.constr.excludeDirectionConstrOrNull = ExcludeDirection.constructor()).asUntyped();
                }
                throw SchemaException.err();
            }
            public virtual void skipNextOptField()
            {
                this.disposePrevious();
                // No field is optional, so this always throws, but only after disposing the
                // previous field and advancing next.
                switch(this.constr.next++)
                {
                    default:
                        throw SchemaException.err();
                }
            }
            public virtual void skipNextDefField()
            {
                // No field has a default value, so this is always an error.
                throw SchemaException.err();
            }
            public virtual void done()
            {
                SchemaException.ensure(!(this.constr.isDone));
                // Requires exactly four fields handed out. disposePrevious then closes the
                // excludeDirection constructor, which nextFieldConstr never closes on its own
                // because no fifth call succeeds.
                SchemaException.ensure(this.constr.next == 4);
                this.disposePrevious();
                this.constr.isDone = true;
            }

            public StructBuilder(Constr enclosing_instance)
            {
                // The enclosing builder is assigned before the null test; a null argument still
                // ends in a NullPointerException.
                this.constr = enclosing_instance;
                if(enclosing_instance == null)
                {
                    throw new NullPointerException();
                }
            }
            private Constr constr;

        }
    }

    // -----------------
    // Traverser classes
    // -----------------

    public class FieldTraverser : StructTraverser
    {

        public virtual SchemaTraverser tryGetField(int fieldIndex)
        {
            // Indices 0 to 3 follow the builder's order: relRef, start, target, excludeDirection.
            // Any other index throws.
            switch(fieldIndex)
            {
                case 0:
                    return this.instance.getRelRef().traverser();
                case 1:
                    return this.instance.getStart().traverser();
                case 2:
                    return this.instance.getTarget().traverser();
                case 3:
                    return this.instance.getExcludeDirection().traverser();
            }
            throw SchemaException.err();
        }
        public virtual bool isDefault(int fieldIndex)
        {
            // All four fields are required and have no default, so this is false for every index.
            return false;
        }

        public FieldTraverser(UFRelLinkWithDirection enclosing_instance)
        {
            this.instance = enclosing_instance;
            if(enclosing_instance == null)
            {
                throw new NullPointerException();
            }
        }
        private UFRelLinkWithDirection instance;

    }
}
