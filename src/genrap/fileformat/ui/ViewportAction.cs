/*
 * Represents a viewport action as one of five fixed variants: nextPage, prevPage, showPageDialog,
 * showZoomDialog and unknownVariant. Each variant has a single shared instance that holds only an
 * integer variant index. Callers get instances from the create* factories or through a builder:
 * constructor() returns a Constr, asUntyped() wraps it for the schema runtime,
 * untypedVariantConstr names the variant, done() picks the shared instance and dispose() hands it
 * back. Reading goes the other way, where traverser() exposes the variant name and no payload.
 * Equality, hashing, the is* tests and every name lookup depend on the variant index alone.
 */
using System;

namespace genrap.fileformat.ui {
    using com.ms.vjsharp.cor;
    using ocean.common;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.err;


    /*===========================================================================
    ===========================================================================*/
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ViewportAction : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Name under which this type is identified; it matches the constant in TYPE_NAME of the
        /// other schema types.
        /// </summary>
        public const System.String TYPE_NAME = "ViewportAction";

        /// <summary>
        /// Describes this type to the schema runtime. It is built from the class's own Type object
        /// once, when the class is initialized.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ViewportAction));
        /// <summary>
        /// Mixed into every hash so that a ViewportAction and another schema type with the same
        /// variant index are unlikely to collide.
        /// </summary>
        private const int TYPE_HASH = -861955428;
        /// <summary>
        /// Variant index: 0 nextPage, 1 prevPage, 2 showPageDialog, 3 showZoomDialog, 4
        /// unknownVariant. The is* tests, the builder and the traverser all rely on this numbering.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// One shared instance per variant. The create* methods return these rather than new
        /// objects, so callers never get a fresh allocation.
        /// </summary>
        private static readonly ViewportAction CONST_NEXTPAGE = new ViewportAction(0); /* nextPage */
        private static readonly ViewportAction CONST_PREVPAGE = new ViewportAction(1); /* prevPage */
        private static readonly ViewportAction CONST_SHOWPAGEDIALOG = new ViewportAction(2); /* showPageDialog */
        private static readonly ViewportAction CONST_SHOWZOOMDIALOG = new ViewportAction(3); /* showZoomDialog */
        private static readonly ViewportAction CONST_UNKNOWNVARIANT = new ViewportAction(4); /* unknownVariant */

        /*------------------------------------------ ctor. */
        private ViewportAction(int variant) {
            // Only the static fields above call this private constructor, each with an index from
            // 0 to 4, so this file creates no instance outside that range.
            this.variant = variant;
        }

        /*-------------------------------------------- const. */
        public static ViewportAction createNextPage() /* nextPage*/{
            // Every call returns the same object, so two results of createNextPage are also
            // reference-equal. Equals does not depend on that.
            return CONST_NEXTPAGE;
        }

        public static ViewportAction createPrevPage() /* prevPage*/{
            return CONST_PREVPAGE;
        }

        public static ViewportAction createShowPageDialog() /* showPageDialog*/{
            return CONST_SHOWPAGEDIALOG;
        }

        public static ViewportAction createShowZoomDialog() /* showZoomDialog*/{
            return CONST_SHOWZOOMDIALOG;
        }

        public static ViewportAction createUnknownVariant() /* unknownVariant*/{
            return CONST_UNKNOWNVARIANT;
        }

        /*-------------------------------------------- match. */
        public virtual void match() {
            // Tests the variants in index order and returns as soon as one matches, so for any of
            // the five shared instances the method just returns.
            if (this.isNextPage()) {
                return;
            }

            if (this.isPrevPage()) {
                return;
            }

            if (this.isShowPageDialog()) {
                return;
            }

            if (this.isShowZoomDialog()) {
                return;
            }

            if (this.isUnknownVariant()) {
                return;
            }

            // Reached only when the index matches none of the five tests. The error is built from
            // this object by Err.errM.
            throw Err.errM(this);
        }

        /*-------------------------------------------- variant. */
        public virtual bool isNextPage() {
            int result;

            // Turns the index comparison into 1 or 0 and then back into a bool, so the result is
            // true exactly when variant is 0.
            if (this.variant != 0) {
                result = 0;
            }
            else {
                result = 1;
            }

            return result != 0;
        }

        public virtual bool isPrevPage() {
            bool result = this.variant == 1;

            return result ? true : false;
        }

        public virtual bool isShowPageDialog() {
            bool result = this.variant == 2;

            return result ? true : false;
        }

        public virtual bool isShowZoomDialog() {
            bool result = this.variant == 3;

            return result ? true : false;
        }

        public virtual bool isUnknownVariant() {
            bool result = this.variant == 4;

            return result ? true : false;
        }

