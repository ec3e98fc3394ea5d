/*
 * Holds an immutable two-field record: a moreData flag and a non-null children list of type
 * TreeDataLimitsArray. Values are made through create, or by copying with a set method that
 * returns a new instance instead of changing this one. The schema runtime reads the record field
 * by field through traverser(), with moreData as field 0 and children as field 1. It rebuilds the
 * record through Constr, which must see both fields opened in that order before done and dispose.
 */
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringBuffer = java.lang.StringBuffer;
using SchemaException = schema.runtime.err.SchemaException;
using SimpleVal = schema.runtime.accessors.types.SimpleVal;
using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
using StructConstr = schema.runtime.accessors.constructors.StructConstr;
using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;

namespace genrap.fileformat.types.datatypes
{
    public class ArrDataLimits : schema.runtime.datatypes.ImmObject
    {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ArrDataLimits));

        /** The name of this type. */
        public const string TYPE_NAME = "ArrDataLimits";

        /**
	     * A constant representative of the name of this type. This is done for efficiency reasons as
	     * {@link java.lang.String#hashCode()} is a fairly costly call and this value is used quite
	     * often by the implementation.
	     */
        private const int TYPE_HASH = 9953667;

        /// <summary>
        /// Lazily cached hash where 0 marks not yet computed.
        /// </summary>
        private int hash;

        private readonly bool moreData;
        /// <summary>
        /// Never null, because create and setChildren both reject null; GetHashCode relies on this
        /// when it calls children.GetHashCode.
        /// </summary>
        private readonly TreeDataLimitsArray children;

        private ArrDataLimits(bool moreData, TreeDataLimitsArray children)
            : base()
        {
            this.hash = 0;
            this.moreData = moreData;
            this.children = children;
        }

        /** Creates an instance of this data type. */
        public static ArrDataLimits create(bool moreData, TreeDataLimitsArray children)
        {
            // A boolean has no invalid values, so this check always passes and only children is
            // validated.
            SchemaException.ensure(true); /* always accept values of this type */
            SchemaException.ensure(children != null);
            return new ArrDataLimits(moreData, children);
        }

        /** Returns the value of the moreData field of this object. */
        public virtual bool getMoreData() 
        {
            return this.moreData;
        }

        /** Returns the value of the children field of this object. */
        public virtual TreeDataLimitsArray getChildren() 
        {
            return this.children;
        }

        /** Sets the value of the moreData field of this object and returns it. */
        public virtual ArrDataLimits setMoreData(bool moreData) 
        {
            SchemaException.ensure(true); /* always accept values of this type */
            // Builds a copy with one field replaced, sharing the other field with this instance.
            return new ArrDataLimits(moreData, children);
        }

        /** Sets the value of the children field of this object and returns it. */
        public virtual ArrDataLimits setChildren(TreeDataLimitsArray children) 
        {
            SchemaException.ensure(children != null);
            return new ArrDataLimits(moreData, children);
        }

        public override /*boolean*/ bool Equals(System.Object obj) 
        {
            return (obj is ArrDataLimits && eq((ArrDataLimits)obj));
        }

        /** 
         * Determines whether this object is equal to another object provided.
         * @param obj the object to test equality against.
         * @return true iff this object is equal to the object provided.
         */
        public virtual bool eq(ArrDataLimits obj) 
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            // Both fields must match, with children compared through TreeDataLimitsArray.eq.
            if (eqMoreData(this, obj) && eqChildren(this, obj))
            {
                return true;
            }
            return false;
        }

        private static bool eqMoreData(ArrDataLimits o1, ArrDataLimits o2)
        {
            bool f1 = o1.getMoreData();
            bool f2 = o2.getMoreData();
            return f1 == f2;
        }

        private static bool eqChildren(ArrDataLimits o1, ArrDataLimits o2)
        {
            TreeDataLimitsArray f1 = o1.getChildren();
            TreeDataLimitsArray f2 = o2.getChildren();
            // Handles null on either side, although children is never null in instances built
            // through create or the setters.
            return (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
        }

        /**
		 * Converts the data of this object into a textual representation.
		 * @return the textual representation of the data.
		 */
        public override /*String*/ string ToString() 
        {
            // Formats as {moreData=true, children=...}, with children printed by its own ToString.
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("moreData=");
            buf.append(this.getMoreData());
            buf.append(", ");
            buf.append("children=");
            buf.append((object)this.getChildren());
            buf.append("}");
            return buf.ToString();
        }

        public override /*int*/ int GetHashCode() 
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Each flag value contributes its own fixed constant, so records differing only in
                // moreData get different hashes.
                h ^= (moreData ? -1718803985 : 1718803984);
                // The children hash is offset by a constant before being mixed in, so the result
                // depends on both fields.
                h ^= (children.GetHashCode()) + 160142159;
                // A result of 0 would read as not cached, so TYPE_HASH is stored in its place.
                hash = h == 0 ? TYPE_HASH : h;
            }
            return hash;
        }

        /** Returns a traverser for this object. Used for implementing copy operations. */
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() 
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new ArrDataLimitsStructTraverser(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// Builds a record field by field. nextFieldConstr opens moreData and then children, and
        /// the caller fills each returned builder. done takes the last value, and dispose creates
        /// the record.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Index of the next field to open: 0 before any field, 1 after moreData was opened, 2
            /// after children was opened.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Builder for the field currently open. Each one is set to null once its value has
            /// been taken into moreDataVal or childrenVal.
            /// </summary>
            private SimpleConstr moreDataConstrOrNull;
            private TreeDataLimitsArray.Constr childrenConstrOrNull;
            private bool moreDataVal;
            private TreeDataLimitsArray childrenVal;

            public Constr()
            {
                next = 0;
                isDone = false;
                moreDataConstrOrNull = null;
                childrenConstrOrNull = null;
            }

            /** Returns a untyped constructor for this object. Used for implementing copy operations. */
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() 
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new ArrDataLimitsConstrFieldConstr(this));
            }

            /**
		     * Constructs the object. 
		     * 
		     * @return the newly constructed object. 
		     * @throws SchemaException if an error occurs.
           */
            public virtual ArrDataLimits dispose() 
            {
                SchemaException.ensure(isDone);
                // Goes through create, so a children value that was never set fails its non-null
                // check.
                return create(moreDataVal, childrenVal);
            }

            private class ArrDataLimitsConstrFieldConstr : StructConstr
            {
                private void disposePrevious()
                {
                    // next - 1 is the field opened last. A value of -1 means none is open yet, 0
                    // means the moreData builder holds a pending value, and 1 means the children
                    // builder does. For example, after the first nextFieldConstr, next is 1, so
                    // the bool is read and stored.
                    switch (this.outer.next - 1)
                    {
                        case -1:
                        {
                            break;
                        }
                        case 0:
                        {
                            SchemaException.ensure(this.outer.moreDataConstrOrNull != null);
                            this.outer.moreDataVal = this.outer.moreDataConstrOrNull.dispose().asBool();
                            this.outer.moreDataConstrOrNull = null;
                            break;
                        }
                        case 1:
                        {
                            SchemaException.ensure(this.outer.childrenConstrOrNull != null);
                            this.outer.childrenVal = this.outer.childrenConstrOrNull.dispose();
                            this.outer.childrenConstrOrNull = null;
                            break;
                        }
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }

                public virtual UntypedConstr nextFieldConstr() 
                {
                    disposePrevious();
                    // The post-increment opens the field at the old index. A third call reaches
                    // the default branch and throws, since the record has only two fields.
                    switch (this.outer.next++)
                    {
                        case 0:
                        {
                            this.outer.moreDataConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.outer.moreDataConstrOrNull);
                        }
                        case 1:
                        {
                            this.outer.childrenConstrOrNull = TreeDataLimitsArray.constructor();
                            return this.outer.childrenConstrOrNull.asUntyped();
                        }
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Neither field is optional, so every call throws, though it still disposes the
                /// previous field first.
                /// </summary>
                public virtual void skipNextOptField() 
                {
                    disposePrevious();
                    switch (this.outer.next++)
                    {
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }

                public virtual void skipNextDefField() 
                {
                    // No field has a default value, so skipping one is always an error.
                    throw SchemaException.err();
                }

                public virtual void done() 
                {
                    SchemaException.ensure(!this.outer.isDone);
                    // Both fields must have been opened. With next == 2, the disposePrevious call
                    // below takes the children value from its builder.
                    SchemaException.ensure(this.outer.next == 2);
                    disposePrevious();
                    this.outer.isDone = true;
                }

                public ArrDataLimitsConstrFieldConstr(ArrDataLimits.Constr a)
                {
                    this.outer = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                }

                private readonly ArrDataLimits.Constr outer;
            }
        }

        private class ArrDataLimitsStructTraverser : StructTraverser
        {
            public virtual SchemaTraverser tryGetField(int fieldIndex) 
            {
                switch (fieldIndex)
                {
                    case 0:
                    {
                        // Field 0 is exposed as a simple bool value. The order, 0 for moreData and
                        // 1 for children, matches Constr's field order, so a traversed record can
                        // be rebuilt.
                        return new SchemaTraverser(SimpleVal.createBool(this.outer.getMoreData()));
                    }
                    case 1:
                    {
                        return this.outer.getChildren().traverser();
                    }
                    default:
                    {
                        throw SchemaException.err();
                    }
                }
            }

            public virtual bool isDefault(int fieldIndex) 
            {
                // No field has a default, which matches skipNextDefField always throwing in the
                // builder.
                return false;
            }

            public ArrDataLimitsStructTraverser(ArrDataLimits a)
            {
                this.outer = a;
                if (a == null)
                {
                    ObjectImpl.getClass(a);
                }
            }

            private readonly ArrDataLimits outer;
        }
    }
}
