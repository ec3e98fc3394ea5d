/*
 * Represents a parameter type as a tagged variant with five cases (decimal, boolean, text,
 * datetime and entity), where only entity carries a string. The factory methods return shared
 * instances for the four payload-free cases and a new object for entity. The is-methods test the
 * integer tag, and asEntity reads the payload. Equality and hashing use both tag and payload, and
 * the hash is cached after its first computation. The nested Traverser gives the schema runtime
 * the variant name and, for entity, a simple string value, while Constr builds an instance in a
 * fixed order: pick a variant by name, fill the entity sub-constructor if there is one, call done,
 * then dispose.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
//'RepParamType' input type file
namespace ZennoRio.ds {
    public class RepParamType : SchemaTraverser, ImmObject {
        public static readonly Schema SCHEMA;
        public const String TYPE_NAME = "RepParamType";
        const int TYPE_HASH = 19671402;
        /// <summary>
        /// GetHashCode fills this lazily; every other field is readonly, so the cached value never
        /// goes stale.
        /// </summary>
        int hash = 0;
        /// <summary>
        /// The four payload-free variants are shared singletons, so createDecimal and the like
        /// never allocate.
        /// </summary>
        static readonly RepParamType
            CONST_DECIMAL = new RepParamType(0),
            CONST_BOOLEAN = new RepParamType(1),
            CONST_TEXT = new RepParamType(2),
            CONST_DATETIME = new RepParamType(3);
        /// <summary>
        /// Variant codes: 0 decimal, 1 boolean, 2 text, 3 datetime, 4 entity. Only entity carries a
        /// value.
        /// </summary>
        readonly int variant;
        /// <summary>
        /// Holds the entity string, typed as Object; it is null for the four singletons, and eq and
        /// GetHashCode treat that null as its own case.
        /// </summary>
        readonly Object value;
        /// <summary>
        /// Used only by the four static singletons; every other instance comes from the
        /// payload-carrying constructor through createEntity.
        /// </summary>
        RepParamType(int variant) {
            this.variant = variant;
            this.value = null;
        }
        RepParamType(int variant, Object value) {
            // Any variant with a payload must have a non-null one; createEntity(null) therefore
            // fails here.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static RepParamType createDecimal() {
            return CONST_DECIMAL;
        }
        public static RepParamType createBoolean() {
            return CONST_BOOLEAN;
        }
        public static RepParamType createText() {
            return CONST_TEXT;
        }
        public static RepParamType createDatetime() {
            return CONST_DATETIME;
        }
        /// <summary>
        /// Each call allocates a new object, so two entities with the same text are distinct
        /// objects that are still equal: createEntity("a").Equals(createEntity("a")) is true
        /// through eq.
        /// </summary>
        public static RepParamType createEntity(String value) {
            return new RepParamType(4, value);
        }
        public virtual bool isDecimal() { return variant == 0; }
        public virtual bool isBoolean() { return variant == 1; }
        public virtual bool isText() { return variant == 2; }
        public virtual bool isDatetime() { return variant == 3; }
        public virtual bool isEntity() { return variant == 4; }
        /// <summary>
        /// Fails through ensure for every other variant, so callers test isEntity first; the cast
        /// holds because createEntity is the only source of a payload and it takes a String.
        /// </summary>
        public virtual String asEntity() {
            SchemaException.ensure(isEntity());
            return (String)value;
        }
        /// <summary>
        /// Throws only if variant is outside 0..4, which the shown constructors cannot produce.
        /// </summary>
        public virtual void match() {
            if (isDecimal()) return;
            if (isBoolean()) return;
            if (isText()) return;
            if (isDatetime()) return;
            if (isEntity()) return;
            throw Err.errM(this);
        }
        public virtual void matchUnpack() {
            if (isDecimal()) return;
            if (isBoolean()) return;
            if (isText()) return;
            if (isDatetime()) return;
            // Unpacking the entity re-runs the isEntity check in asEntity.
            if (isEntity()) { asEntity(); return; }
            throw Err.errM(this);
        }
        /// <summary>
        /// The entity case prints its payload, so createEntity("Order") gives entity(Order); the
        /// other four print their bare variant names.
        /// </summary>
        public override String ToString() {
            if (isDecimal()) return "decimal";
            if (isBoolean()) return "boolean";
            if (isText()) return "text";
            if (isDatetime()) return "datetime";
            if (isEntity()) return "entity(" + asEntity() + ")";
            throw SchemaException.err();
        }
        /// <summary>
        /// The reference check settles the singletons at once. Otherwise the tags must match and
        /// the payloads must be both null or equal by Equals, so two entities with equal strings
        /// are eq.
        /// </summary>
        public virtual bool eq(RepParamType obj) {
            if (obj == null) return false;
            if (this == (Object)obj) return true;
            return
                this.variant == obj.variant &&
                (this.value == null ? obj.value == null :
                    (obj.value != null && this.value.Equals(obj.value)));
        }
        public override bool Equals(Object obj) {
            return (obj is RepParamType) && eq((RepParamType)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // Per-variant seed: variant 0 gives 1601, 1 gives 1523, 4 gives 1301; distinct
                // seeds keep the singletons apart.
                int r = variant * (variant - 79) + 1601;
                // The remaining seeds are 1447 for variant 2 (2 * -77 + 1601) and 1373 for variant
                // 3. Entity XORs its seed with the string's hash, while each payload-free variant
                // XORs its seed with TYPE_HASH.
                if (value != null) {
                    Object v = value;
                    r = r ^ (v is String ? StringImpl.hashCode((String)v) :
                        ObjectImpl.hashCode(v));
                } else r ^= TYPE_HASH;
                // Zero means "not computed", so a zero result is stored as TYPE_HASH.
                this.hash = r == 0 ? TYPE_HASH : r;
            }
            // Two threads making the first call at once may both compute the hash, but they store
            // the same value because every input is readonly.
            return hash;
        }
        #region Schema-defined interface:
        public override bool schemaIsVariant() { return true; }
        /// <summary>
        /// Each call builds a new Traverser that holds only a reference back to this instance.
        /// </summary>
        public override VariantTraverser schemaVariantTrav() {
            return new Traverser(this);
        }
        [InnerAttribute()]
        [JavaFlags(32)]
        public class Traverser : VariantTraverser {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            readonly RepParamType outer;
            public virtual SchemaTraverser tryGetValue() {
                // Only entity has a payload to traverse; the others report just their name.
                if (outer.isDecimal()) return null;
                if (outer.isBoolean()) return null;
                if (outer.isText()) return null;
                if (outer.isDatetime()) return null;
                // The EntityTraverser reads the payload only when asked, going back through
                // outer.outer.asEntity.
                if (outer.isEntity()) return new EntityTraverser(this);
                throw SchemaException.err();
            }
            /// <summary>
            /// These names are the same strings that Constr accepts, so a value read through this
            /// traverser can be rebuilt by passing its name back to Constr.
            /// </summary>
            public virtual String getVariantName() {
                if (outer.isDecimal()) return "decimal";
                if (outer.isBoolean()) return "boolean";
                if (outer.isText()) return "text";
                if (outer.isDatetime()) return "datetime";
                if (outer.isEntity()) return "entity";
                throw SchemaException.err();
            }
            public Traverser(RepParamType outer) {
                this.outer = outer;
                if (outer == null) ObjectImpl.getClass(outer);
            }
            [InnerAttribute()]
            [JavaFlags(32)]
            public class EntityTraverser : SchemaTraverser {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                readonly Traverser outer;
                /// <summary>
                /// tryGetValue creates this traverser only for entities, so on that path asEntity
                /// passes its check.
                /// </summary>
                public override SimpleVal schemaSimpleTrav() {
                    return SimpleVal.createString(outer.outer.asEntity());
                }
                public override bool schemaIsSimple() { return true; }
                public EntityTraverser(Traverser outer) {
                    this.outer = outer;
                    if (outer == null) ObjectImpl.getClass(outer);
                }
            }
        }
        [JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        [JavaFlags(41)]
        public class Constr {
            [JavaFlags(2)]
            public Constr() {}
            /// <summary>
            /// Filled by typedVariantConstr when entity is picked; done later disposes it to get
            /// the entity string. It stays null for every other variant.
            /// </summary>
            SimpleConstr entityConstr = null;
            /// <summary>
            /// -1 means no variant chosen yet; both choosing calls insist on -1, so a variant can
            /// be chosen only once.
            /// </summary>
            int chosen = -1;
            /// <summary>
            /// Stays null until done succeeds; both dispose and a second done check it.
            /// </summary>
            RepParamType resultOrNull = null;
            [InnerAttribute()]
            [JavaFlags(32)]
            public class UntypedVariantConstr : VariantConstr {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                readonly Constr outer;
                /// <summary>
                /// Only entity takes a payload, so it is the only name accepted here; payload-free
                /// names go through untypedVariantConstr.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName) {
                    // Fails if a variant was already picked on this Constr, whichever of the two
                    // picking methods was used.
                    SchemaException.ensure(outer.chosen == -1);
                    // Every other name, including the four payload-free ones, falls through and
                    // fails, leaving chosen at -1.
                    if (StringImpl.equals(variantName, "entity")) {
                        outer.chosen = 4;
                        return new UntypedConstr(outer.entityConstr = SimpleConstr.create());
                    }
                    throw SchemaException.err();
                }
                public virtual void untypedVariantConstr(String variantName) {
                    SchemaException.ensure(outer.chosen == -1);
                    // Only the tag is set here; done later maps it to the matching singleton. For
                    // example, untypedVariantConstr("text") sets chosen to 2, and done then stores
                    // CONST_TEXT.
                    if (StringImpl.equals(variantName, "decimal")) {
                        outer.chosen = 0;
                        return;
                    }
                    if (StringImpl.equals(variantName, "boolean")) {
                        outer.chosen = 1;
                        return;
                    }
                    if (StringImpl.equals(variantName, "text")) {
                        outer.chosen = 2;
                        return;
                    }
                    if (StringImpl.equals(variantName, "datetime")) {
                        outer.chosen = 3;
                        return;
                    }
                    // Unknown names and "entity" both fail here, because entity needs a payload
                    // constructor from typedVariantConstr.
                    throw SchemaException.err();
                }
                public virtual void done() {
                    // done may run only once; a second call finds a stored result and fails.
                    SchemaException.ensure(outer.resultOrNull == null);
                    // If no variant was picked, chosen is still -1, which reaches the default
                    // branch and fails.
                    switch (outer.chosen) {
                    case 0:
                        outer.resultOrNull = ZennoRio.ds.RepParamType.createDecimal();
                        break;
                    case 1:
                        outer.resultOrNull = ZennoRio.ds.RepParamType.createBoolean();
                        break;
                    case 2:
                        outer.resultOrNull = ZennoRio.ds.RepParamType.createText();
                        break;
                    case 3:
                        outer.resultOrNull = ZennoRio.ds.RepParamType.createDatetime();
                        break;
                    case 4:
                        // The entity text comes from the SimpleConstr handed out earlier, so that
                        // constructor must be finished before done.
                        outer.resultOrNull = ZennoRio.ds.RepParamType.createEntity(outer.entityConstr.dispose().asString());
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }
                public UntypedVariantConstr(Constr outer) {
                    this.outer = outer;
                    if (outer == null) ObjectImpl.getClass(outer);
                }
            }
            /// <summary>
            /// Each call wraps a new UntypedVariantConstr, but all of them share this Constr's
            /// chosen and resultOrNull, so across them only one pick and one done can succeed.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new UntypedVariantConstr(this));
            }
            /// <summary>
            /// The usual order is asUntyped, pick a variant, fill the returned constructor for
            /// entity, done, then dispose. dispose does not clear the result, so repeated calls
            /// return the same object.
            /// </summary>
            public virtual RepParamType dispose() {
                // Fails unless done has produced a result.
                SchemaException.errN(this.resultOrNull);
                return this.resultOrNull;
            }
            [JavaFlags(4227077)]
            public new virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString() { return ObjectImpl.jloToString(this); }
        }
        #endregion
    }
}