        /*-------------------------------------------- toString. */
        public override System.String ToString() {
            // Returns the same spelling that untypedVariantConstr accepts. For example,
            // createShowZoomDialog().ToString() gives "showZoomDialog", and naming that string in
            // a fresh builder leads done to pick the same shared instance.
            if (this.isNextPage()) {
                return "nextPage";
            }

            if (this.isPrevPage()) {
                return "prevPage";
            }

            if (this.isShowPageDialog()) {
                return "showPageDialog";
            }

            if (this.isShowZoomDialog()) {
                return "showZoomDialog";
            }

            if (this.isUnknownVariant()) {
                return "unknownVariant";
            }

            // Like the throw in match, this is reached only for an index outside 0 to 4.
            throw SchemaException.err();
        }

        /*------------------------------------------ eq. */
        public virtual bool eq(ViewportAction obj) {
            // A null argument compares as unequal rather than throwing.
            if (obj == null) {
                return false;
            }

            // Compares indices, not references, so any two ViewportAction objects with the same
            // variant are equal here, including a copy made by MemberwiseClone.
            bool result = this.variant == obj.variant;

            return result ? true : false;
        }

        /// <summary>
        /// Must stay consistent with GetHashCode. Both depend on variant alone.
        /// </summary>
        public override bool Equals(System.Object obj) {
            int result;

            // The type test fails both for null and for objects of any other type, so both give
            // false. Otherwise the result is whatever eq reports.
            if (obj is ViewportAction && this.eq((ViewportAction)obj)) {
                result = 1;
            }
            else {
                result = 0;
            }

            return result != 0;
        }

        public override int GetHashCode() {
            int result;

            // Evaluates as ((v * (v - 79)) + 1601) ^ TYPE_HASH. For v = 0..4 the part before the
            // XOR is 1601, 1523, 1447, 1373 and 1301, so every variant hashes differently.
            result = this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;

            return result;
        }

        /*------------------------------------------ traverser. */
        public virtual SchemaTraverser traverser() {
            // Wraps a new VariantTraverserImpl over this instance, so each call builds a fresh
            // pair of objects around the same shared value.
            SchemaTraverser result = new SchemaTraverser(new VariantTraverserImpl(this));

            return result;
        }

        /*------------------------------------------ constructor. */
        [JavaFlags(25)]
        public static ViewportAction.Constr constructor() {
            // Each call gives an independent builder with its own chosen and resultOrNull state.
            return new ViewportAction.Constr();
        }

        /// <summary>
        /// Builder state for one ViewportAction. The order is to name one variant through the
        /// VariantConstrImpl from asUntyped, then call done, then call dispose to get the shared
        /// instance.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Index of the named variant, from 0 to 4, or -1 until untypedVariantConstr has run.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Stays null until done stores one of the shared instances. Both done and dispose
            /// check this field.
            /// </summary>
            private ViewportAction resultOrNull;

            /*------------------------------------------ ctor. */
            [JavaFlags(2)]
            public Constr() {
                // A value of -1 means no variant has been named yet. untypedVariantConstr accepts
                // a name only while chosen is still -1.
                this.chosen = -1;
                this.resultOrNull = null;
            }

            /*------------------------------------------ asUntyped. */
            public virtual UntypedConstr asUntyped() {
                // Each call makes a new wrapper, but every wrapper points at this Constr. A
                // variant named through one wrapper is therefore seen by the others and cannot be
                // named again.
                return new UntypedConstr(new VariantConstrImpl(this));
            }

            /*------------------------------------------ dispose. */
            public virtual ViewportAction dispose() {
                int result;

                if (this.resultOrNull == null) {
                    result = 0;
                }
                else {
                    result = 1;
                }

                // If dispose runs before a successful done, resultOrNull is still null and
                // SchemaException.ensure receives a false condition.
                SchemaException.ensure(result != 0);

                // The returned object is one of the five shared instances, not a new one. Calling
                // dispose again returns the same object.
                return this.resultOrNull;
            }

            /*------------------------------------------ clone. */
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone() {
                // Calls ObjectImpl.clone on this first, then returns the shallow copy from
                // base.MemberwiseClone. A copied builder therefore starts with the same chosen and
                // resultOrNull values.
                com.ms.vjsharp.lang.ObjectImpl.clone(this);

                return base.MemberwiseClone();
            }

