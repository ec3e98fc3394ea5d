/*
 * Holds an immutable pair made of a moreData flag and a non-null TreeDataLimitsArray of children,
 * with value equality, a lazily cached hash and a text form. Changes go through the functional
 * setters, which build new instances and leave the current one untouched. The nested Constr builds
 * an instance field by field for the schema runtime in the fixed order moreData then children.
 * Each nextFieldConstr call first finishes the field opened before it, and the value is read out
 * through done and then dispose. ArrDataLimitsTraverser works the other way, exposing the two
 * fields to generic schema code by index 0 and 1.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.types;
using java.util;


namespace genrap.fileformatold.types.datatypes
{
    /// <summary>
    /// represents data limits for a type ArrDataLimits
    /// </summary>
    public class ArrDataLimits : ImmObject
    {
        /// <summary>
        /// Static readonly, so it is loaded once when the class is initialized and shared by every
        /// instance.
        /// </summary>
        public static readonly Schema SCHEMA = XmlSchemaLoader.loadFromClass(typeof(ArrDataLimits));

        /// <summary>
        /// name of schema type represented by this class
        /// </summary>
        public const String TYPE_NAME = "ArrDataLimits";

        /// <summary>
        /// Seed for GetHashCode, and its fallback when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 9953667;

        /// <summary>
        /// Hash cache where 0 means not yet computed; it is the only instance field that is not
        /// readonly.
        /// </summary>
        private int hash;


        /// <summary>
        /// Getter for field moreData
        /// </summary>
        /// <returns>Boolean</returns>
        public virtual Boolean getMoreData()
        {
            return this.moreData;
        }

        private readonly Boolean moreData;


        /// <summary>
        /// Getter for field children
        /// </summary>
        /// <returns>TreeDataLimitsArray</returns>
        public virtual TreeDataLimitsArray getChildren()
        {
            return this.children;
        }

        private readonly TreeDataLimitsArray children;

        /// <summary>
        /// Constructor function for ArrDataLimits type
        /// </summary>
        private ArrDataLimits(Boolean moreData, TreeDataLimitsArray children)
        {
            this.hash = 0;
            this.moreData = moreData;
            this.children = children;
        }

        /// <summary>
        /// Constructor function for ArrDataLimits type
        /// </summary>
        public static ArrDataLimits create(Boolean moreData, TreeDataLimitsArray children)
        {
            SchemaException.ensure(true);
            // Only children are checked; moreData is a value type and cannot be null.
            SchemaException.ensure(children != null);
            return new ArrDataLimits(moreData, children);
        }

        /// <summary>
        /// Functional setter for field moreData
        /// </summary>
        public virtual ArrDataLimits setMoreData(Boolean moreData)
        {
            SchemaException.ensure(true);
            // Builds a new instance with the new flag and keeps the current children, so existing
            // holders of this object still see the old flag.
            return new ArrDataLimits(moreData, this.children);
        }

        /// <summary>
        /// Functional setter for field children
        /// </summary>
        public virtual ArrDataLimits setChildren(TreeDataLimitsArray children)
        {
            // Same null rule as create, so instances built through create and the setters always
            // hold non-null children.
            SchemaException.ensure(children != null);
            return new ArrDataLimits(this.moreData, children);
        }

        public override Boolean Equals(Object obj)
        {
            // Any argument that is not an ArrDataLimits, null included, is unequal; all others are
            // decided by eq.
            return (obj is ArrDataLimits) && eq((ArrDataLimits) obj);
        }

        public virtual Boolean eq(ArrDataLimits obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((Object) this == (Object) obj)
            {
                return true;
            }
            // Both fields must match, and children equality is delegated to
            // TreeDataLimitsArray.eq.
            return eqMoreData(this, obj) && eqChildren(this, obj);
        }

        private static Boolean eqMoreData(ArrDataLimits o1, ArrDataLimits o2)
        {
            Boolean v1 = o1.getMoreData();
            Boolean v2 = o2.getMoreData();
            return v1.Equals(v2);
        }

        private static Boolean eqChildren(ArrDataLimits o1, ArrDataLimits o2)
        {
            TreeDataLimitsArray v1 = o1.getChildren();
            TreeDataLimitsArray v2 = o2.getChildren();
            // Two null children count as equal, and null against non-null does not.
            if (v1 == null)
            {
                return v2 == null;
            }
            return v2 != null && v1.eq(v2);
        }

        public override String ToString()
        {
            // Produces text of the form {moreData=<flag>, children=<children text>}.
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("moreData=");
            buf.append(getMoreData());
            buf.append(", ");
            buf.append("children=");
            buf.append((Object) getChildren());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // The hash is computed on the first call and stays valid because the fields never
            // change.
            if (this.hash == 0)
            {
                int x = TYPE_HASH;
                // Each flag value XORs in its own constant, so the flag affects the result.
                x ^= this.moreData ? -1718803985 : 1718803984;
                x ^= this.children.GetHashCode() + 160142159;
                // A result of 0 would read as "not computed" and be recomputed on every call, so
                // TYPE_HASH is stored instead.
                this.hash = x == 0 ? TYPE_HASH : x;
            }
            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ArrDataLimitsTraverser(this));
        }

        /// <summary>
        /// Constructor-constructor for type ArrDataLimits
        /// </summary>
        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// Constructor-constructor for type ArrDataLimits
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Index of the next field to open: 0 for moreData, 1 for children, and 2 once both are
            /// open.
            /// </summary>
            private int next;
            private Boolean isDone;
            /// <summary>
            /// Sub-constructor for the field currently being filled; it is null when no field is
            /// pending.
            /// </summary>
            private SimpleConstr moreDataConstrOrNull;
            private TreeDataLimitsArray.Constr childrenConstrOrNull;
            private Boolean moreDataVal;
            private TreeDataLimitsArray childrenVal;

            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.moreDataConstrOrNull = null;
                this.childrenConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ArrDataLimitsConstr(this));
            }

            public virtual ArrDataLimits dispose()
            {
                // Requires done first; the final create call applies the non-null check to
                // children.
                SchemaException.ensure(this.isDone);
                return create(this.moreDataVal, this.childrenVal);
            }

            public class ArrDataLimitsConstr : StructConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private ArrDataLimits.Constr owner;

                /// <summary>
                /// Finishes the field opened by the last nextFieldConstr, found at index next - 1.
                /// For example, after the first call next is 1, so case 0 turns the pending
                /// SimpleConstr into moreDataVal through asBool and clears the slot.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        // next is 0, so no field has been opened and there is nothing to finish.
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(this.owner.moreDataConstrOrNull != null);
                            this.owner.moreDataVal = this.owner.moreDataConstrOrNull.dispose().asBool();
                            this.owner.moreDataConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(this.owner.childrenConstrOrNull != null);
                            this.owner.childrenVal = this.owner.childrenConstrOrNull.dispose();
                            this.owner.childrenConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual UntypedConstr nextFieldConstr()
                {
                    disposePrevious();
                    // Post-increment: the switch uses the current index while next already points
                    // past it. A third call finds next at 2, finishes children and then throws.
                    switch (this.owner.next++)
                    {
                        case 0:
                            this.owner.moreDataConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.moreDataConstrOrNull);
                        case 1:
                            this.owner.childrenConstrOrNull = TreeDataLimitsArray.constructor();
                            return this.owner.childrenConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// No index has a case, so after finishing the pending field and advancing next the
                /// call always throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    disposePrevious();
                    switch (this.owner.next++)
                    {
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                public virtual void done()
                {
                    SchemaException.ensure(! this.owner.isDone);
                    // Both fields must already be open; the pending children constructor is
                    // finished before isDone is set, and a second done call fails the first check.
                    SchemaException.ensure(this.owner.next == 2);
                    disposePrevious();
                    this.owner.isDone = true;
                }

                public ArrDataLimitsConstr(ArrDataLimits.Constr owner)
                {
                    this.owner = owner;
                }
            }
        }

        public class ArrDataLimitsTraverser : StructTraverser
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private ArrDataLimits owner;

            /// <summary>
            /// Index 0 wraps the flag in a boolean SimpleVal, index 1 hands over to the children's
            /// own traverser, and any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createBool(this.owner.getMoreData()));
                    case 1:
                        return this.owner.getChildren().traverser();
                    default:
                        throw SchemaException.err();
                }
            }

            public virtual Boolean isDefault(int fieldIndex)
            {
                // No field has a default, so every index reports false.
                return false;
            }

            public ArrDataLimitsTraverser(ArrDataLimits owner)
            {
                this.owner = owner;
            }
        }
    }
}
