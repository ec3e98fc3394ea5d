/*
 * Holds an immutable pair of an optional string value and a required DataType. The "set" methods
 * return new instances instead of changing this one. Equality compares both parts by content, and
 * the hash code is computed on first use and cached. The nested Constr builds an instance field by
 * field through StructConstrImpl: field 0 (value) via nextFieldConstr or skipNextOptField, field 1
 * (type) via nextFieldConstr, then done, then dispose. StructTraverserImpl reads the same two
 * fields back by index.
 */
namespace genrap.fileformat.types.datatypes
{
    public class TypedValue : schema.runtime.datatypes.ImmObject
    {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(TypedValue));
        public const string TYPE_NAME = "TypedValue";
        private const int TYPE_HASH = 1029232455;
        /// <summary>
        /// Cache for GetHashCode, where 0 means "not computed yet"; GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly string value;
        private readonly DataType type;
        private TypedValue(string value, DataType type)
        {
            this.hash = 0;
            this.value = value;
            this.type = type;
        }

        /// <summary>
        /// A null value stands for an absent optional field, but a null type is rejected by ensure
        /// before construction.
        /// </summary>
        public static TypedValue create(string valueOrNull, DataType type)
        {
            schema.runtime.err.SchemaException.ensure(type != null);
            return new TypedValue(valueOrNull, type);
        }

        public virtual string tryGetValue()
        {
            return this.value;
        }

        public virtual DataType getType()
        {
            return this.type;
        }

        /// <summary>
        /// Returns a fresh instance that shares this type; the receiver is left unchanged, which
        /// keeps cached hashes valid.
        /// </summary>
        public virtual TypedValue setValue(string valueOrNull)
        {
            return new TypedValue(valueOrNull, this.type);
        }

        public virtual TypedValue setType(DataType type)
        {
            schema.runtime.err.SchemaException.ensure(type != null);
            return new TypedValue(this.value, type);
        }

        public override bool Equals(object obj)
        {
            return (obj is TypedValue) && (this.eq((TypedValue)obj));
        }

        /// <summary>
        /// Reference identity short-circuits to true before the field-by-field comparison.
        /// </summary>
        public virtual bool eq(TypedValue obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)(this) == (object)(obj))
            {
                return true;
            }
            return eqValue(this, obj) && eqType(this, obj);
        }

        private static bool eqValue(TypedValue o1, TypedValue o2)
        {
            string a = o1.tryGetValue();
            string b = o2.tryGetValue();
            // Two null values are equal, null against non-null is unequal, and otherwise the
            // strings are compared by content.
            return a == null ? b == null : ((b != null) && com.ms.vjsharp.lang.StringImpl.equals(a, (object)b));
        }

        private static bool eqType(TypedValue o1, TypedValue o2)
        {
            DataType a = o1.getType();
            DataType b = o2.getType();
            return a == null ? b == null : ((b != null) && a.eq(b));
        }

        public override string ToString()
        {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("value=");
            b.append(this.tryGetValue());
            b.append(", ");
            b.append("type=");
            b.append((object)this.getType());
            b.append("}");
            return b.ToString();
        }

        public override int GetHashCode()
        {
            // Computed lazily: h starts at TYPE_HASH and is XORed with an offset value hash and an
            // offset type hash. If that mixing happens to yield 0, TYPE_HASH is stored instead,
            // since a stored 0 would make every later call recompute.
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                h ^= this.value != null ? (com.ms.vjsharp.lang.StringImpl.hashCode(this.value) + -1593319903) : -1593319903;
                h ^= this.type.GetHashCode() + -605623158;
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// The traverser reads fields straight from this instance through StructTraverserImpl.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser)new StructTraverserImpl(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        public class Constr
        {
            /// <summary>
            /// next is the index of the field the next call will open; disposePrevious looks at
            /// next - 1 to finish the field opened before.
            /// </summary>
            private int next;
            /// <summary>
            /// Set only by StructConstrImpl.done; dispose requires it.
            /// </summary>
            private bool isDone;
            /// <summary>
            /// Set while field 0 is being built, and reset to null once its string is taken.
            /// </summary>
            private schema.runtime.accessors.constructors.SimpleConstr valueConstrOrNull;
            private DataType.Constr typeConstrOrNull;
            private string valueVal;
            private DataType typeVal;
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.valueConstrOrNull = null;
                this.typeConstrOrNull = null;
            }
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr)new StructConstrImpl(this));
            }

            /// <summary>
            /// Valid only after done; create rejects the result again if no type was built.
            /// </summary>
            public virtual TypedValue dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return TypedValue.create(this.valueVal, this.typeVal);
            }

            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
            {
                private Constr owner;
                /// <summary>
                /// Finishes the field opened by the previous step. In case -1 nothing was opened
                /// yet. In case 0 the value builder is null when the field was skipped, so valueVal
                /// keeps the null that skipNextOptField set. In case 1 the type builder must exist,
                /// because the type field cannot be skipped.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case -1:
                        {
                            break;
                        }

                        case 0:
                        {
                            if (this.owner.valueConstrOrNull != null)
                            {
                                this.owner.valueVal = this.owner.valueConstrOrNull.dispose().asString();
                                this.owner.valueConstrOrNull = null;
                            }
                            break;
                        }

                        case 1:
                        {
                            schema.runtime.err.SchemaException.ensure(this.owner.typeConstrOrNull != null);
                            this.owner.typeVal = this.owner.typeConstrOrNull.dispose();
                            this.owner.typeConstrOrNull = null;
                            break;
                        }

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Trace: the first call finishes nothing, opens a string builder and sets next to
                /// 1. The second call stores that string in valueVal, opens a DataType builder and
                /// sets next to 2. A third call finishes the type in disposePrevious and then
                /// throws, because there is no field 2.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        case 0:
                        {
                            this.owner.valueConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.valueConstrOrNull);
                        }

                        case 1:
                        {
                            this.owner.typeConstrOrNull = DataType.constructor();
                            return this.owner.typeConstrOrNull.asUntyped();
                        }

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Only field 0 (the value) may be skipped; skipping it leaves valueVal null, and a
                /// skip at any other position throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        case 0:
                        {
                            this.owner.valueVal = null;
                            break;
                        }

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// No field has a default, so this always throws.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// The XOR with true makes the first check require that done has not run yet. The
                /// second check requires both fields to have been started. disposePrevious then
                /// finishes the type field, which no later nextFieldConstr call would do.
                /// </summary>
                public virtual void done()
                {
                    bool c = true;
                    schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ c);
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 2);
                    this.disposePrevious();
                    this.owner.isDone = c;
                }

                public StructConstrImpl(Constr a)
                {
                    this.owner = a;
                    if (a == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                    }
                }
            }
        }

        public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
        {
            private TypedValue owner;
            /// <summary>
            /// Index 0 gives null when the value is absent, otherwise a string traverser. Index 1
            /// delegates to the type's own traverser. Any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                    {
                        return (this.owner.tryGetValue() == null) ? null : new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.tryGetValue()));
                    }

                    case 1:
                    {
                        return this.owner.getType().traverser();
                    }

                    default:
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }

            /// <summary>
            /// No field of this struct has a default value, so every index reports false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public StructTraverserImpl(TypedValue a)
            {
                this.owner = a;
                if (a == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }
        }
    }
}
