/*
 * Represents one of four fixed kinds, named dsn, driver, fileDsn and unknownVariant, as a shared
 * instance holding a variant number from 0 to 3. The create methods return these shared instances,
 * and each is-method tests the number. Constr rebuilds a kind from its name: untypedVariantConstr
 * records the choice, done maps it to the shared instance, and dispose returns it.
 * VariantTraverserImpl reports the same names back, so a kind read through traversal can be
 * rebuilt by the constructor.
 */
namespace genrap.fileformat.types.config
{
    using System;

    using schema.runtime.err;
    using schema.runtime.types;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;

    public class ODBCDriverKind : ImmObject
    {
        public static readonly Schema SCHEMA;

        public const String TYPE_NAME = "ODBCDriverKind";
        private const int TYPE_HASH = -1675612846;

        // @Const_Begin
        private static readonly ODBCDriverKind
            CONST_DSN = new ODBCDriverKind(0);
        private static readonly ODBCDriverKind
            CONST_DRIVER = new ODBCDriverKind(1);
        private static readonly ODBCDriverKind
            CONST_FILEDSN = new ODBCDriverKind(2);
        private static readonly ODBCDriverKind
            CONST_UNKNOWNVARIANT = new ODBCDriverKind(3);
        // @Const_End

        private readonly int variant;

        /// <summary>
        /// Called only for the four shared constants, so variant is always 0 to 3.
        /// </summary>
        private ODBCDriverKind(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Returns the same shared instance on every call, and no new object is allocated.
        /// </summary>
        public static ODBCDriverKind createDsn()
        {
            return CONST_DSN;
        }

        public static ODBCDriverKind createDriver()
        {
            return CONST_DRIVER;
        }

        public static ODBCDriverKind createFileDsn()
        {
            return CONST_FILEDSN;
        }

        public static ODBCDriverKind createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Does nothing for any of the four variants; with only the shared constants in existence,
        /// the final throw is not reached.
        /// </summary>
        public virtual void match()
        {
            if (isDsn()) { } else
            if (isDriver()) { } else
            if (isFileDsn()) { } else
            if (isUnknownVariant()) { } else
                throw ocean.common.Err.errM(this);
        }

        public virtual bool isDsn()
        {
            return variant == 0;
        }

        public virtual bool isDriver()
        {
            return variant == 1;
        }

        public virtual bool isFileDsn()
        {
            return variant == 2;
        }

        public virtual bool isUnknownVariant()
        {
            return variant == 3;
        }

        public override String ToString()
        {
            if (isDsn()) return "dsn"; else
            if (isDriver()) return "driver"; else
            if (isFileDsn()) return "fileDsn"; else
            if (isUnknownVariant()) return "unknownVariant"; else

                throw SchemaException.err();
        }

        public virtual bool eq(ODBCDriverKind obj_)
        {
            if (obj_ == null)
            {
                return false;
            }
            // Compares variant numbers rather than references.
            return this.variant == obj_.variant;
        }

        public override bool Equals(Object obj)
        {
            return obj is ODBCDriverKind && eq((ODBCDriverKind)obj);
        }

        public override int GetHashCode()
        {
            // Gives distinct values before the XOR: variant 0 gives 1601, 1 gives 1*(-78)+1601 =
            // 1523, 2 gives 2*(-77)+1601 = 1447, and 3 gives 3*(-76)+1601 = 1373.
            int tmp_ = variant * (variant - 79) + 1601;
            return tmp_ ^ TYPE_HASH;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(
              (VariantTraverser)new VariantTraverserImpl(this)
            );
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        static ODBCDriverKind()
        {
            Schema schema;
            SCHEMA = schema = new Schema();
        }

        public class Constr
        {
            /// <summary>
            /// Stays -1 until a variant name is chosen.
            /// </summary>
            private int chosen_ = -1;
            private ODBCDriverKind resultOrNull = null;

            public Constr()
            {
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(
                  (VariantConstr)new VariantConstrImpl(this)
                );
            }

            public virtual ODBCDriverKind dispose()
            {
                // Only a Constr whose done step has run has a result to return.
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }

            public class VariantConstrImpl : VariantConstr
            {
                private Constr constr;

                public virtual UntypedConstr typedVariantConstr(String variantName)
                {
                    // No variant carries a value, so the typed path always throws.
                    throw SchemaException.err();
                }

                public virtual void untypedVariantConstr(String variantName)
                {
                    // A variant may be chosen only once, and a name outside the four listed here
                    // throws.
                    SchemaException.ensure(constr.chosen_ == -1);

                    if (variantName.Equals("dsn")) constr.chosen_ = 0; else
                    if (variantName.Equals("driver")) constr.chosen_ = 1; else
                    if (variantName.Equals("fileDsn")) constr.chosen_ = 2; else
                    if (variantName.Equals("unknownVariant")) constr.chosen_ = 3; else

                        throw SchemaException.err();
                }

                public virtual void done()
                {
                    // Done may run only once; an unchosen Constr, with chosen_ still -1, falls to
                    // the default case and throws.
                    SchemaException.ensure(constr.resultOrNull == null);

                    switch (constr.chosen_)
                    {
                        case 0: constr.resultOrNull = ODBCDriverKind.createDsn(); break;
                        case 1: constr.resultOrNull = ODBCDriverKind.createDriver(); break;
                        case 2: constr.resultOrNull = ODBCDriverKind.createFileDsn(); break;
                        case 3: constr.resultOrNull = ODBCDriverKind.createUnknownVariant(); break;
                        default: throw SchemaException.err();
                    }
                }

                public VariantConstrImpl(ODBCDriverKind.Constr constr)
                {
                    this.constr = constr;
                }
            }
        }

        public class VariantTraverserImpl : VariantTraverser
        {
            private ODBCDriverKind kind;

            public virtual SchemaTraverser tryGetValue()
            {
                // Returns null because no variant carries a value of its own.
                return null;
            }

            public virtual String getVariantName()
            {
                // The names returned here match ToString and the names accepted by
                // untypedVariantConstr.
                if (kind.isDsn())
                    return "dsn";
                else
                if (kind.isDriver())
                    return "driver";
                else
                if (kind.isFileDsn())
                    return "fileDsn";
                else
                if (kind.isUnknownVariant())
                    return "unknownVariant";
                else
                    throw SchemaException.err();
            }

            public VariantTraverserImpl(ODBCDriverKind kind)
            {
                this.kind = kind;
            }
        }
    }
}
