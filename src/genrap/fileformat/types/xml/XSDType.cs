/*
 * Holds an immutable record of three required parts: a type variant, attributes and primary keys.
 * It supports value equality, a cached hash and schema-driven access to the parts. Instances come
 * only from create or from the set* methods, which check their argument for null and return a
 * fresh copy instead of changing this one. FieldTraverser exposes the parts by index 0, 1 and 2
 * for reading. Constr, through its FieldConstr, rebuilds an instance field by field in that same
 * order, opening a sub-constructor for each part and finishing it before the next one opens.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.xml
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XSDType : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Schema descriptor built from this class's runtime type.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(XSDType));
        public const string TYPE_NAME = "XSDType";
        /// <summary>
        /// Same value GetHashCode starts from, and falls back to when the mixed result is zero.
        /// </summary>
        private const int TYPE_HASH = -1062413437;
        /// <summary>
        /// Cached hash, where 0 means not yet computed; this is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly XSDTypeVariant type;
        private readonly XSDAttributes attributes;
        private readonly XSDKeys primaryKeys;

        /// <summary>
        /// Stores the parts without checks; every caller in this class checks them for null first,
        /// so each stored part is non-null.
        /// </summary>
        private XSDType(XSDTypeVariant type, XSDAttributes attributes, XSDKeys primaryKeys)
        {
            this.hash = 0;
            this.type = type;
            this.attributes = attributes;
            this.primaryKeys = primaryKeys;
        }

        public static XSDType create(XSDTypeVariant type, XSDAttributes attributes, XSDKeys primaryKeys)
        {
            // Each part is required; a null fails the SchemaException.ensure check instead of
            // building an instance.
            SchemaException.ensure(type != null);
            SchemaException.ensure(attributes != null);
            SchemaException.ensure(primaryKeys != null);
            return new XSDType(type, attributes, primaryKeys);
        }

        public virtual XSDTypeVariant getType()
        {
            return this.type;
        }

        public virtual XSDAttributes getAttributes()
        {
            return this.attributes;
        }

        public virtual XSDKeys getPrimaryKeys()
        {
            return this.primaryKeys;
        }

        /// <summary>
        /// Returns a new instance with only the type replaced; this instance and its cached hash
        /// stay as they are, so callers must use the return value.
        /// </summary>
        public virtual XSDType setType(XSDTypeVariant type)
        {
            SchemaException.ensure(type != null);
            return new XSDType(type, this.attributes, this.primaryKeys);
        }

        public virtual XSDType setAttributes(XSDAttributes attributes)
        {
            SchemaException.ensure(attributes != null);
            return new XSDType(this.type, attributes, this.primaryKeys);
        }

        public virtual XSDType setPrimaryKeys(XSDKeys primaryKeys)
        {
            SchemaException.ensure(primaryKeys != null);
            return new XSDType(this.type, this.attributes, primaryKeys);
        }

        /// <summary>
        /// Delegates to eq, so two distinct objects with equal parts compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is XSDType && this.eq((XSDType)obj);
        }

        /// <summary>
        /// Compares part by part in the order type, attributes, primary keys, stopping at the first
        /// mismatch; the reference check skips that work for the same object.
        /// </summary>
        public virtual bool eq(XSDType obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return XSDType.eqType(this, obj) && XSDType.eqAttributes(this, obj) && XSDType.eqPrimaryKeys(this, obj);
        }

        /// <summary>
        /// Null-aware comparison: two null types count as equal, one null does not, and otherwise
        /// the variant's own eq decides. The same pattern is repeated for attributes and primary
        /// keys below.
        /// </summary>
        private static bool eqType(XSDType o1, XSDType o2)
        {
            XSDTypeVariant v1 = o1.getType();
            XSDTypeVariant v2 = o2.getType();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else if (v2 == null || !v1.eq(v2))
            {
                return false;
            }
            return true;
        }

        private static bool eqAttributes(XSDType o1, XSDType o2)
        {
            XSDAttributes v1 = o1.getAttributes();
            XSDAttributes v2 = o2.getAttributes();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else if (v2 == null || !v1.eq(v2))
            {
                return false;
            }
            return true;
        }

        private static bool eqPrimaryKeys(XSDType o1, XSDType o2)
        {
            XSDKeys v1 = o1.getPrimaryKeys();
            XSDKeys v2 = o2.getPrimaryKeys();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else if (v2 == null || !v1.eq(v2))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Renders as {type=..., attributes=..., primaryKeys=...}, each part through its own string
        /// form.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("type=");
            sb.append((object)this.getType());
            sb.append(", ");
            sb.append("attributes=");
            sb.append((object)this.getAttributes());
            sb.append(", ");
            sb.append("primaryKeys=");
            sb.append((object)this.getPrimaryKeys());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computes once and caches. The seed is XOR-ed with each part's hash plus a per-field
        /// constant, and a result of 0 is replaced by the seed so the zero check above does not
        /// recompute on every call.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = -1062413437;
                result ^= this.type.GetHashCode() + -605623158;
                result ^= this.attributes.GetHashCode() + -1688810841;
                result ^= this.primaryKeys.GetHashCode() + -1371478074;
                this.hash = (result != 0 ? result : -1062413437);
            }
            return this.hash;
        }

        /// <summary>
        /// Wraps a FieldTraverser over this instance so schema code can walk the three parts by
        /// index.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser((StructTraverser)new XSDType.FieldTraverser(this));
        }

        [JavaFlags(0x19)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(0x404005)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Index of the field nextFieldConstr opens next, which also counts the fields opened
            /// so far; done expects it to be 3.
            /// </summary>
            private int next;
            /// <summary>
            /// Set by FieldConstr.done; dispose refuses to build before then.
            /// </summary>
            private bool isDone;
            /// <summary>
            /// Sub-constructor of the type field while it is being filled, cleared to null once its
            /// result has moved into typeVal; the two fields below work the same way.
            /// </summary>
            private XSDTypeVariant.Constr typeConstrOrNull;
            private XSDAttributes.Constr attributesConstrOrNull;
            private XSDKeys.Constr primaryKeysConstrOrNull;
            private XSDTypeVariant typeVal;
            private XSDAttributes attributesVal;
            private XSDKeys primaryKeysVal;

            [JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.typeConstrOrNull = null;
                this.attributesConstrOrNull = null;
                this.primaryKeysConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr((StructConstr)new XSDType.Constr.FieldConstr(this));
            }

            /// <summary>
            /// Builds the final XSDType from the three finished values; create checks again that
            /// none of them is null.
            /// </summary>
            public virtual XSDType dispose()
            {
                SchemaException.ensure(this.isDone);
                return XSDType.create(this.typeVal, this.attributesVal, this.primaryKeysVal);
            }

            [JavaFlags(0x404005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x404001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [InnerAttribute]
            [JavaFlags(0x20)]
            public class FieldConstr : StructConstr
            {
                [JavaFlags(0x8002)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private XSDType.Constr owner;

                /// <summary>
                /// Finishes the sub-constructor opened by the previous nextFieldConstr, moving its
                /// result into the matching *Val field and clearing it. With next at 0 nothing has
                /// been opened yet, so next - 1 hits case -1 and returns.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case -1:
                            return;
                        case 0:
                            SchemaException.ensure(this.owner.typeConstrOrNull != null);
                            this.owner.typeVal = this.owner.typeConstrOrNull.dispose();
                            this.owner.typeConstrOrNull = null;
                            return;
                        case 1:
                            SchemaException.ensure(this.owner.attributesConstrOrNull != null);
                            this.owner.attributesVal = this.owner.attributesConstrOrNull.dispose();
                            this.owner.attributesConstrOrNull = null;
                            return;
                        case 2:
                            SchemaException.ensure(this.owner.primaryKeysConstrOrNull != null);
                            this.owner.primaryKeysVal = this.owner.primaryKeysConstrOrNull.dispose();
                            this.owner.primaryKeysConstrOrNull = null;
                            return;
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Finishes the field before it, then opens the field at index next and advances
                /// next. The first call (next 0) finishes nothing and opens type; the second
                /// finishes type and opens attributes; the third finishes attributes and opens
                /// primary keys, leaving next at 3. A fourth call would finish primary keys, then
                /// reach the default case and fail, since there are only three fields.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        case 0:
                            this.owner.typeConstrOrNull = XSDTypeVariant.constructor();
                            return this.owner.typeConstrOrNull.asUntyped();
                        case 1:
                            this.owner.attributesConstrOrNull = XSDAttributes.constructor();
                            return this.owner.attributesConstrOrNull.asUntyped();
                        case 2:
                            this.owner.primaryKeysConstrOrNull = XSDKeys.constructor();
                            return this.owner.primaryKeysConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Every field is required, so this always ends in SchemaException.err(), after the
                /// previous field is finished and next has moved on.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    this.owner.next++;
                    throw SchemaException.err();
                }

                /// <summary>
                /// No field has a default value, so this always fails.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Must follow exactly three nextFieldConstr calls and may run only once. It
                /// finishes the last opened field, the primary keys, so that dispose has all three
                /// values.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure((this.owner.next == 3 ? 1 : 0) != 0);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldConstr(XSDType.Constr a)
                {
                    this.owner = a;
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(0x404005)]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(0x404001)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [InnerAttribute]
        [JavaFlags(0x20)]
        public class FieldTraverser : StructTraverser
        {
            [JavaFlags(0x8002)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private XSDType owner;

            /// <summary>
            /// Maps field indexes to parts in the same order Constr fills them: 0 type, 1
            /// attributes, 2 primary keys; any other index fails.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return this.owner.getType().traverser();
                    case 1:
                        return this.owner.getAttributes().traverser();
                    case 2:
                        return this.owner.getPrimaryKeys().traverser();
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// No field has a default, which matches FieldConstr.skipNextDefField always failing.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public FieldTraverser(XSDType a)
            {
                this.owner = a;
            }

            [JavaFlags(0x404005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x404001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
