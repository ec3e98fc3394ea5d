/*
 * Holds an immutable pair of an entity reference and an attribute reference, and lets a schema
 * runtime either walk it or rebuild it one field at a time. Values are made through create or the
 * copying setters, which reject null parts. Equality and a lazily cached hash cover both parts.
 * The traverser exposes entity as field 0 and attribute as field 1. Constr must receive the fields
 * in that same order, then have done and then dispose called.
 */
using System;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.fileformat.types.clipboard {

public class AttributeClipboard : ImmObject
{
    public static readonly Schema SCHEMA = new Schema(typeof(AttributeClipboard));
    public const String TYPE_NAME = "AttributeClipboard";

    private const int TYPE_HASH = 382353018;
    /// <summary>
    /// Cached hash code; 0 means it has not been computed yet, so GetHashCode never stores 0 here.
    /// </summary>
    private int hash;

    private readonly genrap.fileformat.types.expr.EntityRef entity;
    private readonly genrap.fileformat.types.expr.AttrRef attribute;

    /// <summary>
    /// Private, so instances come only from create and the setters, and each of those checks both
    /// parts for null first.
    /// </summary>
    AttributeClipboard(genrap.fileformat.types.expr.EntityRef entity, genrap.fileformat.types.expr.AttrRef attribute)
    {
        this.hash=0;
        this.entity=entity;
        this.attribute=attribute;
    }

    public static AttributeClipboard create(genrap.fileformat.types.expr.EntityRef entity, genrap.fileformat.types.expr.AttrRef attribute)
    {
        SchemaException.ensure(entity!=null);
        SchemaException.ensure(attribute!=null);
        return new AttributeClipboard(entity, attribute);
    }

    public virtual genrap.fileformat.types.expr.EntityRef getEntity()
    {
        return entity;
    }

    public virtual genrap.fileformat.types.expr.AttrRef getAttribute()
    {
        return attribute;
    }

    /// <summary>
    /// Returns a new value with the entity replaced and the attribute kept; the receiver stays
    /// unchanged because both fields are readonly.
    /// </summary>
    public virtual AttributeClipboard setEntity(genrap.fileformat.types.expr.EntityRef entity)
    {
        SchemaException.ensure(entity!=null);
        return new AttributeClipboard(entity, attribute);
    }

    public virtual AttributeClipboard setAttribute(genrap.fileformat.types.expr.AttrRef attribute)
    {
        SchemaException.ensure(attribute!=null);
        return new AttributeClipboard(entity, attribute);
    }

    public override bool Equals(Object obj)
    {
        return obj is AttributeClipboard && eq((AttributeClipboard)obj);
    }

    /// <summary>
    /// An identical reference short-circuits to true; otherwise both parts must match through their
    /// own eq.
    /// </summary>
    public virtual bool eq(AttributeClipboard obj)
    {
        if (obj==null)
            return false;
        if (this==obj)
            return true;
        return eqEntity(this, obj) && eqAttribute(this, obj);
    }

    static bool eqEntity(AttributeClipboard o1, AttributeClipboard o2)
    {
        genrap.fileformat.types.expr.EntityRef a=o1.getEntity();
        genrap.fileformat.types.expr.EntityRef b=o2.getEntity();
        // A null part equals only another null part; otherwise the part's own eq decides.
        return (a==null)?b==null:a.eq(b);
    }

    static bool eqAttribute(AttributeClipboard o1, AttributeClipboard o2)
    {
        genrap.fileformat.types.expr.AttrRef a=o1.getAttribute();
        genrap.fileformat.types.expr.AttrRef b=o2.getAttribute();
        return (a==null)?b==null:a.eq(b);
    }

    /// <summary>
    /// Produces text such as {entity=X, attribute=Y}, where X and Y are the parts' own ToString
    /// output.
    /// </summary>
    public override String ToString()
    {
        StringBuffer buf=new StringBuffer();
        buf.append("{");
        buf.append("entity=");
        buf.append(getEntity());
        buf.append(", ");
        buf.append("attribute=");
        buf.append(getAttribute());
        buf.append("}");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        // Computed once per instance: TYPE_HASH is XORed with each part's hash plus a fixed
        // offset. If the result is exactly 0, TYPE_HASH is stored instead, so the zero sentinel
        // cannot make the work repeat on every call.
        if (hash==0)
        {
            int result;
            result=TYPE_HASH;
            result^=entity.GetHashCode()+1672228147;
            result^=attribute.GetHashCode()+776806220;
            hash=(result==0) ? TYPE_HASH : result;
        }
        return hash;
    }

    /// <summary>
    /// Wraps a field-indexed, read-only view of this value for the schema runtime; see
    /// AttributeClipboardTraverser for the indexes.
    /// </summary>
    public virtual SchemaTraverser traverser()
    {
        return new SchemaTraverser(new AttributeClipboardTraverser(this));
    }

    public static Constr constructor()
    {
        return new Constr();
    }

    /// <summary>
    /// Incremental builder: the runtime requests one sub-constructor per field in order and fills
    /// it, and the next step collects the finished value into entityVal or attributeVal.
    /// </summary>
    public class Constr
    {
        /// <summary>
        /// Index of the next field to hand out: 0 is entity, 1 is attribute, and 2 means both have
        /// been handed out.
        /// </summary>
        private int next;
        private bool isDone;
        /// <summary>
        /// Sub-constructor of the field now being filled; it is reset to null once its value has
        /// been collected.
        /// </summary>
        private genrap.fileformat.types.expr.EntityRef.Constr entityConstrOrNull;
        private genrap.fileformat.types.expr.AttrRef.Constr attributeConstrOrNull;
        private genrap.fileformat.types.expr.EntityRef entityVal;
        private genrap.fileformat.types.expr.AttrRef attributeVal;

        public Constr()
        {
            this.next=0;
            this.isDone=false;
            this.entityConstrOrNull=null;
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
            /// Collects the field handed out by the previous call, which is index next-1. At next 0
            /// there is none, so nothing happens; any index above 1 throws.
            /// </summary>
            private void disposePrevious()
            {
                switch (outerInstance.next-1)
                {
                case -1:
                    break;
                case 0:
                    SchemaException.ensure(outerInstance.entityConstrOrNull!=null);
                    outerInstance.entityVal=outerInstance.entityConstrOrNull.dispose();
                    outerInstance.entityConstrOrNull=null;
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
            /// Worked trace: the first call (next 0) collects nothing, returns the entity
            /// constructor and sets next to 1. The second call collects entityVal, returns the
            /// attribute constructor and sets next to 2. A third call collects attributeVal and
            /// then throws, because index 2 has no case.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr()
            {
                disposePrevious();
                switch ((outerInstance.next++))
                {
                case 0:
                    outerInstance.entityConstrOrNull=genrap.fileformat.types.expr.EntityRef.constructor();
                    return outerInstance.entityConstrOrNull.asUntyped();
                case 1:
                    outerInstance.attributeConstrOrNull=genrap.fileformat.types.expr.AttrRef.constructor();
                    return outerInstance.attributeConstrOrNull.asUntyped();
                default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Neither field is optional, so after the previous field is collected and next
            /// advances, this always throws.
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
            /// No field has a default value, so skipping one is always an error.
            /// </summary>
            public virtual void skipNextDefField()
            {
                throw SchemaException.err();
            }

            /// <summary>
            /// Must run exactly once, after both fields were handed out; it collects the attribute
            /// value, which otherwise no call would do.
            /// </summary>
            public virtual void done()
            {
                // XOR with true negates isDone, so a second call to done fails here.
                SchemaException.ensure(outerInstance.isDone^ true);
                SchemaException.ensure(outerInstance.next==2);
                disposePrevious();
                outerInstance.isDone=true;
            }
        }

        /**
         * @throws SchemaException if object is incomplete
         */
        public virtual AttributeClipboard dispose()
        {
            // Calling dispose before done fails; create then checks both collected values for
            // null.
            SchemaException.ensure(isDone);
            return AttributeClipboard.create(entityVal, attributeVal);
        }
    }

    /// <summary>
    /// Read-only counterpart of Constr, using the same field indexes.
    /// </summary>
    public class AttributeClipboardTraverser : StructTraverser
    {
        private AttributeClipboard val_Renamed;

        public AttributeClipboardTraverser(AttributeClipboard val_Renamed)
        {
            this.val_Renamed=val_Renamed;
        }

        /// <summary>
        /// Returns the traverser of the part at fieldIndex; any index other than 0 or 1 throws.
        /// </summary>
        public virtual SchemaTraverser tryGetField(int fieldIndex)
        {
            switch (fieldIndex)
            {
                case 0: 	/* entity */
                    return val_Renamed.getEntity().traverser();
                case 1: 	/* attribute */
                    return val_Renamed.getAttribute().traverser();
                default:
                    throw SchemaException.err();
            }
        }

        /// <summary>
        /// Always false, because neither field has a default value that could be omitted.
        /// </summary>
        public virtual bool isDefault(int fieldIndex)
        {
            return false;
        }
    }
}
}