            /*------------------------------------------ toString. */
            [JavaFlags(4227073)]
            public override System.String ToString() {
                // Gives the generic ObjectImpl string form of the builder, not the name of any
                // chosen variant.
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            /// <summary>
            /// Adapts a Constr to the VariantConstr interface that the schema runtime drives. It
            /// holds no state of its own and writes everything into the Constr it was given.
            /// </summary>
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [JavaFlags(32)]
            [Inner]
            public class VariantConstrImpl : VariantConstr {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private ViewportAction.Constr constr;

                /*------------------------------------------ typedVariantConstr. */
                public virtual UntypedConstr typedVariantConstr(System.String variantName) {
                    // None of the five variants carries a value, so a typed variant is rejected
                    // for every name. untypedVariantConstr is the only way to choose one.
                    throw SchemaException.err();
                }

                /*------------------------------------------ untypedVariantConstr. */
                public virtual void untypedVariantConstr(System.String variantName) {
                    // A variant may be named only once per builder.
                    SchemaException.ensure(this.constr.chosen == -1);

                    // Names are matched exactly and are case-sensitive. Any string other than the
                    // five variant names throws.
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "nextPage")) {
                        // Each branch stores the index that matches the CONST_* field of the same
                        // name, and done later maps that index back to the field.
                        this.constr.chosen = 0;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "prevPage")) {
                        this.constr.chosen = 1;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "showPageDialog")) {
                        this.constr.chosen = 2;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "showZoomDialog")) {
                        this.constr.chosen = 3;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant")) {
                        this.constr.chosen = 4;
                    }
                    else {
                        throw SchemaException.err();
                    }
                }

                /*------------------------------------------ done. */
                public virtual void done() {
                    int result;

                    // done is allowed only once per builder, because a second call finds
                    // resultOrNull already set and fails the ensure check.
                    if (this.constr.resultOrNull != null) {
                        result = 0;
                    }
                    else {
                        result = 1;
                    }

                    SchemaException.ensure(result != 0);

                    // Maps the index back to a shared instance. For example, after
                    // untypedVariantConstr("prevPage") chosen is 1, and resultOrNull becomes the
                    // object returned by createPrevPage.
                    switch (this.constr.chosen) {
                        case 0:
                        {
                            this.constr.resultOrNull = ViewportAction.createNextPage();

                            break;
                        }
                        case 1:
                        {
                            this.constr.resultOrNull = ViewportAction.createPrevPage();

                            break;
                        }
                        case 2:
                        {
                            this.constr.resultOrNull = ViewportAction.createShowPageDialog();

                            break;
                        }
                        case 3:
                        {
                            this.constr.resultOrNull = ViewportAction.createShowZoomDialog();

                            break;
                        }
                        case 4:
                        {
                            this.constr.resultOrNull = ViewportAction.createUnknownVariant();

                            break;
                        }
                        // Reached when done is called before any variant was named, because chosen
                        // is still -1.
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }

                /*------------------------------------------ VariantConstrImpl. */
                public VariantConstrImpl(ViewportAction.Constr a) {
                    // Keeps a reference to the builder, not a copy, so every change made through
                    // this object lands in that Constr.
                    this.constr = a;

                    if (a == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                    }
                }

                /*------------------------------------------ clone. */
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual System.Object MemberwiseClone() {
                    // The shallow copy shares the same Constr reference, so both copies write into
                    // one builder.
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);

                    return base.MemberwiseClone();
                }

                /*------------------------------------------ toString. */
                [JavaFlags(4227073)]
                public override System.String ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }

        /*===========================================================================
        ===========================================================================*/
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [Inner]
        [JavaFlags(32)]
        public class VariantTraverserImpl : VariantTraverser {
            /// <summary>
            /// The value being traversed. getVariantName reads its index on every call.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ViewportAction owner;

            /*------------------------------------------ tryGetValue. */
            public virtual SchemaTraverser tryGetValue() {
                // None of these variants carries a payload, so there is never a nested value to
                // traverse.
                return null;
            }

            /*------------------------------------------ getVariantName. */
            public virtual System.String getVariantName() {
                // Yields the same names as ViewportAction.ToString and tests the variants in the
                // same order.
                if (this.owner.isNextPage()) {
                    return "nextPage";
                }

                if (this.owner.isPrevPage()) {
                    return "prevPage";
                }

                if (this.owner.isShowPageDialog()) {
                    return "showPageDialog";
                }

                if (this.owner.isShowZoomDialog()) {
                    return "showZoomDialog";
                }

                if (this.owner.isUnknownVariant()) {
                    return "unknownVariant";
                }

                // Reached only when the owner's index is outside 0 to 4.
                throw SchemaException.err();
            }

            /*------------------------------------------ VariantTraverserImpl. */
            public VariantTraverserImpl(ViewportAction a) {
                // Holds the reference passed by traverser(), which is the instance on which
                // traverser was called.
                this.owner = a;

                if (a == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }

            /*------------------------------------------ clone. */
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone() {
                // The shallow copy still refers to the same owner.
                com.ms.vjsharp.lang.ObjectImpl.clone(this);

                return base.MemberwiseClone();
            }

            /*------------------------------------------ toString. */
            [JavaFlags(4227073)]
            public override System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /*------------------------------------------ clone. */
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            // Calls ObjectImpl.clone and then base.MemberwiseClone, giving a separate object with
            // the same variant index. Equals and GetHashCode treat the copy as the same value,
            // though it is not one of the shared instances.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);

            return base.MemberwiseClone();
        }
    }
}
