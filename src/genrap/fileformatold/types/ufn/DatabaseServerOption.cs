/*
 * Represents a value that is either nothing or exactly one of three payload kinds (server, xml,
 * oracle), stored as an integer tag 0 to 3 with the payload kept as an untyped object. Factory
 * methods build instances, the is* and as* pairs read them back, and equality and the lazily
 * cached hash combine the tag with the payload. Writing goes through VariantsTraverser, which
 * reports the variant name and hands off to the payload's traverser. Reading goes through Constr:
 * choose a variant by name with typedVariantConstr or untypedVariantConstr, complete any nested
 * payload builder, call done, then call dispose to get the value.
 */
namespace genrap.fileformatold.types.ufn {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DatabaseServerOption : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DatabaseServerOption));
        public const string TYPE_NAME = "DatabaseServerOption";
        /// <summary>
        /// Mixed into the none variant's hash, and used as the stored hash whenever the computed
        /// one comes out as 0.
        /// </summary>
        private const int TYPE_HASH = -2114969901;
        /// <summary>
        /// Not readonly, because GetHashCode fills it on its first call and 0 means it has not been
        /// computed yet.
        /// </summary>
        private int hash;
        /// <summary>
        /// A shared instance is used for none, so createNone never allocates.
        /// </summary>
        private static readonly DatabaseServerOption CONST_NONE = new DatabaseServerOption(0);
        /// <summary>
        /// Tag: 0 none, 1 server, 2 xml, 3 oracle. Every is* test and every switch in this file
        /// depends on these exact numbers.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Held as object and cast back by the as* accessor that matches the tag. It is null only
        /// for the none variant.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Because every none is the same object, comparing two nones ends at eq's reference check.
        /// </summary>
        public static DatabaseServerOption createNone(){
            return CONST_NONE;
        }
        /// <summary>
        /// A null payload is rejected by the two-argument constructor, so no server variant with a
        /// null payload can be built.
        /// </summary>
        public static DatabaseServerOption createServer(DatabaseServer value){
            return new DatabaseServerOption(1, value);
        }
        public static DatabaseServerOption createXml(XMLFile value){
            return new DatabaseServerOption(2, value);
        }
        public static DatabaseServerOption createOracle(OracleDatabaseServer value){
            return new DatabaseServerOption(3, value);
        }
        /// <summary>
        /// Builds the payload through that type's own create and then wraps it, so any argument
        /// checks in that create run before the variant is formed.
        /// </summary>
        public static DatabaseServerOption mkServer(string address, string database, string user, string passwordOrNull){
            return DatabaseServerOption.createServer(DatabaseServer.create(address, database, user, passwordOrNull));
        }
        public static DatabaseServerOption mkXml(string uri, string xsd){
            return DatabaseServerOption.createXml(XMLFile.create(uri, xsd));
        }
        public static DatabaseServerOption mkOracle(OracleDatabaseServerDescriptor descriptor, string user, string passwordOrNull){
            return DatabaseServerOption.createOracle(OracleDatabaseServer.create(descriptor, user, passwordOrNull));
        }
        /// <summary>
        /// Used only for the none variant, which carries no value.
        /// </summary>
        private DatabaseServerOption(int variant){
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Every variant other than none must carry a value. A null value throws here.
        /// </summary>
        private DatabaseServerOption(int variant, object value){
            this.hash = 0;
            // The check runs before any field is set. When it throws, the constructor never
            // completes and no instance is returned.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public virtual bool isNone(){
            return this.variant == 0;
        }
        public virtual bool isServer(){
            return this.variant == 1;
        }
        /// <summary>
        /// Each as* accessor throws if the variant doesn't match, so callers should test with the
        /// matching is* method first.
        /// </summary>
        public virtual DatabaseServer asServer(){
            schema.runtime.err.SchemaException.ensure(this.isServer());
            // The tag check above guarantees this cast matches the type that createServer stored.
            return (DatabaseServer)this.value;
        }
        public virtual bool isXml(){
            return this.variant == 2;
        }
        public virtual XMLFile asXml(){
            schema.runtime.err.SchemaException.ensure(this.isXml());
            return (XMLFile)this.value;
        }
        public virtual bool isOracle(){
            return this.variant == 3;
        }
        public virtual OracleDatabaseServer asOracle(){
            schema.runtime.err.SchemaException.ensure(this.isOracle());
            return (OracleDatabaseServer)this.value;
        }
        /// <summary>
        /// Checks that the tag is one of the four known variants, and throws for any other tag.
        /// </summary>
        public virtual void match(){
            if (this.isNone()) {
                return ;
            }
            if (this.isServer()) {
            } else if (this.isXml()) {
            } else if (this.isOracle()) {
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Like match, but also calls the accessor for the tag, so the tag check and the payload
        /// cast both run. The returned payload is discarded.
        /// </summary>
        public virtual void matchUnpack(){
            if (this.isNone()) {
                return ;
            }
            if (this.isServer()) {
                this.asServer();
            } else if (this.isXml()) {
                this.asXml();
            } else if (this.isOracle()) {
                this.asOracle();
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Wraps the payload's own text in the variant name. For example, a server payload that
        /// prints as P gives server(P).
        /// </summary>
        public override string ToString(){
            if (this.isNone()) {
                return "none";
            }
            if (this.isServer()) {
                return new java.lang.StringBuffer().append("server(").append(this.asServer()).append(")").ToString();
            }
            if (this.isXml()) {
                return new java.lang.StringBuffer().append("xml(").append(this.asXml()).append(")").ToString();
            }
            if (this.isOracle()) {
                return new java.lang.StringBuffer().append("oracle(").append(this.asOracle()).append(")").ToString();
            }
            // Reached only for a tag outside 0 to 3, which none of the factories here produce.
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(DatabaseServerOption obj){
            if ((obj == null)) {
                return false;
            }
            // This shortcut also covers two nones, since createNone always returns the same
            // instance.
            if ((((object)this) == ((object)obj))) {
                return true;
            }
            // Equality needs the same tag and equal payloads, and the payload comparison goes
            // through the payload type's own Equals.
            return (this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value))));
        }
        public override bool Equals(object obj){
            // The is test fails for null and for any other type, so those give false without
            // calling eq.
            return (obj is DatabaseServerOption) && this.eq((DatabaseServerOption)obj);
        }
        public override int GetHashCode(){
            if ((this.hash == 0)) {
                int v = this.variant;
                // The tag gives a distinct starting seed, for example variant 1 gives
                // 1*(1-79)+1601 = 1523 and variant 0 gives 1601.
                int rez = (v * (v - 79) + 1601);
                if ((this.value != null)) {
                    object val = this.value;
                    // The payload hash is XORed into the tag seed, so equal payloads under
                    // different tags still differ by the seed. For example, the seed is 1523 for
                    // server and 2*(2-79)+1601 = 1447 for xml.
                    rez = (rez ^ ((!(val is string)) ? (com.ms.vjsharp.lang.ObjectImpl.hashCode(val)) : (com.ms.vjsharp.lang.StringImpl.hashCode((string)val))));
                }
                else {
                    // None has no payload, so it mixes in TYPE_HASH instead.
                    rez = (rez ^ TYPE_HASH);
                }
                // As in DatabaseServer, 0 is replaced so that the "not computed" sentinel is never
                // cached.
                this.hash = (((rez != 0)) ? (rez) : (TYPE_HASH));
            }
            return this.hash;
        }
        /// <summary>
        /// Returns a new wrapper on each call. The wrapper only reads this instance, whose fields
        /// never change after construction.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser(){
            return new schema.runtime.accessors.traversers.SchemaTraverser(new DatabaseServerOption.VariantsTraverser(this));
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static DatabaseServerOption.Constr constructor(){
            return new DatabaseServerOption.Constr();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone(){
            // base.MemberwiseClone returns a shallow copy, so the copy shares the same payload
            // object and any hash already cached.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            private DatabaseServer.Constr serverConstr;
            private XMLFile.Constr xmlConstr;
            private OracleDatabaseServer.Constr oracleConstr;
            /// <summary>
            /// -1 means no variant has been chosen yet. Otherwise it holds the same 0 to 3 tag as
            /// the built value.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Set only by done. Its being non-null marks the builder as finished, which done and
            /// dispose both check.
            /// </summary>
            private DatabaseServerOption resultOrNull;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.serverConstr = null;
                this.xmlConstr = null;
                this.oracleConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }
            /// <summary>
            /// Each call wraps this same builder, so every view it returns shares chosen, the
            /// nested builders and resultOrNull.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped(){
                return new schema.runtime.accessors.constructors.UntypedConstr(new DatabaseServerOption.Constr.VariantsConstr(this));
            }
            /// <summary>
            /// Only valid after done() has produced a result.
            /// </summary>
            public virtual DatabaseServerOption dispose(){
                schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone(){
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString(){
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class VariantsConstr : schema.runtime.accessors.constructors.VariantConstr {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
                private DatabaseServerOption.Constr owner;
                /// <summary>
                /// Picks a variant that carries a value. The names "server", "xml" and "oracle"
                /// must match getVariantName in the traverser, or a written file won't read back.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName){
                    // Both choosing methods check that chosen is still -1, so a second choice
                    // fails whichever of the two methods is called.
                    schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "server")) {
                        // chosen is set before the nested builder is made, so done later knows
                        // which nested builder to dispose.
                        this.owner.chosen = 1;
                        this.owner.serverConstr = DatabaseServer.constructor();
                        return this.owner.serverConstr.asUntyped();
                    }
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "xml")) {
                        this.owner.chosen = 2;
                        this.owner.xmlConstr = XMLFile.constructor();
                        return this.owner.xmlConstr.asUntyped();
                    }
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "oracle")) {
                        this.owner.chosen = 3;
                        this.owner.oracleConstr = OracleDatabaseServer.constructor();
                        return this.owner.oracleConstr.asUntyped();
                    }
                    // Any other name fails here, including "none", which must come through
                    // untypedVariantConstr instead.
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Only "none" carries no value. Choosing a second variant, or an unknown name,
                /// throws.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName){
                    schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
                    // The three payload names fail here and must go through typedVariantConstr.
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "none")) {
                        this.owner.chosen = 0;
                        return ;
                    }
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Runs once only. It disposes the nested constructor of the chosen variant, so
                /// that constructor must already be complete, and throws if no variant was chosen.
                /// </summary>
                public virtual void done(){
                    schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);
                    // A builder where nothing was chosen still has chosen at -1 and lands in the
                    // default branch.
                    switch (this.owner.chosen) {
                        case 0:
                            this.owner.resultOrNull = DatabaseServerOption.createNone();
                            return ;
                        case 1:
                            // The nested dispose applies that builder's own completion check. Its
                            // result then goes through createServer, whose constructor rejects a
                            // null payload.
                            this.owner.resultOrNull = DatabaseServerOption.createServer(this.owner.serverConstr.dispose());
                            return ;
                        case 2:
                            this.owner.resultOrNull = DatabaseServerOption.createXml(this.owner.xmlConstr.dispose());
                            return ;
                        case 3:
                            this.owner.resultOrNull = DatabaseServerOption.createOracle(this.owner.oracleConstr.dispose());
                            return ;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                public VariantsConstr(DatabaseServerOption.Constr owner){
                    this.owner = owner;
                    if ((owner == null)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    }
                }
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone(){
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString(){
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class VariantsTraverser : schema.runtime.accessors.traversers.VariantTraverser {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
            private DatabaseServerOption owner;
            /// <summary>
            /// Returns null for none, which has no payload to write. Otherwise it hands off to the
            /// payload's own traverser.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue(){
                if (this.owner.isNone()) {
                    return null;
                }
                if (this.owner.isServer()) {
                    return this.owner.asServer().traverser();
                }
                if (this.owner.isXml()) {
                    return this.owner.asXml().traverser();
                }
                if (this.owner.isOracle()) {
                    return this.owner.asOracle().traverser();
                }
                throw schema.runtime.err.SchemaException.err();
            }
            /// <summary>
            /// Exactly the name "none" pairs with a null from tryGetValue, so a reader handles it
            /// through untypedVariantConstr. Each other name pairs with a payload traverser and
            /// with typedVariantConstr.
            /// </summary>
            public virtual string getVariantName(){
                if (this.owner.isNone()) {
                    return "none";
                }
                if (this.owner.isServer()) {
                    return "server";
                }
                if (this.owner.isXml()) {
                    return "xml";
                }
                if (this.owner.isOracle()) {
                    return "oracle";
                }
                // Reached only for a tag outside 0 to 3, matching the throw in ToString.
                throw schema.runtime.err.SchemaException.err();
            }
            public VariantsTraverser(DatabaseServerOption owner){
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone(){
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString(){
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
