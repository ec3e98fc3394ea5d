/*
 * Holds an immutable pair of an identifier string and an ExcludeDirection. create and the setters
 * require both to be non-null, and the setters return new instances instead of changing this one.
 * Equality compares both fields, and the hash is computed once and then cached. Construction from
 * a schema stream goes through Constr and FieldConstr: fields must be supplied in order, ident and
 * then excludeDirection, and each field's constructor is disposed into Constr's stored values when
 * the next field is requested or done() is called. dispose() builds the object only after done(),
 * and FieldTraverser reads the same two fields back by index 0 and 1.
 */
using System;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.ufn
{
    public class UserDefRelWithExcludeDirection : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(UserDefRelWithExcludeDirection));
        public const String TYPE_NAME = "UserDefRelWithExcludeDirection";
        private const int TYPE_HASH = -1624913814;
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly String ident;
        private readonly ExcludeDirection excludeDirection;
        /// <summary>
        /// Performs no null checks itself; create and the setters check before calling it.
        /// </summary>
        private UserDefRelWithExcludeDirection(String ident, ExcludeDirection excludeDirection)
        {
            hash = 0;
            this.ident = ident;
            this.excludeDirection = excludeDirection;
        }

        public static UserDefRelWithExcludeDirection create(String ident, ExcludeDirection excludeDirection)
        {
            SchemaException.ensure(ident != null);
            SchemaException.ensure(excludeDirection != null);
            return new UserDefRelWithExcludeDirection(ident, excludeDirection);
        }

        public virtual String getIdent()
        {
            return ident;
        }

        public virtual ExcludeDirection getExcludeDirection()
        {
            return excludeDirection;
        }

        public virtual UserDefRelWithExcludeDirection setIdent(String ident)
        {
            SchemaException.ensure(ident != null);
            return new UserDefRelWithExcludeDirection(ident, excludeDirection);
        }

        public virtual UserDefRelWithExcludeDirection setExcludeDirection(ExcludeDirection excludeDirection)
        {
            SchemaException.ensure(excludeDirection != null);
            return new UserDefRelWithExcludeDirection(ident, excludeDirection);
        }

        public override bool Equals(Object obj)
        {
            return obj is UserDefRelWithExcludeDirection && eq((UserDefRelWithExcludeDirection)obj);
        }

        public virtual bool eq(UserDefRelWithExcludeDirection obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Same-reference shortcut that skips the field comparisons.
            if (this == obj)
            {
                return true;
            }
            return eqIdent(this, obj) && eqExcludeDirection(this, obj);
        }

        private static bool eqIdent(UserDefRelWithExcludeDirection o1, UserDefRelWithExcludeDirection o2)
        {
            String o11 = o1.getIdent();
            String o21 = o2.getIdent();
            return o11 != null ? o21 != null && o11.Equals(o21) : o21 == null;
        }

        private static bool eqExcludeDirection(UserDefRelWithExcludeDirection o1, UserDefRelWithExcludeDirection o2)
        {
            ExcludeDirection o11 = o1.getExcludeDirection();
            ExcludeDirection o21 = o2.getExcludeDirection();
            // ExcludeDirection values are compared with their eq method rather than Equals.
            return o11 != null ? o21 != null && o11.eq(o21) : o21 == null;
        }

        public override String ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("ident=");
            result.append(getIdent());
            result.append(", ");
            result.append("excludeDirection=");
            result.append((object)getExcludeDirection());
            result.append("}");
            return result.ToString();
        }

        public override int GetHashCode()
        {
            // Computed on first request only; later calls return the cached value.
            if (hash == 0)
            {
                int result = TYPE_HASH;
                result ^= com.ms.vjsharp.lang.StringImpl.hashCode(ident) + -1605243232;
                result ^= excludeDirection.GetHashCode() + 1476600853;
                // A computed result of 0 is replaced by TYPE_HASH, so the cached value is nonzero
                // and the computation is not repeated on every call.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new FieldTraverser(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }
        
        public class Constr
        {
            /// <summary>
            /// Number of field constructors handed out so far: 0 before any, 1 while ident is being
            /// built, 2 while excludeDirection is being built.
            /// </summary>
            private int next;
            private bool isDone;
            private SimpleConstr identConstrOrNull;
            private ExcludeDirection.Constr excludeDirectionConstrOrNull;
            /// <summary>
            /// Finished field values, filled in by disposePrevious as each field's constructor is
            /// closed.
            /// </summary>
            private String identVal;
            private ExcludeDirection excludeDirectionVal;
            public Constr()
            {
                next = 0;
                isDone = false;
                identConstrOrNull = null;
                excludeDirectionConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldConstr(this));
            }

            public virtual UserDefRelWithExcludeDirection dispose()
            {
                SchemaException.ensure(isDone);
                // create applies the same non-null checks as direct construction, so a null value
                // produced for either field fails here.
                return UserDefRelWithExcludeDirection.create(identVal, excludeDirectionVal);
            }

            public class FieldConstr : StructConstr
            {
                private UserDefRelWithExcludeDirection.Constr owner;

                private void disposePrevious() 
                {
                    // next - 1 picks the field whose constructor is still open: -1 none, 0 ident,
                    // 1 excludeDirection. For example, the first nextFieldConstr call sees next 0,
                    // stores nothing and hands out the ident constructor; the second call finds
                    // next 1, stores ident, then hands out the excludeDirection constructor.
                    switch(owner.next - 1)
                    {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(owner.identConstrOrNull != null);
                            owner.identVal = (String)owner.identConstrOrNull.dispose().asString();
                            owner.identConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(owner.excludeDirectionConstrOrNull != null);
                            owner.excludeDirectionVal = owner.excludeDirectionConstrOrNull.dispose();
                            owner.excludeDirectionConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual UntypedConstr nextFieldConstr()
                {
                    disposePrevious();
                    // Post-increment: the case value is the index of the field being started, and
                    // next then counts it as handed out.
                    switch(owner.next++)
                    {
                        case 0:
                            owner.identConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.identConstrOrNull);
                        case 1:
                            owner.excludeDirectionConstrOrNull = ExcludeDirection.constructor();
                            return owner.excludeDirectionConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// The type has no optional fields, so every call ends in an error after the open
                /// field has been stored.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    disposePrevious();
                    switch(owner.next++)
                    {
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual void skipNextDefField()
                {
                    // No field has a default value, so skipping one is always an error.
                    throw SchemaException.err();
                }

                public virtual void done()
                {
                    SchemaException.ensure(!owner.isDone);
                    // Both fields must have been started. disposePrevious then closes the
                    // excludeDirection constructor through case 1 before the state is marked done.
                    SchemaException.ensure(owner.next == 2);
                    disposePrevious();
                    owner.isDone = true;
                }

                public FieldConstr(UserDefRelWithExcludeDirection.Constr owner)
                {
                    this.owner = owner;
                }
            }
        }

        public class FieldTraverser : StructTraverser
        {
            private UserDefRelWithExcludeDirection value;

            public virtual SchemaTraverser tryGetField(int fieldIndex) 
            {
                switch(fieldIndex)
                {
                    case 0:
                        // ident is wrapped as a simple string value, while excludeDirection
                        // supplies its own traverser.
                        return new SchemaTraverser(SimpleVal.createString((String)value.getIdent()));
                    case 1:
                        return value.getExcludeDirection().traverser();
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// No field has a default, so every index reports false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public FieldTraverser(UserDefRelWithExcludeDirection value)
            {
                this.value = value;
            }
        }
    }
}
