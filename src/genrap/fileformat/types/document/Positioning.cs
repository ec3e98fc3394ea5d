/*
 * Represents a four-way choice (stretched, centered, tiled, unknownVariant) as an immutable value.
 * Its only state is an integer tag from 0 to 3. The private constructor is called only for four
 * shared static instances, so the create methods hand out the same objects and every instance
 * holds one of those tags. Constr builds a value through the schema runtime: its untyped wrapper
 * records a variant name, done turns that name into the matching shared instance, and dispose
 * returns it. VariantTraverserImpl works the other way, reporting an existing value's variant name
 * to the runtime's traversal.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.document;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Positioning : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Positioning));
        public const string TYPE_NAME = ".aType6";
        const int TYPE_HASH = 733815305;
        /// <summary>
        /// These four shared instances carry tags 0 to 3. The tags must stay in step with the
        /// is-methods, ToString, getVariantName and the switch in done.
        /// </summary>
        static readonly Positioning CONST_STRETCHED = new Positioning(0);
        static readonly Positioning CONST_CENTERED = new Positioning(1);
        static readonly Positioning CONST_TILED = new Positioning(2);
        static readonly Positioning CONST_UNKNOWNVARIANT = new Positioning(3);
        /// <summary>
        /// Every query, equality test and hash reads this tag, and nothing changes it after
        /// construction.
        /// </summary>
        readonly int variant;
        Positioning(int variant) {
            this.variant = variant;
        }
        /// <summary>
        /// Each create method returns a shared instance rather than a new object, so two calls
        /// yield the same reference.
        /// </summary>
        public static Positioning createStretched() {
            return Positioning.CONST_STRETCHED;
        }
        public static Positioning createCentered() {
            return Positioning.CONST_CENTERED;
        }
        public static Positioning createTiled() {
            return Positioning.CONST_TILED;
        }
        public static Positioning createUnknownVariant() {
            return Positioning.CONST_UNKNOWNVARIANT;
        }
        /// <summary>
        /// Returns normally for each of the four tags and throws through Err.errM only when the tag
        /// matches none of them. The stretched branch is empty because reaching it already counts
        /// as a match.
        /// </summary>
        public virtual void match() {
            if (this.isStretched()) {
            }
            else {
                if (this.isCentered()) {
                    return;
                }
                if (this.isTiled()) {
                    return;
                }
                if (this.isUnknownVariant()) {
                    return;
                }
                throw ocean.common.Err.errM(this);
            }
        }
        public virtual bool isStretched() {
            return this.variant == 0;
        }
        public virtual bool isCentered() {
            return this.variant == 1;
        }
        public virtual bool isTiled() {
            return this.variant == 2;
        }
        public virtual bool isUnknownVariant() {
            return this.variant == 3;
        }
        /// <summary>
        /// Uses the same names that untypedVariantConstr accepts and getVariantName reports, so a
        /// value written out by name reads back as the same instance. A tag outside 0 to 3 throws.
        /// </summary>
        public override string  ToString() {
            if (this.isStretched()) {
                return "stretched";
            }
            if (this.isCentered()) {
                return "centered";
            }
            if (this.isTiled()) {
                return "tiled";
            }
            if (this.isUnknownVariant()) {
                return "unknownVariant";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Compares tags rather than references. Since every instance is one of the shared
        /// constants, this agrees with reference identity; a null argument gives false.
        /// </summary>
        public virtual bool eq(genrap.fileformat.types.document.Positioning obj) {
            if (obj == null) {
                return false;
            }
            return this.variant == obj.variant;
        }
        public override bool Equals(object obj) {
            return obj is genrap.fileformat.types.document.Positioning && this.eq((genrap.fileformat.types.document.Positioning)obj);
        }
        /// <summary>
        /// Addition binds tighter than exclusive-or, so the tag v is mixed as v*(v-79)+1601 and
        /// then xored with TYPE_HASH. For tiled, 2*(2-79)+1601 is 1447. Equal tags give equal
        /// hashes, as Equals requires.
        /// </summary>
        public override int GetHashCode() {
            return this.variant * (this.variant - 79) + 1601 ^ Positioning.TYPE_HASH;
        }
        /// <summary>
        /// Wraps this value so the runtime can read its variant name without knowing the type.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new Positioning.VariantTraverserImpl(this));
        }
        [JavaFlags(25)]
        public static genrap.fileformat.types.document.Positioning.Constr constructor() {
            return new Positioning.Constr();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(41)]
        new public class Constr {
            /// <summary>
            /// chosen is -1 until a variant name is recorded, and resultOrNull stays null until
            /// done runs. These two sentinels enforce the order: name, then done, then dispose.
            /// </summary>
            int chosen;
            genrap.fileformat.types.document.Positioning resultOrNull;
            [JavaFlags(2)]
            public Constr() {
                this.chosen = -1;
                this.resultOrNull = null;
            }
            /// <summary>
            /// Gives the schema runtime a name-based view of this builder; the wrapper writes
            /// chosen and resultOrNull directly.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new Positioning.Constr.VariantConstrImpl(this));
            }
            /// <summary>
            /// Fails unless done has already produced a result. It may be called more than once and
            /// returns the same shared instance each time.
            /// </summary>
            public virtual genrap.fileformat.types.document.Positioning dispose() {
                schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            new public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string  ToString() {
                return ObjectImpl.jloToString(this);
            }
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [JavaFlags(32)]
            [InnerAttribute]
            public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr {
                [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
                readonly genrap.fileformat.types.document.Positioning.Constr cpg;
                /// <summary>
                /// No variant carries a payload, so the typed form always throws and callers must
                /// use untypedVariantConstr.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// The ensure allows only one name per builder, and an unrecognised name throws
                /// with chosen left at -1. Example: "tiled" sets chosen to 2.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    schema.runtime.err.SchemaException.ensure(this.cpg.chosen == (-1));
                    if (StringImpl.equals(variantName, "stretched")) {
                        this.cpg.chosen = 0;
                    }
                    else if (StringImpl.equals(variantName, "centered")) {
                        this.cpg.chosen = 1;
                    }
                    else if (StringImpl.equals(variantName, "tiled")) {
                        this.cpg.chosen = 2;
                    }
                    else if (StringImpl.equals(variantName, "unknownVariant")) {
                        this.cpg.chosen = 3;
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// The first ensure rejects a second call. A chosen still at -1, meaning no name
                /// was given, falls to the default branch and throws. With chosen 2, resultOrNull
                /// becomes the shared tiled instance.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure(this.cpg.resultOrNull == null);
                    switch (this.cpg.chosen) {
                        case 0: {
                            this.cpg.resultOrNull = genrap.fileformat.types.document.Positioning.createStretched();
                            break;
                        }
                        case 1: {
                            this.cpg.resultOrNull = genrap.fileformat.types.document.Positioning.createCentered();
                            break;
                        }
                        case 2: {
                            this.cpg.resultOrNull = genrap.fileformat.types.document.Positioning.createTiled();
                            break;
                        }
                        case 3: {
                            this.cpg.resultOrNull = genrap.fileformat.types.document.Positioning.createUnknownVariant();
                            break;
                        }
                        default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                public VariantConstrImpl(Positioning.Constr a) {
                    this.cpg = a;
                    if (a == null) {
                        ObjectImpl.getClass(a);
                    }
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
                public new virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override string  ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser {
            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            readonly genrap.fileformat.types.document.Positioning cph;
            /// <summary>
            /// Returns null because no variant holds a nested value to traverse.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                return null;
            }
            /// <summary>
            /// Must use the same spellings as untypedVariantConstr so that a traversed value can be
            /// rebuilt by name.
            /// </summary>
            public virtual string  getVariantName() {
                if (this.cph.isStretched()) {
                    return "stretched";
                }
                if (this.cph.isCentered()) {
                    return "centered";
                }
                if (this.cph.isTiled()) {
                    return "tiled";
                }
                if (this.cph.isUnknownVariant()) {
                    return "unknownVariant";
                }
                throw schema.runtime.err.SchemaException.err();
            }
            public VariantTraverserImpl(Positioning a) {
                this.cph = a;
                if (a == null) {
                    ObjectImpl.getClass(a);
                }
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            new public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string  ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
