/*
 * Holds one immutable key/value pair of strings. Both strings are checked non-null when built, and
 * every setter returns a new instance. Equality and hash code are defined by the two strings. A
 * nested traverser exposes the pair as a two-field struct, key at index 0 and value at index 1. A
 * nested builder fills the same two fields in that order, one at a time, and yields an instance
 * only after its done step has run.
 */
using System;
using System.Text;

using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace genrap.fileformat.types.config
{
    public class ODBCParameter : ImmObject
    {
        public static readonly Schema SCHEMA = null;
        public const string TYPE_NAME = "ODBCParameter";
        private const int TYPE_HASH = -474057869;
        /// <summary>
        /// Cached hash code, computed lazily; 0 means not yet computed, which is why GetHashCode
        /// never stores 0.
        /// </summary>
        private int hash;
        private readonly string key;
        private readonly string value;

        private ODBCParameter(string key, string value)
        {
            this.hash = 0;
            this.key = key;
            this.value = value;
        }

        /// <summary>
        /// Rejects a null key or value through SchemaException.ensure. Instances from create, the
        /// setters or Constr.dispose therefore always hold two non-null strings.
        /// </summary>
        public static ODBCParameter create(string key, string value)
        {
            SchemaException.ensure(key != null);
            SchemaException.ensure(value != null);

            return new ODBCParameter(key, value);
        }

        virtual public string getKey()
        {
            return this.key;
        }

        virtual public string getValue()
        {
            return this.value;
        }

        /// <summary>
        /// Builds a new instance with only the key replaced and the current value kept. The
        /// receiver and its cached hash stay unchanged.
        /// </summary>
        virtual public ODBCParameter setKey(string key)
        {
            SchemaException.ensure(key != null);

            return new ODBCParameter(key, this.value);
        }

        /// <summary>
        /// Same pattern as setKey: a new instance with the new value and the current key.
        /// </summary>
        virtual public ODBCParameter setValue(string value)
        {
            SchemaException.ensure(value != null);

            return new ODBCParameter(this.key, value);
        }

        public override bool Equals(Object obj)
        {
            // Type check first, then the typed comparison, so Equals and eq always agree.
            return (obj is ODBCParameter) && this.eq((ODBCParameter) obj);
        }

        /// <summary>
        /// A reference-identity shortcut skips the string comparisons; otherwise both key and value
        /// must match.
        /// </summary>
        virtual public bool eq(ODBCParameter obj)
        {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            return eqKey(this, obj) && eqValue(this, obj);
        }

        /// <summary>
        /// Treats two nulls as equal and one null as unequal, then falls back to ordinal string
        /// Equals. eqValue below follows the same rule for the value.
        /// </summary>
        private static bool eqKey(ODBCParameter o1, ODBCParameter o2)
        {
            string key1 = o1.getKey();
            string key2 = o2.getKey();

            if (key1 == null)
            {
                if (key2 != null)
                    return false;
            }
            else if (key2 == null || (!key1.Equals(key2)))
                return false;

            return true;
        }

        private static bool eqValue(ODBCParameter o1, ODBCParameter o2)
        {
            string value1 = o1.getValue();
            string value2 = o2.getValue();

            if (value1 == null)
            {
                if (value2 != null)
                    return false;
            }
            else if (value2 == null || (!value1.Equals(value2)))
                return false;

            return true;
        }

        /// <summary>
        /// For key "a" and value "b" this yields {key=a, value=b}; the strings are not quoted or
        /// escaped.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("{");
            sb.Append("key=");
            sb.Append(this.getKey());
            sb.Append(", ");
            sb.Append("value=");
            sb.Append(this.getValue());
            sb.Append("}");

            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Computed on the first call only and then reused, which is sound because the fields
            // are readonly.
            if (this.hash == 0)
            {
                // Starts from the type constant, then XORs in each field's string hash offset by a
                // fixed per-field constant. Swapping key and value therefore usually changes the
                // result.
                int h = ODBCParameter.TYPE_HASH;

                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.key) + 1227380495;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.value) + -1593319903;

                // A computed 0 is replaced by TYPE_HASH, so 0 stays free to mean "not cached" and
                // a zero result is not recomputed on every call.
                this.hash = (h == 0) ? ODBCParameter.TYPE_HASH : h;
            }

            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new FieldsTraverser(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// Incremental builder used through asUntyped. The caller requests field constructors in
        /// order, fills each one and then calls done; dispose then returns the finished
        /// ODBCParameter.
        /// </summary>
        public class Constr
        {
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.keyConstrOrNull = null;
                this.valueConstrOrNull = null;
            }

            virtual public UntypedConstr asUntyped()
            {
                return new UntypedConstr (new InnerStructConstr(this));
            }

            /// <summary>
            /// Fails unless done has run; create then re-checks that both collected strings are
            /// non-null.
            /// </summary>
            virtual public ODBCParameter dispose()
            {
                SchemaException.ensure(this.isDone);
                return ODBCParameter.create(this.keyVal, this.valueVal);
            }

            /// <summary>
            /// Number of field constructors handed out so far; field next-1 is the one still open.
            /// </summary>
            private int next;
            private bool isDone;

            private SimpleConstr keyConstrOrNull;
            private string keyVal;

            private SimpleConstr valueConstrOrNull;
            private string valueVal;

            public class InnerStructConstr : StructConstr
            {
                private ODBCParameter.Constr outer;

                public InnerStructConstr(ODBCParameter.Constr outer)
                {
                    this.outer = outer;
                }

                /// <summary>
                /// Finalizes the field opened by the previous call. When next is 0 nothing is open
                /// (case -1); at 1 the key string is read, and at 2 the value string. The consumed
                /// sub-constructor is cleared.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.outer.next - 1)
                    {
                        case -1:
                            break;

                        case 0:
                            SchemaException.ensure(this.outer.keyConstrOrNull != null);
                            this.outer.keyVal = this.outer.keyConstrOrNull.dispose().asString();
                            this.outer.keyConstrOrNull = null;
                            break;

                        case 1:
                            SchemaException.ensure(this.outer.valueConstrOrNull != null);
                            this.outer.valueVal = this.outer.valueConstrOrNull.dispose().asString();
                            this.outer.valueConstrOrNull = null;
                            break;

                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Trace: the first call has next 0, closes nothing and opens the key constructor
                /// (next becomes 1). The second call stores keyVal and opens the value constructor
                /// (next becomes 2). A third call stores valueVal, then throws because there is no
                /// field 2.
                /// </summary>
                virtual public UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();

                    switch (this.outer.next++)
                    {
                        case 0: this.outer.keyConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.outer.keyConstrOrNull);

                        case 1: this.outer.valueConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.outer.valueConstrOrNull);

                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// There are no optional fields, so this closes the open field, advances next and
                /// then always throws.
                /// </summary>
                virtual public void skipNextOptField()
                {
                    this.disposePrevious();

                    switch (this.outer.next++)
                    {
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// There are no fields with defaults, so this always throws.
                /// </summary>
                virtual public void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                virtual public void done()
                {
                    // Requires exactly two fields opened and no earlier done, then stores the
                    // value field so dispose can succeed.
                    SchemaException.ensure(! this.outer.isDone && this.outer.next == 2);
                    this.disposePrevious();
                    this.outer.isDone = true;
                }
            }
        }

        /// <summary>
        /// Read side of Constr: the field indexes here must match the order in which
        /// nextFieldConstr opens them.
        /// </summary>
        public class FieldsTraverser : StructTraverser
        {
            private ODBCParameter outer;

            public FieldsTraverser(ODBCParameter outer)
            {
                this.outer = outer;
            }

            virtual public SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0: return new SchemaTraverser(SimpleVal.createString(this.outer.getKey()));
                    case 1: return new SchemaTraverser(SimpleVal.createString(this.outer.getValue()));
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Both fields are always written explicitly, since neither has a default.
            /// </summary>
            virtual public bool isDefault(int fieldIndex)
            {
                return false;
            }
        }
    }
}
