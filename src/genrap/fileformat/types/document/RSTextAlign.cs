/*
 * Represents a text alignment as one of five fixed variants, each held in one shared instance with
 * an index from 0 to 4. Reading goes through traverser, which reports a variant name and no
 * payload. Building goes through constructor, then asUntyped, then untypedVariantConstr with a
 * name, then done, then dispose. Each step taken out of that order throws a SchemaException, and a
 * Constr cannot be reused once a name or result is set. ToString and getVariantName give the same
 * names that untypedVariantConstr accepts.
 */
namespace genrap.fileformat.types.document {
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.err;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using System.ComponentModel;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTextAlign : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSTextAlign));

        public const string TYPE_NAME = "RSTextAlign";

        /// <summary>
        /// This is mixed into every hash by XOR in GetHashCode; RSTextAlign has no cached hash
        /// field.
        /// </summary>
        private const int TYPE_HASH = 486581399;

        /// <summary>
        /// One shared instance per variant, so the create methods never allocate. Equality still
        /// compares variant, not reference.
        /// </summary>
        private static readonly RSTextAlign CONST_LEFT = new RSTextAlign(0);

        private static readonly RSTextAlign CONST_CENTER = new RSTextAlign(1);

        private static readonly RSTextAlign CONST_RIGHT = new RSTextAlign(2);

        private static readonly RSTextAlign CONST_JUSTIFY = new RSTextAlign(3);

        private static readonly RSTextAlign CONST_UNKNOWNVARIANT = new RSTextAlign(4);

        /// <summary>
        /// The index order is 0 left, 1 center, 2 right, 3 justify and 4 unknownVariant, and each
        /// is* method, ToString and done follow it.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// The constructor is private and is called here only with 0 to 4, so variant stays in that
        /// range. A clone made by MemberwiseClone is a separate reference with the same variant,
        /// and eq still treats it as equal.
        /// </summary>
        private RSTextAlign(int variant) {
            this.variant = variant;
        }

        /// <summary>
        /// This returns the shared instance, so repeated calls give the same reference and allocate
        /// nothing.
        /// </summary>
        public static RSTextAlign createLeft() {
            return RSTextAlign.CONST_LEFT;
        }

        public static RSTextAlign createCenter() {
            return RSTextAlign.CONST_CENTER;
        }

        public static RSTextAlign createRight() {
            return RSTextAlign.CONST_RIGHT;
        }

        public static RSTextAlign createJustify() {
            return RSTextAlign.CONST_JUSTIFY;
        }

        /// <summary>
        /// unknownVariant is a fifth variant with its own name. match, ToString and traversal
        /// handle it like the other four.
        /// </summary>
        public static RSTextAlign createUnknownVariant() {
            return RSTextAlign.CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// The method returns nothing and has no other effect. It runs the five tests in order,
        /// stops at the first that holds, and otherwise throws through errM with this instance.
        /// </summary>
        public virtual void match() {
            // Passes for every known variant and fails only for a variant value outside 0 to 4.
            if (this.isLeft() || this.isCenter() || this.isRight() || this.isJustify() || this.isUnknownVariant()) {
                return;
            }
            throw ocean.common.Err.errM(((object)this));
        }

        /// <summary>
        /// Each is* method compares variant with one fixed index. So for an instance built here,
        /// exactly one of the five returns true.
        /// </summary>
        public virtual bool isLeft() {
            int a;
            if ((this.variant == 0))
                a = 1;
            else
                a = 0;
            return (a != 0);
        }

        public virtual bool isCenter() {
            return ((this.variant == 1) ? 1 : 0) != 0;
        }

        public virtual bool isRight() {
            return ((this.variant == 2) ? 1 : 0) != 0;
        }

        public virtual bool isJustify() {
            return ((this.variant == 3) ? 1 : 0) != 0;
        }

        public virtual bool isUnknownVariant() {
            return ((this.variant == 4) ? 1 : 0) != 0;
        }

        /// <summary>
        /// The names match getVariantName. An index outside 0 to 4 throws a SchemaException instead
        /// of returning text.
        /// </summary>
        public override string ToString() {
            if (this.isLeft()) {
                return "left";
            }
            if (this.isCenter()) {
                return "center";
            }
            if (this.isRight()) {
                return "right";
            }
            if (this.isJustify()) {
                return "justify";
            }
            if (this.isUnknownVariant()) {
                return "unknownVariant";
            }
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// A null argument gives false rather than throwing. Otherwise only the indices are
        /// compared, so createLeft() and a clone of it are equal.
        /// </summary>
        public virtual bool eq(RSTextAlign obj) {
            if ((obj == null)) {
                return false;
            }
            return ((((this.variant == obj.variant) ? 1 : 0) != 0));
        }

        /// <summary>
        /// Null and objects of other types fail the type test, so the result is false before eq
        /// runs.
        /// </summary>
        public override bool Equals(object obj) {
            int a;
            if (((obj is RSTextAlign) 
                        && this.eq(((RSTextAlign)(obj))))) {
                a = 1;
            }
            else {
                a = 0;
            }
            return (a != 0);
        }

        /// <summary>
        /// The hash is computed on each call from variant alone, so equal instances hash equally.
        /// For example, variant 2 gives 2 times -77, which is -154, plus 1601, which is 1447,
        /// before the XOR. Variants 3 and 4 give 1373 and 1301.
        /// </summary>
        public override int GetHashCode() {
            // Variants 0 to 4 give distinct products before the XOR. For example, 0 gives 1601 and
            // 1 gives 1523.
            return (((this.variant * (this.variant - 79)) + 1601) ^ TYPE_HASH);
        }

        /// <summary>
        /// The traverser holds this instance and reads its variant when asked. Since variant is
        /// readonly, a traverser made earlier gives the same name later.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return (new SchemaTraverser(((VariantTraverser)(new RSTextAlign.VariantsTraverser(this)))));
        }

        /// <summary>
        /// Each call returns a fresh Constr, because a Constr carries one-shot state in chosen and
        /// resultOrNull.
        /// </summary>
        [JavaFlags(25)]
        public static RSTextAlign.Constr constructor() {
            return (new RSTextAlign.Constr());
        }

        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// chosen stays at -1 until a name is accepted, then holds 0 to 4 in the same order as
            /// variant.
            /// </summary>
            private int chosen;

            /// <summary>
            /// resultOrNull stays null until done succeeds. A non-null value both marks completion
            /// and holds the shared constant.
            /// </summary>
            private RSTextAlign resultOrNull;

            [JavaFlags(2)]
            public Constr() {
                this.chosen = -1;
                this.resultOrNull = null;
            }

            /// <summary>
            /// Each call wraps the same Constr in a new VariantsConstr, so all wrappers share
            /// chosen and resultOrNull. A second wrapper cannot choose a second name.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr((VariantConstr)new RSTextAlign.Constr.VariantsConstr(this));
            }

            /// <summary>
            /// After done, repeated calls return the same shared instance, because nothing here
            /// clears resultOrNull.
            /// </summary>
            public virtual RSTextAlign dispose() {
                int a;
                // Throws until done() has produced a result.
                if ((resultOrNull == null)) {
                    a = 0;
                }
                else {
                    a = 1;
                }
                schema.runtime.err.SchemaException.ensure((a != 0));
                return this.resultOrNull;
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), JavaFlags(32), InnerAttribute]
            public class VariantsConstr : VariantConstr {
                [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
                private RSTextAlign.Constr owner;

                /// <summary>
                /// No variant carries a payload, so a typed variant is rejected.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName) {
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// The check on chosen runs before any name is compared, so a second call throws
                /// even with a valid name. An unrecognised name throws before chosen is written,
                /// which leaves chosen at -1.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    int b;
                    // A variant may be chosen only once per constructor. Any name outside the five
                    // known ones throws.
                    if ((this.owner.chosen == -1)) {
                        b = 1;
                    }
                    else {
                        b = 0;
                    }
                    schema.runtime.err.SchemaException.ensure((b != 0));
                    if (StringImpl.equals(variantName, "left")) {
                        this.owner.chosen = 0;
                    }
                    else {
                        if (StringImpl.equals(variantName, "center")) {
                            this.owner.chosen = 1;
                        }
                        else {
                            if (StringImpl.equals(variantName, "right")) {
                                this.owner.chosen = 2;
                            }
                            else {
                                if (StringImpl.equals(variantName, "justify")) {
                                    this.owner.chosen = 3;
                                }
                                else {
                                    if (!StringImpl.equals(variantName, "unknownVariant")) {
                                        throw schema.runtime.err.SchemaException.err();
                                    }
                                    this.owner.chosen = 4;
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// If done throws because chosen is still -1, resultOrNull stays null. A later name
                /// followed by done can then still succeed, and dispose throws until it does.
                /// </summary>
                public virtual void done() {
                    int b;
                    // done() may run only once. It turns the chosen index into the shared
                    // constant, and it throws if no name was chosen, because chosen is still -1.
                    if ((this.owner.resultOrNull != null)) {
                        b = 0;
                    }
                    else {
                        b = 1;
                    }
                    schema.runtime.err.SchemaException.ensure((b != 0));
                    // The cases map each index to the create method of the same variant. For
                    // example, chosen 3 stores the justify constant.
                    switch (this.owner.chosen) {
                        case 0: {
                            this.owner.resultOrNull = RSTextAlign.createLeft();
                            return;
                        }
                        case 1: {
                            this.owner.resultOrNull = RSTextAlign.createCenter();
                            return;
                        }
                        case 2: {
                            this.owner.resultOrNull = RSTextAlign.createRight();
                            return;
                        }
                        case 3: {
                            this.owner.resultOrNull = RSTextAlign.createJustify();
                            return;
                        }
                        case 4: {
                            this.owner.resultOrNull = RSTextAlign.createUnknownVariant();
                            return;
                        }
                    }
                    throw schema.runtime.err.SchemaException.err();
                }

                public VariantsConstr(RSTextAlign.Constr a) {
                    this.owner = a;
                    if (a == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                    }
                }

                [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), InnerAttribute, JavaFlags(32)]
        public class VariantsTraverser : VariantTraverser {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private RSTextAlign owner;

            /// <summary>
            /// Variants carry no value, so there is nothing to traverse beneath the name.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                return null;
            }

            /// <summary>
            /// These names must match the ones accepted by untypedVariantConstr, so that writing
            /// and reading round-trip.
            /// </summary>
            public virtual string getVariantName() {
                // The tests run in index order, and the first one that holds decides the name.
                if (this.owner.isLeft()) {
                    return "left";
                }
                if (this.owner.isCenter()) {
                    return "center";
                }
                if (this.owner.isRight()) {
                    return "right";
                }
                if (this.owner.isJustify()) {
                    return "justify";
                }
                if (this.owner.isUnknownVariant()) {
                    return "unknownVariant";
                }
                throw schema.runtime.err.SchemaException.err();
            }

            public VariantsTraverser(RSTextAlign a) {
                this.owner = a;
                if (a == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
