/*
 * Holds one immutable choice among ten kinds of database source, stored as an integer tag from 0
 * to 9 plus an optional payload object. The payload-free tags 0 (none) and 9 (unknownVariant) are
 * shared singletons. The create methods wrap a finished payload, the mk methods build the payload
 * from raw fields first, and the is/as pairs test the tag and cast the payload back out. The
 * nested Constr builds an instance step by step through OptionVariantConstr: choose a variant by
 * name once, fill the returned nested constructor for payload variants, call done, then call
 * dispose to take the result. OptionTraverser goes the other way, giving the variant name and the
 * payload's own traverser.
 */
using genrap.fileformat.types.ufn;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.fileformat.types.ufn
{
    /// <summary>
    /// Equality, hashing, printing, building and traversal all dispatch on the same hard-coded tag
    /// numbers, so a tag must mean the same variant in the factories, the is methods, the Constr
    /// switch and the traverser.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DatabaseServerOption : schema.runtime.datatypes.ImmObject
    {
        // public (static)
        public static readonly Schema SCHEMA = FileFormatSchema.instance().getNestedSchema(DatabaseServerOption.TYPE_NAME);
        public const string TYPE_NAME = "DatabaseServerOption";

        // private (static)
        private const int TYPE_HASH = -2114969901;

        // private
        private int hash;
        /// <summary>
        /// Only instances for tags 0 and 9. createNone, createUnknownVariant and Constr.done all
        /// hand out these same objects, so every none option is one reference.
        /// </summary>
        private static readonly DatabaseServerOption CONST_NONE = new DatabaseServerOption(0);
        private static readonly DatabaseServerOption CONST_UNKNOWNVARIANT = new DatabaseServerOption(9);
        /// <summary>
        /// Tag: 0 none, 1 server, 2 deprecatedSqlJava, 3 deprecatedSqlDotnet, 4 db2, 5 xml, 6
        /// oracle, 7 multi, 8 lotus, 9 unknownVariant.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for tags 1 to 8, typed per tag as the matching as method casts it. It is null
        /// for tags 0 and 9.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Used only for the two singleton tags, so value stays null.
        /// </summary>
        private DatabaseServerOption(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private DatabaseServerOption(int variant, object value)
        {
            this.hash = 0;
            // Payload variants must carry a value. Passing null to any create or mk method for
            // tags 1 to 8 fails here, which means an as method can never hand back null.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        // public (static)
        public static DatabaseServerOption createNone()
        {
            // Returns the shared instance rather than allocating, so reference equality holds
            // between all none options.
            return CONST_NONE;
        }

        /// <summary>
        /// Wraps a finished payload. The tag literal here must match isServer, the Constr switch
        /// and the traverser.
        /// </summary>
        public static DatabaseServerOption createServer(DatabaseServer value)
        {
            return new DatabaseServerOption(1, value);
        }

        /// <summary>
        /// Tags 2 and 3 are handled by every method in this class exactly like the other payload
        /// variants despite their names.
        /// </summary>
        public static DatabaseServerOption createDeprecatedSqlJava(SQLJavaDatabaseServer value)
        {
            return new DatabaseServerOption(2, value);
        }

        public static DatabaseServerOption createDeprecatedSqlDotnet(SQLDotnetDatabaseServer value)
        {
            return new DatabaseServerOption(3, value);
        }

        public static DatabaseServerOption createDb2(DB2DatabaseServer value)
        {
            return new DatabaseServerOption(4, value);
        }

        public static DatabaseServerOption createXml(XMLFile value)
        {
            return new DatabaseServerOption(5, value);
        }

        public static DatabaseServerOption createOracle(OracleDatabaseServer value)
        {
            return new DatabaseServerOption(6, value);
        }

        /// <summary>
        /// Tag 7 wraps a DataSources value rather than a single server description.
        /// </summary>
        public static DatabaseServerOption createMulti(DataSources value)
        {
            return new DatabaseServerOption(7, value);
        }

        public static DatabaseServerOption createLotus(LotusDatabaseServer value)
        {
            return new DatabaseServerOption(8, value);
        }

        public static DatabaseServerOption createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }
        /// <summary>
        /// The mk methods build the payload from its fields with that type's create method and then
        /// route through the matching create method here, so the non-null check on the payload
        /// still applies.
        /// </summary>
        public static DatabaseServerOption mkServer(string address, string database, java.lang.Boolean trustedOrNull, string user, string passwordOrNull, SQLCommands commands)
        {
            return createServer(DatabaseServer.create(address, database, trustedOrNull, user, passwordOrNull, commands));
        }

        public static DatabaseServerOption mkDeprecatedSqlJava(string address, string database, string user, string passwordOrNull)
        {
            return createDeprecatedSqlJava(SQLJavaDatabaseServer.create(address, database, user, passwordOrNull));
        }

        public static DatabaseServerOption mkDeprecatedSqlDotnet(string address, string database, SQLDotnetLogin login)
        {
            return createDeprecatedSqlDotnet(SQLDotnetDatabaseServer.create(address, database, login));
        }

        public static DatabaseServerOption mkDb2(string address, string database, string user, string passwordOrNull, SQLCommands commands)
        {
            return createDb2(DB2DatabaseServer.create(address, database, user, passwordOrNull, commands));
        }

        public static DatabaseServerOption mkXml(string uri, string xmlRelativePathOrNull, string xmlFileNameOrNull, string xsd, string xsdRelativePathOrNull, string xsdFileNameOrNull)
        {
            return createXml(XMLFile.create(uri, xmlRelativePathOrNull, xmlFileNameOrNull, xsd, xsdRelativePathOrNull, xsdFileNameOrNull));
        }

        public static DatabaseServerOption mkOracle(OracleDatabaseServerDescriptor descriptor, string user, string passwordOrNull, SQLCommands commands)
        {
            return createOracle(OracleDatabaseServer.create(descriptor, user, passwordOrNull, commands));
        }

        public static DatabaseServerOption mkLotus(string dbFileName, string serverName)
        {
            return createLotus(LotusDatabaseServer.create(dbFileName, serverName));
        }

        // public
        public virtual bool isNone()
        {
            return this.variant == 0;
        }

        public virtual bool isServer()
        {
            return this.variant == 1;
        }

        public virtual DatabaseServer asServer()
        {
            // Guarded cast: asking a non-server option for its server payload fails the ensure
            // check before the cast is attempted.
            schema.runtime.err.SchemaException.ensure(this.isServer());
            return (DatabaseServer)this.value;
        }

        public virtual bool isDeprecatedSqlJava()
        {
            return this.variant == 2;
        }

        public virtual SQLJavaDatabaseServer asDeprecatedSqlJava()
        {
            schema.runtime.err.SchemaException.ensure(this.isDeprecatedSqlJava());
            return (SQLJavaDatabaseServer)this.value;
        }

        public virtual bool isDeprecatedSqlDotnet()
        {
            return this.variant == 3;
        }

        public virtual SQLDotnetDatabaseServer asDeprecatedSqlDotnet()
        {
            schema.runtime.err.SchemaException.ensure(this.isDeprecatedSqlDotnet());
            return (SQLDotnetDatabaseServer)this.value;
        }

        public virtual bool isDb2()
        {
            return this.variant == 4;
        }

        public virtual DB2DatabaseServer asDb2()
        {
            schema.runtime.err.SchemaException.ensure(this.isDb2());
            return (DB2DatabaseServer)this.value;
        }

        public virtual bool isXml()
        {
            return this.variant == 5;
        }

        public virtual XMLFile asXml()
        {
            schema.runtime.err.SchemaException.ensure(this.isXml());
            return (XMLFile)this.value;
        }

        public virtual bool isOracle()
        {
            return this.variant == 6;
        }

        public virtual OracleDatabaseServer asOracle()
        {
            schema.runtime.err.SchemaException.ensure(this.isOracle());
            return (OracleDatabaseServer)this.value;
        }

        public virtual bool isMulti()
        {
            return this.variant == 7;
        }

        public virtual DataSources asMulti()
        {
            schema.runtime.err.SchemaException.ensure(this.isMulti());
            return (DataSources)this.value;
        }

        public virtual bool isLotus()
        {
            return this.variant == 8;
        }

        public virtual LotusDatabaseServer asLotus()
        {
            schema.runtime.err.SchemaException.ensure(this.isLotus());
            return (LotusDatabaseServer)this.value;
        }

        public virtual bool isUnknownVariant()
        {
            // Tag 9 carries no payload, so, like none, it has no matching as method.
            return this.variant == 9;
        }

        public virtual void match()
        {
            // Tests every tag in order and returns on the first hit. The throw below is reached
            // only for a tag outside 0 to 9, which none of the factories in this class produce.
            if (this.isNone()) return;
            if (this.isServer()) return;
            if (this.isDeprecatedSqlJava()) return;
            if (this.isDeprecatedSqlDotnet()) return;
            if (this.isDb2()) return;
            if (this.isXml()) return;
            if (this.isOracle()) return;
            if (this.isMulti()) return;
            if (this.isLotus()) return;
            if (this.isUnknownVariant()) return;
            throw ocean.common.Err.errM(this);
        }

        public virtual void matchUnpack()
        {
            // Same walk as match, but for payload variants it also calls the as accessor, which
            // re-runs its ensure check. The returned payloads are discarded.
            if (this.isNone()) return;
            if (this.isServer()) {
                this.asServer();
                return;
            }
            if (this.isDeprecatedSqlJava()) {
                this.asDeprecatedSqlJava();
                return;
            }
            if (isDeprecatedSqlDotnet()) {
                this.asDeprecatedSqlDotnet();
                return;
            }
            if (this.isDb2()) {
                this.asDb2();
                return;
            }
            if (this.isXml()) {
                this.asXml();
                return;
            }
            if (this.isOracle()) {
                this.asOracle();
                return;
            }
            if (this.isMulti()) {
                this.asMulti();
                return;
            }
            if (this.isLotus()) {
                this.asLotus();
                return;
            }
            if (this.isUnknownVariant()) return;
            throw ocean.common.Err.errM(this);
        }
        public override string ToString()
        {
            // Prints the variant name, wrapping the payload's own string form for payload
            // variants. For example, an xml option prints as "xml(" followed by the XMLFile text
            // and ")". The names are the same strings the traverser reports.
            if (this.isNone()) return "none";
            if (this.isServer()) return "server(" + asServer() + ")";
            if (this.isDeprecatedSqlJava()) return "deprecatedSqlJava(" + this.asDeprecatedSqlJava() + ")";
            if (this.isDeprecatedSqlDotnet()) return "deprecatedSqlDotnet(" + this.asDeprecatedSqlDotnet() + ")";
            if (this.isDb2()) return "db2(" + this.asDb2() + ")";
            if (this.isXml()) return "xml(" + this.asXml() + ")";
            if (this.isOracle()) return "oracle(" + this.asOracle() + ")";
            if (this.isMulti()) return "multi(" + this.asMulti() + ")";
            if (this.isLotus()) return "lotus(" + this.asLotus() + ")";
            if (this.isUnknownVariant()) return "unknownVariant";
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(DatabaseServerOption obj)
        {
            // Null is never equal and the same reference is always equal. Otherwise the tags must
            // match, and payloads are then compared with Equals, so two server options built from
            // equal DatabaseServer payloads are equal even as distinct objects.
            if (obj == null) return false;
            if (this == obj) return true;
            if (this.variant != obj.variant) return false;
            // Treats two null payloads as equal, covering the payload-free tags.
            if (this.value == null) return obj.value == null;
            return obj.value != null && this.value.Equals(obj.value);
        }

        public override bool Equals(object obj)
        {
            // Any object that is not a DatabaseServerOption, including null, gives false.
            // Otherwise this delegates to eq, so both share one definition of equality.
            return obj is DatabaseServerOption && this.eq((DatabaseServerOption)obj);
        }

        public override int GetHashCode()
        {
            // Computed lazily on the first call and kept in hash for later calls.
            if (this.hash == 0) {
                // Tag-only seed. Variant 0 gives 0*(0-79)+1601 = 1601, variant 1 gives
                // 1*(-78)+1601 = 1523, and variant 9 gives 9*(-70)+1601 = 971, so different tags
                // start from different values.
                int result = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    int previous = result;
                    object v = this.value;
                    // The payload's hash is XORed into the seed, using the string hash helper when
                    // the payload is a string and the general object hash otherwise. Payloads that
                    // are equal by Equals must hash equally for Equals and GetHashCode here to
                    // agree.
                    result = previous ^ ((v is string) ? StringImpl.hashCode((string)v) : ObjectImpl.hashCode(v));
                }
                else {
                    // Payload-free tags mix in TYPE_HASH instead. For example, none hashes to 1601
                    // XOR TYPE_HASH.
                    result = result ^ DatabaseServerOption.TYPE_HASH;
                }
                // A zero result is replaced by TYPE_HASH so that 0 stays reserved for "not
                // computed" and the cache is not recomputed on every call.
                this.hash = result != 0 ? result : DatabaseServerOption.TYPE_HASH;
            }
            return this.hash;
        }
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            // Wraps a variant traverser over this instance in the generic SchemaTraverser used for
            // schema walks.
            return new schema.runtime.accessors.traversers.SchemaTraverser(new DatabaseServerOption.OptionTraverser(this));
        }

        [JavaFlags(25)]
        public static DatabaseServerOption.Constr constructor()
        {
            // Each call returns a fresh builder, and each builder yields at most one result.
            return new DatabaseServerOption.Constr();
        }

        // public synthetic
        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            // private
            private DatabaseServer.Constr serverConstr;
            private SQLJavaDatabaseServer.Constr deprecatedSqlJavaConstr;
            private SQLDotnetDatabaseServer.Constr deprecatedSqlDotnetConstr;
            private DB2DatabaseServer.Constr db2Constr;
            private XMLFile.Constr xmlConstr;
            private OracleDatabaseServer.Constr oracleConstr;
            private DataSources.Constr multiConstr;
            private LotusDatabaseServer.Constr lotusConstr;
            /// <summary>
            /// Starts at -1, and both variant-selection methods require -1, so a variant can be
            /// picked only once per builder.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Set by done and read by dispose. A non-null value means the build has finished.
            /// </summary>
            private DatabaseServerOption resultOrNull;

            [JavaFlags(2)]
            public Constr()
            {
                this.serverConstr = null;
                this.deprecatedSqlJavaConstr = null;
                this.deprecatedSqlDotnetConstr = null;
                this.db2Constr = null;
                this.xmlConstr = null;
                this.oracleConstr = null;
                this.multiConstr = null;
                this.lotusConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }

            // public
            public virtual UntypedConstr asUntyped()
            {
                // Exposes this builder through the generic untyped interface. The wrapper writes
                // straight into this Constr's fields, so calls made through it and a later dispose
                // here see the same state.
                return new UntypedConstr(new DatabaseServerOption.Constr.OptionVariantConstr(this));
            }

            public virtual DatabaseServerOption dispose()
            {
                // Fails unless done has already run. Repeated dispose calls return the same
                // instance each time.
                schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [Inner, JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), JavaFlags(32)]
            public class OptionVariantConstr : VariantConstr
            {
                // private
                [JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private Constr owner;

                // public
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    // A second variant choice on the same builder fails here.
                    schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
                    // Payload variants are selected by name. Each records its tag and creates a
                    // nested constructor, which the caller must complete before done. "none" and
                    // "unknownVariant" are not accepted here.
                    if (StringImpl.equals(variantName, "server")) {
                        this.owner.chosen = 1;
                        this.owner.serverConstr = DatabaseServer.constructor();
                        return this.owner.serverConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, "deprecatedSqlJava")) {
                        this.owner.chosen = 2;
                        this.owner.deprecatedSqlJavaConstr = SQLJavaDatabaseServer.constructor();
                        return this.owner.deprecatedSqlJavaConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, "deprecatedSqlDotnet")) {
                        this.owner.chosen = 3;
                        this.owner.deprecatedSqlDotnetConstr = SQLDotnetDatabaseServer.constructor();
                        return this.owner.deprecatedSqlDotnetConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, "db2")) {
                        this.owner.chosen = 4;
                        this.owner.db2Constr = DB2DatabaseServer.constructor();
                        return this.owner.db2Constr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, "xml")) {
                        this.owner.chosen = 5;
                        this.owner.xmlConstr = XMLFile.constructor();
                        return this.owner.xmlConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, "oracle")) {
                        this.owner.chosen = 6;
                        this.owner.oracleConstr = OracleDatabaseServer.constructor();
                        return this.owner.oracleConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, "multi")) {
                        this.owner.chosen = 7;
                        this.owner.multiConstr = DataSources.constructor();
                        return this.owner.multiConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, "lotus")) {
                        this.owner.chosen = 8;
                        this.owner.lotusConstr = LotusDatabaseServer.constructor();
                        return this.owner.lotusConstr.asUntyped();
                    }
                    // Unrecognised names end here without changing chosen, and so do the
                    // payload-free names.
                    throw schema.runtime.err.SchemaException.err();
                }

                public virtual void untypedVariantConstr(string variantName)
                {
                    // Guards against choosing twice, the same as for typed variants.
                    schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
                    // Only the two payload-free variants are chosen here, and no nested
                    // constructor is created because they carry no value.
                    if (StringImpl.equals(variantName, "none")) {
                        this.owner.chosen = 0;
                        return;
                    }
                    if (StringImpl.equals(variantName, "unknownVariant")) {
                        this.owner.chosen = 9;
                        return;
                    }
                    throw schema.runtime.err.SchemaException.err();
                }

                public virtual void done()
                {
                    // A second done on the same builder fails here, so the result is built only
                    // once.
                    schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);
                    // Dispatches on the chosen tag. Payload tags call dispose on their nested
                    // constructor, which needs that constructor to be complete, and wrap the
                    // payload with the matching create method.
                    switch (this.owner.chosen) {
                        case 0: {
                            // Payload-free tags reuse the shared singletons instead of allocating.
                            this.owner.resultOrNull = DatabaseServerOption.createNone();
                            return;
                        }
                        case 1: {
                            this.owner.resultOrNull = DatabaseServerOption.createServer(this.owner.serverConstr.dispose());
                            return;
                        }
                        case 2: {
                            this.owner.resultOrNull = DatabaseServerOption.createDeprecatedSqlJava(this.owner.deprecatedSqlJavaConstr.dispose());
                            return;
                        }
                        case 3: {
                            this.owner.resultOrNull = DatabaseServerOption.createDeprecatedSqlDotnet(this.owner.deprecatedSqlDotnetConstr.dispose());
                            return;
                        }
                        case 4: {
                            this.owner.resultOrNull = DatabaseServerOption.createDb2(this.owner.db2Constr.dispose());
                            return;
                        }
                        case 5: {
                            this.owner.resultOrNull = DatabaseServerOption.createXml(this.owner.xmlConstr.dispose());
                            return;
                        }
                        case 6: {
                            this.owner.resultOrNull = DatabaseServerOption.createOracle(this.owner.oracleConstr.dispose());
                            return;
                        }
                        case 7: {
                            this.owner.resultOrNull = DatabaseServerOption.createMulti(this.owner.multiConstr.dispose());
                            return;
                        }
                        case 8: {
                            this.owner.resultOrNull = DatabaseServerOption.createLotus(this.owner.lotusConstr.dispose());
                            return;
                        }
                        case 9: {
                            this.owner.resultOrNull = DatabaseServerOption.createUnknownVariant();
                            return;
                        }
                    }
                    // Reached when chosen is still -1, meaning done was called before any variant
                    // was selected.
                    throw schema.runtime.err.SchemaException.err();
                }

                public OptionVariantConstr(DatabaseServerOption.Constr owner)
                {
                    // All builder state lives in owner. This wrapper holds nothing of its own
                    // beyond that reference.
                    this.owner = owner;
                    if (owner == null) {
                        ObjectImpl.getClass(owner);
                    }
                }

                // public synthetic
                [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        /// <summary>
        /// Read-only view of one option for generic schema walking. Because the option is
        /// immutable, its answers stay fixed for the option's lifetime.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), Inner, JavaFlags(32)]
        public class OptionTraverser : VariantTraverser
        {
            // private
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(32770)]
            private DatabaseServerOption option;

            // public
            public virtual SchemaTraverser tryGetValue()
            {
                // Payload-free variants return null because nothing sits beneath them. Payload
                // variants hand back the payload's own traverser, so a walk descends into the
                // nested structure.
                if (this.option.isNone()) return null;
                if (this.option.isServer()) return this.option.asServer().traverser();
                if (this.option.isDeprecatedSqlJava()) return this.option.asDeprecatedSqlJava().traverser();
                if (this.option.isDeprecatedSqlDotnet()) return this.option.asDeprecatedSqlDotnet().traverser();
                if (this.option.isDb2()) return this.option.asDb2().traverser();
                if (this.option.isXml()) return this.option.asXml().traverser();
                if (this.option.isOracle()) return this.option.asOracle().traverser();
                if (this.option.isMulti()) return this.option.asMulti().traverser();
                if (this.option.isLotus()) return this.option.asLotus().traverser();
                if (this.option.isUnknownVariant()) return null;
                // Reached only for a tag outside 0 to 9.
                throw schema.runtime.err.SchemaException.err();
            }

            public virtual string getVariantName()
            {
                // These names are the same strings that typedVariantConstr and
                // untypedVariantConstr accept. A name read here can therefore select the same
                // variant on a new Constr.
                if (this.option.isNone()) return "none";
                if (this.option.isServer()) return "server";
                if (this.option.isDeprecatedSqlJava()) return "deprecatedSqlJava";
                if (this.option.isDeprecatedSqlDotnet()) return "deprecatedSqlDotnet";
                if (this.option.isDb2()) return "db2";
                if (this.option.isXml()) return "xml";
                if (this.option.isOracle()) return "oracle";
                if (this.option.isMulti()) return "multi";
                if (this.option.isLotus()) return "lotus";
                if (this.option.isUnknownVariant()) return "unknownVariant";
                // Reached only for a tag outside 0 to 9, like the other tag walks.
                throw schema.runtime.err.SchemaException.err();
            }

            public OptionTraverser(DatabaseServerOption option)
            {
                this.option = option;
                if (option == null) {
                    ObjectImpl.getClass(option);
                }
            }

            // public synthetic
            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
