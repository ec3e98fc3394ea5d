/*
 * Stores an immutable pairing of an entity tail with a selected entity field, and supports both
 * field-wise reading and field-wise construction by a schema runtime. Only create and the copying
 * setters produce values, and all of them refuse null parts. Equals compares tail and attribute in
 * turn, and GetHashCode combines them once and keeps the result. Traversal numbers tail 0 and
 * attribute 1, and Constr expects the fields in that order before done and dispose.
 */
using System;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.fileformat.types.clipboard {

public class AttributeClipboardExt : ImmObject
{
    public static readonly Schema SCHEMA = new Schema(typeof(AttributeClipboardExt));
    public const String TYPE_NAME = "AttributeClipboardExt";

    private const int TYPE_HASH = 425560391;
    /// <summary>
    /// Lazily filled hash; the value 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly clipboard.EntityTail tail;
    private readonly clipboard.SelectedEntityField attribute;

    /// <summary>
    /// Private constructor; create and the setters perform the null checks before reaching it.
    /// </summary>
    AttributeClipboardExt(clipboard.EntityTail tail, clipboard.SelectedEntityField attribute)
    {
        this.hash=0;
        this.tail=tail;
        this.attribute=attribute;
    }

    public static AttributeClipboardExt create(clipboard.EntityTail tail, clipboard.SelectedEntityField attribute)
    {
        SchemaException.ensure(tail!=null);
        SchemaException.ensure(attribute!=null);
        return new AttributeClipboardExt(tail, attribute);
    }

    public virtual clipboard.EntityTail getTail()
    {
        return tail;
    }

    public virtual clipboard.SelectedEntityField getAttribute()
    {
        return attribute;
    }

    /// <summary>
    /// Copy-on-write: builds a new value holding the given tail and the current attribute, leaving
    /// this one as it was.
    /// </summary>
    public virtual AttributeClipboardExt setTail(clipboard.EntityTail tail)
    {
        SchemaException.ensure(tail!=null);
        return new AttributeClipboardExt(tail, attribute);
    }

    public virtual AttributeClipboardExt setAttribute(clipboard.SelectedEntityField attribute)
    {
        SchemaException.ensure(attribute!=null);
        return new AttributeClipboardExt(tail, attribute);
    }

    public override bool Equals(Object obj)
    {
        return obj is AttributeClipboardExt && eq((AttributeClipboardExt)obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference; otherwise tail and attribute must
    /// each compare equal.
    /// </summary>
    public virtual bool eq(AttributeClipboardExt obj)
    {
        if (obj==null)
            return false;
        if (this==obj)
            return true;
        return eqTail(this, obj) && eqAttribute(this, obj);
    }

    static bool eqTail(AttributeClipboardExt o1, AttributeClipboardExt o2)
    {
        clipboard.EntityTail a=o1.getTail();
        clipboard.EntityTail b=o2.getTail();
        // Two null parts count as equal; a non-null left part delegates to its own eq.
        return (a==null)?b==null:a.eq(b);
    }

    static bool eqAttribute(AttributeClipboardExt o1, AttributeClipboardExt o2)
    {
        clipboard.SelectedEntityField a=o1.getAttribute();
        clipboard.SelectedEntityField b=o2.getAttribute();
        return (a==null)?b==null:a.eq(b);
    }

    /// <summary>
    /// Output looks like {tail=T, attribute=A}, built from each part's ToString.
    /// </summary>
    public override String ToString()
    {
        StringBuffer buf=new StringBuffer();
        buf.append("{");
        buf.append("tail=");
        buf.append(getTail());
        buf.append(", ");
        buf.append("attribute=");
        buf.append(getAttribute());
        buf.append("}");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        // First call only: both parts' hashes, each shifted by a fixed constant, are XORed into
        // TYPE_HASH. A result of exactly 0 is replaced by TYPE_HASH, so the cache can always be
        // recognised as filled.
        if (hash==0)
        {
            int result;
            result=TYPE_HASH;
            result^=tail.GetHashCode()+-605646432;
            result^=attribute.GetHashCode()+776806220;
            hash=(result==0) ? TYPE_HASH : result;
        }
        return hash;
    }

    /// <summary>
    /// Gives the schema runtime indexed, read-only access to tail and attribute.
    /// </summary>
    public virtual SchemaTraverser traverser()
    {
        return new SchemaTraverser(new AttributeClipboardExtTraverser(this));
    }

    public static Constr constructor()
    {
        return new Constr();
    }

    /// <summary>
    /// Builder fed one field at a time: each requested sub-constructor is filled by the caller, and
    /// its result is picked up into tailVal or attributeVal on the following step.
    /// </summary>
    public class Constr
    {
        /// <summary>
        /// Position of the next field: 0 is tail, 1 is attribute, and 2 means finished handing out.
        /// </summary>
        private int next;
        private bool isDone;
        /// <summary>
        /// In-progress sub-constructor for the current field; cleared after its value is taken.
        /// </summary>
        private clipboard.EntityTail.Constr tailConstrOrNull;
        private clipboard.SelectedEntityField.Constr attributeConstrOrNull;
        private clipboard.EntityTail tailVal;
        private clipboard.SelectedEntityField attributeVal;

        public Constr()
        {
            this.next=0;
            this.isDone=false;
            this.tailConstrOrNull=null;
            this.attributeConstrOrNull=null;
        }

        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr(new FieldConstr(this));
        }

        private class FieldConstr : StructConstr
        {
            public FieldConstr(Constr outerInstance)
            {
                this.outerInstance = outerInstance;
            }

            private Constr outerInstance;

            /// <summary>
            /// Finalizes the field at index next-1. Before the first field (index -1) there is
            /// nothing to do; an index beyond 1 is an error.
            /// </summary>
            private void disposePrevious()
            {
                switch (outerInstance.next-1)
                {
                case -1:
                    break;
                case 0:
                    SchemaException.ensure(outerInstance.tailConstrOrNull!=null);
                    outerInstance.tailVal=outerInstance.tailConstrOrNull.dispose();
                    outerInstance.tailConstrOrNull=null;
                    break;
                case 1:
                    SchemaException.ensure(outerInstance.attributeConstrOrNull!=null);
                    outerInstance.attributeVal=outerInstance.attributeConstrOrNull.dispose();
                    outerInstance.attributeConstrOrNull=null;
                    break;
                default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Trace: next 0 returns the tail constructor and moves next to 1. Next 1 first takes
            /// tailVal, then returns the attribute constructor, and next becomes 2. Any further
            /// call takes attributeVal and then throws, since index 2 has no case.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr()
            {
                disposePrevious();
                switch ((outerInstance.next++))
                {
                case 0:
                    outerInstance.tailConstrOrNull=clipboard.EntityTail.constructor();
                    return outerInstance.tailConstrOrNull.asUntyped();
                case 1:
                    outerInstance.attributeConstrOrNull=clipboard.SelectedEntityField.constructor();
                    return outerInstance.attributeConstrOrNull.asUntyped();
                default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// There are no optional fields, so this ends in an exception once the previous field
            /// is finalized and next is advanced.
            /// </summary>
            public virtual void skipNextOptField()
            {
                disposePrevious();
                switch ((outerInstance.next++))
                {
                default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Skipping a defaulted field is never valid here, because no field has a default.
            /// </summary>
            public virtual void skipNextDefField()
            {
                throw SchemaException.err();
            }

            /// <summary>
            /// Allowed once, only after both fields were handed out; finalizing the attribute here
            /// is what fills attributeVal.
            /// </summary>
            public virtual void done()
            {
                // XOR with true is the negation of isDone, which rejects a repeated done.
                SchemaException.ensure(outerInstance.isDone^ true);
                SchemaException.ensure(outerInstance.next==2);
                disposePrevious();
                outerInstance.isDone=true;
            }
        }

        /**
         * @throws SchemaException if object is incomplete
         */
        public virtual AttributeClipboardExt dispose()
        {
            // Fails unless done has run; create repeats the null checks on the gathered parts.
            SchemaException.ensure(isDone);
            return AttributeClipboardExt.create(tailVal, attributeVal);
        }
    }

    /// <summary>
    /// Reading side of the builder, with tail at index 0 and attribute at index 1.
    /// </summary>
    public class AttributeClipboardExtTraverser : StructTraverser
    {
        private AttributeClipboardExt val_Renamed;

        public AttributeClipboardExtTraverser(AttributeClipboardExt val_Renamed)
        {
            this.val_Renamed=val_Renamed;
        }

        /// <summary>
        /// Delegates to the chosen part's traverser; any index outside 0 and 1 raises an exception.
        /// </summary>
        public virtual SchemaTraverser tryGetField(int fieldIndex)
        {
            switch (fieldIndex)
            {
                case 0: 	/* tail */
                    return val_Renamed.getTail().traverser();
                case 1: 	/* attribute */
                    return val_Renamed.getAttribute().traverser();
                default:
                    throw SchemaException.err();
            }
        }

        /// <summary>
        /// Returns false for every index, since no field has a default to leave out.
        /// </summary>
        public virtual bool isDefault(int fieldIndex)
        {
            return false;
        }
    }
}
}
