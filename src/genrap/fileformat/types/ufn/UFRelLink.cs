/*
 * Represents an immutable record of three required parts, a RelLink and two EntityRefs named start
 * and target, that can be compared, hashed, printed, walked by index and built up step by step.
 * Instances come from create or from the copy mutators, and each of these checks its arguments for
 * null before calling the private constructor. The nested Constr and StructBuilder classes
 * assemble an instance field by field through child constructors and hand it over through dispose
 * once done has run. FieldTraverser exposes the same three fields by index, in the same order the
 * builder fills them.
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
/// Immutable schema type UFRelLink
/// </summary>
public class UFRelLink : ImmObject
{
    // --------------
    // Static members
    // --------------

    public static readonly Schema SCHEMA = new Schema(typeof(UFRelLink));

    public const string TYPE_NAME = "UFRelLink";

    // ---------------
    // Member variable
    // ---------------

    private const int TYPE_HASH = 1182376034;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed; GetHashCode fills it on first use.
    /// </summary>
    private int hash;
    private readonly RelLink relLink;
    private readonly EntityRef start;
    private readonly EntityRef target;

    // -----------
    // Constructor
    // -----------

    private UFRelLink(RelLink relLink, EntityRef start, EntityRef target) : base()
    {
        // The constructor does no null checks of its own. Every caller (create and the three copy
        // mutators) checks its arguments with SchemaException.ensure first, so the fields stay
        // non-null for GetHashCode, which dereferences them without a guard.
        this.hash = 0;
        this.relLink = relLink;
        this.start = start;
        this.target = target;
    }

    // --------
    // Mutators
    // --------

    // Factory method that is based on given fields
    public static UFRelLink create(RelLink relLink, EntityRef start, EntityRef target)
    {
        // All three fields are required: each argument must be non-null for the ensure check to
        // pass.
        SchemaException.ensure((relLink) != (null));
        SchemaException.ensure((start) != (null));
        SchemaException.ensure((target) != (null));
        return new UFRelLink(relLink, start, target);
    }
    // Accessor for the field 'Rel Link'
    public virtual RelLink getRelLink()
    {
        return this.relLink;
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
    // Copy mutator for the field 'Rel Link'
    public virtual UFRelLink setRelLink(RelLink relLink)
    {
        SchemaException.ensure((relLink) != (null));
        // Returns a new instance and leaves this one unchanged; the new object starts with hash 0,
        // so its hash code is computed again on demand.
        return new UFRelLink(relLink, this.start, this.target);
    }
    // Copy mutator for the field 'Start'
    public virtual UFRelLink setStart(EntityRef start)
    {
        SchemaException.ensure((start) != (null));
        return new UFRelLink(this.relLink, start, this.target);
    }
    // Copy mutator for the field 'Target'
    public virtual UFRelLink setTarget(EntityRef target)
    {
        SchemaException.ensure((target) != (null));
        return new UFRelLink(this.relLink, this.start, target);
    }

    // ------
    // Object
    // ------

    public override bool Equals(object obj)
    {
        // The is test is false for null and for any other type, so Equals never reaches eq in
        // those cases.
        return ((obj) is UFRelLink) && this.eq((UFRelLink)(obj));
    }
    // Two instances are equal iff. all fields are recursively equal.
    public virtual bool eq(UFRelLink obj)
    {
        if(obj == null)
        {
            return false;
        }
        // Reference identity is a shortcut; otherwise the fields are compared in order and the
        // comparison stops at the first field that differs.
        if((object)this == (object)obj)
        {
            return true;
        }
        return UFRelLink.eqRelLink(this, obj) && UFRelLink.eqStart(this, obj) && UFRelLink.eqTarget(this, obj);
    }
    // Private helper
    private static bool eqRelLink(UFRelLink o1, UFRelLink o2)
    {
        RelLink v1 = o1.getRelLink();
        RelLink v2 = o2.getRelLink();
        // Treats two null values as equal and one null as unequal, so this helper copes with nulls
        // even though create keeps the fields non-null.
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
    private static bool eqStart(UFRelLink o1, UFRelLink o2)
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
    private static bool eqTarget(UFRelLink o1, UFRelLink o2)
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
    public override string ToString()
    {
        // Produces text of the form {relLink=..., start=..., target=...}, with each part taken
        // from the field's own string form.
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("relLink=");
        sb.append((object)this.getRelLink());
        sb.append(", ");
        sb.append("start=");
        sb.append((object)this.getStart());
        sb.append(", ");
        sb.append("target=");
        sb.append((object)this.getTarget());
        sb.append("}");
        return sb.ToString();
    }
    public override int GetHashCode()
    {
        // Combines the type constant with each field's hash plus a per-field constant, using XOR,
        // and stores the result.
        if(this.hash == 0)
        {
            int h = TYPE_HASH;
            h ^= this.relLink.GetHashCode() + unchecked((int)(-1313814301));
            h ^= this.start.GetHashCode() + unchecked((int)(-1595535086));
            h ^= this.target.GetHashCode() + unchecked((int)(2089597665));
            // A result of exactly 0 is replaced by TYPE_HASH (1182376034), so 0 keeps meaning "not
            // computed" and the hash is not recomputed on later calls.
            this.hash = ((h) != (0)) ? h : TYPE_HASH;
        }
        return this.hash;
    }

    // ----------------
    // Schema interface
    // ----------------

    public virtual SchemaTraverser traverser()
    {
        // Wraps a FieldTraverser so callers can visit the three fields by index without knowing
        // this type.
        return new SchemaTraverser(new FieldTraverser(this));
    }
    // --------
    // Builder methods
    // --------

    // Factory method for constructing partial instances lazily.
    public static UFRelLink.Constr constructor()
    {
        // Returns a fresh, empty builder; fields are supplied through its untyped StructBuilder
        // and the result is taken with dispose.
        return new UFRelLink.Constr();
    }

    // --------
    // Associated types
    // --------

    public class Constr
    {
        /// <summary>
        /// Number of field constructors handed out so far (0 to 3); the field at index next - 1 is
        /// the one still being built.
        /// </summary>
        private int next;
        /// <summary>
        /// Set by done; dispose refuses to produce an instance until it is true.
        /// </summary>
        private bool isDone;
        // The constructors for the fields of the schema
        private RelLink.Constr relLinkConstrOrNull;
        private EntityRef.Constr startConstrOrNull;
        private EntityRef.Constr targetConstrOrNull;
        // The fields of the schema
        private RelLink relLinkVal;
        /// <summary>
        /// Finished field values, filled in by disposePrevious as each child constructor is closed.
        /// </summary>
        private EntityRef startVal;
        private EntityRef targetVal;

        public Constr()
        {
            this.next = 0;
            this.isDone = false;
            this.relLinkConstrOrNull = null;
            this.startConstrOrNull = null;
            this.targetConstrOrNull = null;
        }

        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr(new StructBuilder(this));
        }
        /// <summary>
        /// Can only succeed after done, and it passes the collected values through create, so a
        /// missing value fails the same null checks.
        /// </summary>
        public virtual UFRelLink dispose()
        {
            SchemaException.ensure(this.isDone);
            return UFRelLink.create(this.relLinkVal, this.startVal, this.targetVal);
        }

        // --------
        // Builder methods
        // --------

        public class StructBuilder : StructConstr
        {

            private void disposePrevious()
            {
                // Closes the child constructor for field next - 1, if any. With next = 0 nothing
                // has been handed out yet; with next = 2, for example, the start constructor is
                // disposed into startVal and cleared.
                if(this.constr.next - 1 == -1)
                {
                    return;
                }
                if(this.constr.next - 1 == 0)
                {
                    SchemaException.ensure((this.constr.relLinkConstrOrNull) != (null));
                    this.constr.relLinkVal = this.constr.relLinkConstrOrNull.dispose();
                    this.constr.relLinkConstrOrNull = null;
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
                else
                {
                    // Any next above 3 has no matching field and is rejected.
                    throw SchemaException.err();
                }
            }
            // Get untyped constructor for the next field
            public virtual UntypedConstr nextFieldConstr()
            {
                this.disposePrevious();
                // The switch reads next before incrementing it. From a fresh builder, the calls
                // return the relLink, start and target constructors in turn, leaving next at 3; a
                // fourth call disposes target and then throws.
                switch(this.constr.next++)
                {
                    case 0:
                        return (this.constr.relLinkConstrOrNull = RelLink.constructor()).asUntyped();
                    case 1:
                        return (this.constr.startConstrOrNull = EntityRef.constructor()).asUntyped();
                    case 2:
                        return (this.constr.targetConstrOrNull = EntityRef.constructor()).asUntyped();
                }
                throw SchemaException.err();
            }
            public virtual void skipNextOptField()
            {
                this.disposePrevious();
                // No field of this type is optional, so every path through the switch throws,
                // after the previous field has been disposed and next advanced.
                switch(this.constr.next++)
                {
                    default:
                        throw SchemaException.err();
                }
            }
            public virtual void skipNextDefField()
            {
                // No field has a default value, so skipping a defaulted field always fails.
                throw SchemaException.err();
            }
            public virtual void done()
            {
                SchemaException.ensure(!(this.constr.isDone));
                // Needs all three fields handed out (next == 3); disposePrevious then closes the
                // target constructor, the last one still open, before the builder is marked done.
                SchemaException.ensure(this.constr.next == 3);
                this.disposePrevious();
                this.constr.isDone = true;
            }

            public StructBuilder(Constr enclosing_instance)
            {
                // Stores the enclosing builder before the null check; a null argument still ends
                // in a NullPointerException.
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
            // Field indices 0, 1 and 2 map to relLink, start and target, the same order the
            // builder uses; any other index throws.
            switch(fieldIndex)
            {
                case 0:
                    return this.instance.getRelLink().traverser();
                case 1:
                    return this.instance.getStart().traverser();
                case 2:
                    return this.instance.getTarget().traverser();
            }
            throw SchemaException.err();
        }
        public virtual bool isDefault(int fieldIndex)
        {
            // No field has a default, so no index ever reports as default.
            return false;
        }

        public FieldTraverser(UFRelLink enclosing_instance)
        {
            this.instance = enclosing_instance;
            if(enclosing_instance == null)
            {
                throw new NullPointerException();
            }
        }
        private UFRelLink instance;

    }
}
