/*
 * Keeps a value made of an int pos and two RSGridSelPtr values, begin and end, that is never
 * changed in place. create and the set methods check that both pointers are non-null, and each
 * setter returns a new object. Equality compares the three fields one by one, and the hash code is
 * computed on first use and then cached. Constr rebuilds a value through the schema runtime's
 * field-by-field constructor protocol. Its FieldConstr takes the fields in the order pos, begin,
 * end and finishes each one when the next is started. FieldTraverser exposes the same three fields
 * by index 0 to 2.
 */
using System;
using com.ms.vjsharp.cor;
using schema;
using schema.runtime;
using schema.runtime.types;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.fileformatold.types.document
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSGridCondSel : ImmObject
{
    public static readonly Schema SCHEMA = new Schema(typeof(RSGridCondSel));

    public const System.String TYPE_NAME = "RSGridCondSel";

    /// <summary>
    /// Seed mixed into the hash; it also replaces a computed hash of 0.
    /// </summary>
    private const int TYPE_HASH = -123603279;

    /// <summary>
    /// Cached hash code; 0 means not yet computed. GetHashCode never stores 0, so the value is
    /// computed at most once.
    /// </summary>
    private int hash;

    private readonly int pos;

    private readonly RSGridSelPtr begin;

    private readonly RSGridSelPtr end;

    private RSGridCondSel(int pos, RSGridSelPtr begin, RSGridSelPtr end)
    {
        this.hash = 0;
        this.pos = pos;
        this.begin = begin;
        this.end = end;
    }

    /// <summary>
    /// Public factory: begin and end must be non-null, and GetHashCode relies on that when it calls
    /// their hash codes.
    /// </summary>
    public static RSGridCondSel create(int pos, RSGridSelPtr begin, RSGridSelPtr end)
    {
        SchemaException.ensure(true);
        SchemaException.ensure(begin != null);
        SchemaException.ensure(end != null);
        return new RSGridCondSel(pos, begin, end);
    }

    public virtual int getPos()
    {
        return this.pos;
    }

    public virtual RSGridSelPtr getBegin()
    {
        return this.begin;
    }

    public virtual RSGridSelPtr getEnd()
    {
        return this.end;
    }

    /// <summary>
    /// Each setter copies the other two fields into a new instance, so the new object starts with
    /// an empty hash cache.
    /// </summary>
    public virtual RSGridCondSel setPos(int pos)
    {
        SchemaException.ensure(true);
        return new RSGridCondSel(pos, this.begin, this.end);
    }

    public virtual RSGridCondSel setBegin(RSGridSelPtr begin)
    {
        SchemaException.ensure(begin != null);
        return new RSGridCondSel(this.pos, begin, this.end);
    }

    public virtual RSGridCondSel setEnd(RSGridSelPtr end)
    {
        SchemaException.ensure(end != null);
        return new RSGridCondSel(this.pos, this.begin, end);
    }

    public override bool Equals(System.Object obj)
    {
        return ((obj is RSGridCondSel) && this.eq(((RSGridCondSel)obj)));
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true; otherwise pos, begin and end
    /// must all match, and the &amp;&amp; chain stops at the first mismatch.
    /// </summary>
    public virtual bool eq(RSGridCondSel obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (((System.Object)this) == ((System.Object)obj))
        {
            return true;
        }
        return (bool)(((RSGridCondSel.eqPos(this, obj) && RSGridCondSel.eqBegin(this, obj)) && RSGridCondSel.eqEnd(this, obj)) ? true : false);
    }

    private static bool eqPos(RSGridCondSel o1, RSGridCondSel o2)
    {
        int pos1 = o1.getPos();
        int pos2 = o2.getPos();
        return (bool)((pos1 == pos2) ? true : false);
    }

    private static bool eqBegin(RSGridCondSel o1, RSGridCondSel o2)
    {
        RSGridSelPtr begin1 = o1.getBegin();
        RSGridSelPtr begin2 = o2.getBegin();
        // Treats two null pointers as equal and one null as unequal before calling eq, so it works
        // even though create forbids nulls.
        return (bool)(((begin1 == null) ? begin2 == null : (begin2 != null && begin1.eq(begin2))) ? true : false);
    }

    private static bool eqEnd(RSGridCondSel o1, RSGridCondSel o2)
    {
        RSGridSelPtr end1 = o1.getEnd();
        RSGridSelPtr end2 = o2.getEnd();
        return (bool)(((end1 == null) ? end2 == null : (end2 != null && end1.eq(end2))) ? true : false);
    }

    public override System.String ToString()
    {
        System.Text.StringBuilder w = new System.Text.StringBuilder();
        w.Append("{");
        w.Append("pos=");
        w.Append(this.getPos());
        w.Append(", ");
        w.Append("begin=");
        w.Append((System.Object)this.getBegin());
        w.Append(", ");
        w.Append("end=");
        w.Append((System.Object)this.getEnd());
        w.Append("}");
        return w.ToString();
    }

    /// <summary>
    /// XORs each field's value, offset by a fixed constant, into the seed. If the result happens to
    /// be 0 it is replaced by TYPE_HASH, so the cache check below is not repeated on every call.
    /// </summary>
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int h = RSGridCondSel.TYPE_HASH;
            h = (h ^ (this.pos + 1227385604));
            h = (h ^ (this.begin.GetHashCode() + -1611676327));
            h = (h ^ (this.end.GetHashCode() + 1227374987));
            this.hash = (h != 0) ? h : RSGridCondSel.TYPE_HASH;
        }
        return this.hash;
    }

    public virtual SchemaTraverser traverser()
    {
        return new SchemaTraverser(new RSGridCondSel.FieldTraverser(this));
    }

    [JavaFlags(25)]
    public static RSGridCondSel.Constr constructor()
    {
        return new RSGridCondSel.Constr();
    }

    [JavaFlags(41)]
    public class Constr
    {
        /// <summary>
        /// Count of fields started so far: 0 before pos, 3 once end has been started.
        /// disposePrevious uses next - 1 to find the field still open.
        /// </summary>
        private int next;

        private bool isDone;

        /// <summary>
        /// One builder field per struct field; each is non-null only while that field is the open
        /// one.
        /// </summary>
        private SimpleConstr posConstrOrNull;

        private RSGridSelPtr.Constr beginConstrOrNull;

        private RSGridSelPtr.Constr endConstrOrNull;

        /// <summary>
        /// Finished field values, filled in by disposePrevious and read by dispose.
        /// </summary>
        private int posVal;

        private RSGridSelPtr beginVal;

        private RSGridSelPtr endVal;

        [JavaFlags(2)]
        public Constr()
        {
            this.next = 0;
            this.isDone = false;
            this.posConstrOrNull = null;
            this.beginConstrOrNull = null;
            this.endConstrOrNull = null;
        }

        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr(new RSGridCondSel.Constr.FieldConstr(this));
        }

        /// <summary>
        /// Fails unless done has run; create then checks again that begin and end were actually
        /// produced.
        /// </summary>
        public virtual RSGridCondSel dispose()
        {
            SchemaException.ensure(this.isDone);
            return RSGridCondSel.create(this.posVal, this.beginVal, this.endVal);
        }

        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(((System.Object)this));
        }

        [InnerAttribute()]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        public class FieldConstr : StructConstr
        {
            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RSGridCondSel.Constr owner;

            /// <summary>
            /// Finishes the field started last and clears its builder. For example, with next = 2
            /// the open field is begin (case 1), so its builder is disposed into beginVal. With
            /// next = 0 nothing is open (case -1).
            /// </summary>
            private void disposePrevious()
            {
                switch (this.owner.next - 1)
                {
                    case -1:
                        break;
                    case 0: 
                        SchemaException.ensure((this.owner.posConstrOrNull != null));
                        this.owner.posVal = this.owner.posConstrOrNull.dispose().asInt();
                        this.owner.posConstrOrNull = null;
                        break;
                    case 1: 
                        SchemaException.ensure((this.owner.beginConstrOrNull != null));
                        this.owner.beginVal = this.owner.beginConstrOrNull.dispose();
                        this.owner.beginConstrOrNull = null;
                        break;
                    case 2: 
                        SchemaException.ensure((this.owner.endConstrOrNull != null));
                        this.owner.endVal = this.owner.endConstrOrNull.dispose();
                        this.owner.endConstrOrNull = null;
                        break;
                    default: 
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Closes the open field first, then uses the value of next from before the increment
            /// to pick the field to start: 0 is pos, 1 is begin, 2 is end. A fourth call fails in
            /// the default branch.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr()
            {
                this.disposePrevious();
                switch (this.owner.next++)
                {
                    case 0: 
                        this.owner.posConstrOrNull = SimpleConstr.create();
                        return new UntypedConstr(this.owner.posConstrOrNull);
                    case 1: 
                        this.owner.beginConstrOrNull = RSGridSelPtr.constructor();
                        return this.owner.beginConstrOrNull.asUntyped();
                    case 2: 
                        this.owner.endConstrOrNull = RSGridSelPtr.constructor();
                        return this.owner.endConstrOrNull.asUntyped();
                    default: 
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Every field is required, so skipping one finishes the open field, moves next past
            /// the skipped field and then throws.
            /// </summary>
            public virtual void skipNextOptField()
            {
                this.disposePrevious();
                this.owner.next++;
                throw SchemaException.err();
            }

            /// <summary>
            /// No field has a default value, so skipping one as a default always throws.
            /// </summary>
            public virtual void skipNextDefField()
            {
                throw SchemaException.err();
            }

            /// <summary>
            /// Allowed only once and only after all three fields have been started; it then
            /// finishes end, the last open field, so that dispose can build the value.
            /// </summary>
            public virtual void done()
            {
                SchemaException.ensure(!this.owner.isDone);
                SchemaException.ensure((bool)((this.owner.next == 3) ? true : false));
                this.disposePrevious();
                this.owner.isDone = true;
            }

            public FieldConstr(RSGridCondSel.Constr owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(((System.Object)owner));
                }
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(((System.Object)this));
            }

        }

    }

    [InnerAttribute()]
    [JavaFlags(32)]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    public class FieldTraverser : StructTraverser
    {
        [JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private RSGridCondSel owner;

        /// <summary>
        /// Field indexes follow the constructor order: pos is wrapped as a simple int value, and
        /// begin and end return their own traversers. Any other index throws.
        /// </summary>
        public virtual SchemaTraverser tryGetField(int fieldIndex)
        {
            switch (fieldIndex)
            {
                case 0: 
                    return new SchemaTraverser(SimpleVal.createInt(this.owner.getPos()));
                case 1: 
                    return this.owner.getBegin().traverser();
                case 2: 
                    return this.owner.getEnd().traverser();
                default: 
                    throw SchemaException.err();
            }
        }

        /// <summary>
        /// No field has a default value, so every index reports false.
        /// </summary>
        public virtual bool isDefault(int fieldIndex)
        {
            return false;
        }

        public FieldTraverser(RSGridCondSel owner)
        {
            this.owner = owner;
            if (owner == null)
            {
                com.ms.vjsharp.lang.ObjectImpl.getClass(((System.Object)owner));
            }
        }

        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(((System.Object)this));
        }

    }

}

}
