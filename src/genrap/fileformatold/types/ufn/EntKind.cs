/*
 * Represents a two-case value that is either stProc, with no payload, or userQuery, which carries
 * a string. The variant number and the payload are fixed at creation, stProc always returns one
 * shared instance, and the hash is computed lazily and then cached. KindTraverser exposes the case
 * name and the payload for reading. Constr and its KindConstr rebuild an instance: first one
 * variant is chosen, then done is called, then dispose.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using ocean.common;
using System.ComponentModel;
using schema.runtime;

namespace genrap.fileformatold.types.ufn
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntKind : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(EntKind));
        public const string TYPE_NAME = "EntKind";
        private const int TYPE_HASH = 71918335;
        /// <summary>
        /// Cached hash, where 0 means not yet computed; for that reason GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private static readonly EntKind CONST_STPROC = new EntKind(0);
        /// <summary>
        /// 0 for stProc and 1 for userQuery; the is-methods, ToString and both nested classes
        /// branch on it.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        private EntKind(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Payload cases must have a non-null value, so eq and GetHashCode can read a null value as
        /// meaning no payload.
        /// </summary>
        private EntKind(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static EntKind createStProc()
        {
            return CONST_STPROC;
        }

        public static EntKind createUserQuery(string value)
        {
            return new EntKind(1, value);
        }

        public virtual bool isStProc()
        {
            return variant == 0;
        }

        public virtual bool isUserQuery()
        {
            return variant == 1;
        }

        /// <summary>
        /// Fails the schema check on stProc, so callers test isUserQuery first.
        /// </summary>
        public virtual string asUserQuery()
        {
            SchemaException.ensure(isUserQuery());
            return VerifierFix.genCastToString(value);
        }

        public virtual void match()
        {
            if (isStProc())
                return;
            if (isUserQuery())
                return;
            else
                throw Err.errM(this);
        }

        /// <summary>
        /// Unlike match, this reads the userQuery payload, so it runs asUserQuery's check and cast.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isStProc())
            {
                return;
            }
            if (isUserQuery())
            {
                asUserQuery();
                return;
            }
            throw Err.errM(this);
        }

        public override string ToString()
        {
            if (isStProc())
                return "stProc";
            else if (isUserQuery())
                return new java.lang.StringBuffer().append("userQuery(").append(asUserQuery()).append(")").ToString();
            else
                throw SchemaException.err();
        }

        public virtual bool eq(EntKind obj)
        {

            // Equal when the variants match and either both payloads are null or they compare
            // equal with Equals; the reference test settles the shared stProc instance at once.
            return obj != null && (this == obj || variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)));
        }

        public override bool Equals(object obj)
        {
            return obj is EntKind && eq((EntKind)obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Example: variant 0 gives 0*(-79)+1601 = 1601, which is XORed with TYPE_HASH
                // because stProc has no payload; variant 1 gives 1*(-78)+1601 = 1523, which is
                // XORed with the string's hash.
                int h = variant * (variant - 79) + 1601;

                if (value != null)
                {
                    int v = h;

                    if (value is string)
                        v = v ^ StringImpl.hashCode((string)value);
                    else
                        v = v ^ ObjectImpl.hashCode(value);
                    h = v;


                }
                else
                {
                    h = h ^ TYPE_HASH;
                }

                // A computed 0 is replaced by TYPE_HASH, because 0 marks the cache as empty and
                // would force a recompute on every call.
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new KindTraverser(this));
        }

        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [InnerAttribute]
        [JavaFlags(32)]
        public class KindTraverser : VariantTraverser
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private EntKind owner;

            /// <summary>
            /// Returns null for stProc because it has no payload, and otherwise wraps the userQuery
            /// string as a simple string value.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (owner.isStProc())
                    return null;
                if (owner.isUserQuery())
                    return new SchemaTraverser(SimpleVal.createString(owner.asUserQuery()));
                throw SchemaException.err();
            }

            public virtual string getVariantName()
            {
                if (owner.isStProc())
                    return "stProc";
                if (owner.isUserQuery())
                    return "userQuery";
                throw SchemaException.err();
            }

            public KindTraverser(EntKind a)
            {
                owner = a;
                ObjectImpl.getClass(a);
            }
        }

        [JavaFlags(41)]
        public class Constr
        {
            private SimpleConstr userQueryConstr;

            /// <summary>
            /// Stays at -1 until a variant is named, then holds 0 or 1 to match EntKind's variant
            /// numbers; done switches on it.
            /// </summary>
            private int chosen;

            private EntKind resultOrNull;

            [JavaFlags(2)]
            public Constr()
            {
                userQueryConstr = null;
                chosen = -1;
                resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new KindConstr(this));
            }

            public virtual EntKind dispose()
            {
                SchemaException.ensure(resultOrNull != null);

                return resultOrNull;
            }
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [InnerAttribute]
            [JavaFlags(32)]
            public class KindConstr : VariantConstr
            {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private Constr owner;

                /// <summary>
                /// Only userQuery carries a payload, so only that name is accepted here. The
                /// returned constructor must be filled with the string before done reads it through
                /// dispose, and a second variant choice fails the check.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    SchemaException.ensure(owner.chosen == -1);

                    if (string.Equals(variantName, "userQuery"))
                    {
                        owner.chosen = 1;

                        owner.userQueryConstr = SimpleConstr.create();
                        return new UntypedConstr(owner.userQueryConstr);
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Accepts only stProc, the case with no payload, and only while no variant has
                /// been chosen.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    SchemaException.ensure(owner.chosen == -1);

                    if (string.Equals(variantName, "stProc"))
                    {
                        owner.chosen = 0;
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }

                public virtual void done()
                {
                    // Stops done from running twice; the default case catches done being called
                    // before any variant was chosen.
                    SchemaException.ensure(owner.resultOrNull == null);

                    switch (owner.chosen)
                    {
                        case 0:
                            owner.resultOrNull = EntKind.createStProc();
                            break;

                        case 1:
                            // Reads the filled string out of the userQuery constructor and builds
                            // a new EntKind, whereas the stProc case reuses the shared instance.
                            owner.resultOrNull = EntKind.createUserQuery(owner.userQueryConstr.dispose().asString());
                            break;

                        default:
                            throw SchemaException.err();
                    }
                }
                public KindConstr(Constr a)
                {
                    owner = a;
                    ObjectImpl.getClass(a);
                }
            }
        }
    }
}
