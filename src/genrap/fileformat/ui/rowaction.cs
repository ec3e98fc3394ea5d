/*
 * Represents a two-valued row action, changeRowHeight or unknownVariant, as shared immutable
 * values told apart by an integer variant 0 or 1. The create methods return preallocated
 * constants, and the is-tests, match, ToString and the traverser map that integer to a variant or
 * its name. Values are read through traverser(), which reports only the name, and rebuilt through
 * constructor(): choose a name with untypedVariantConstr, call done, then dispose, which returns
 * the same shared constant.
 */
namespace genrap.fileformat.ui {
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RowAction : ImmObject {
    public static readonly Schema SCHEMA = genrap.fileformat.ui.Module.SCHEMA.getType("RowAction");
    /// <summary>
    ///*
    /// @deprecated schema type name is refactoring helper and
    /// is never used at runtime.
    /// </summary>
    public const String TYPE_NAME = "RowAction";
    /// <summary>
    /// Same number that GetHashCode XORs into every hash.
    /// </summary>
    private const int TYPE_HASH = -1809319792;
    /// <summary>
    /// The private constructor is called only here, so these two values are the only RowAction
    /// instances and variant is always 0 or 1.
    /// </summary>
    private static readonly RowAction CONST_CHANGEROWHEIGHT = new RowAction(0);
    private static readonly RowAction CONST_UNKNOWNVARIANT = new RowAction(1);
    private readonly int variant;
    private RowAction(int variant) {
        this.variant = variant;
    }
    /// <summary>
    /// Returns the shared instance, so repeated calls give the same reference.
    /// </summary>
    public static RowAction createChangeRowHeight() {
        return CONST_CHANGEROWHEIGHT;
    }
    public static RowAction createUnknownVariant() {
        return CONST_UNKNOWNVARIANT;
    }
    /// <summary>
    /// Returns for either known variant; the throw is reached only for a variant other than 0 or 1.
    /// </summary>
    public virtual void match() {
        if (this.isChangeRowHeight()) {
            return;
        }
        if (this.isUnknownVariant()) {
            return;
        }
        throw Err.errM(this);
    }
    public virtual bool isChangeRowHeight() {
        return this.variant == 0;
    }
    public virtual bool isUnknownVariant() {
        return this.variant == 1;
    }
    public override String ToString() {
        if (this.isChangeRowHeight()) {
            return "changeRowHeight";
        }
        if (this.isUnknownVariant()) {
            return "unknownVariant";
        }
        throw SchemaException.err();
    }
    /// <summary>
    /// Compares by variant index only, so null gives false and equal variants compare equal
    /// regardless of reference.
    /// </summary>
    public virtual bool eq(RowAction obj) {
        if (obj == null) {
            return false;
        }
        return this.variant == obj.variant;
    }
    public override bool Equals(Object obj) {
        return obj is RowAction && this.eq((RowAction)obj);
    }
    public override int GetHashCode() {
        // By precedence this is (variant * (variant - 79) + 1601) XOR the type constant: 1601 for
        // changeRowHeight and 1523 for unknownVariant, so the two hashes differ.
        return this.variant * (this.variant - 79) + 1601 ^ -1809319792;
    }
    /// <summary>
    ///*
    /// Returns a traverser for this value.
    /// 
    /// @return   a traverser
    /// </summary>
    public virtual SchemaTraverser traverser() {
        // The wrapped VariantTraverserImpl reports the variant name and no nested value.
        return new SchemaTraverser(new RowAction.VariantTraverserImpl(this));
    }
    [JavaFlags(25)]
    public static RowAction.Constr constructor() {
        // Each call gives a fresh, empty builder that yields one result.
        return new RowAction.Constr();
    }
    [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    [JavaFlags(41)]
    public class Constr {
        /// <summary>
        /// Variant index chosen by name, or -1 until a name is chosen.
        /// </summary>
        private int chosen;
        /// <summary>
        /// Filled by done; dispose's ensure guard requires done to have run first.
        /// </summary>
        private RowAction resultOrNull;
        [JavaFlags(2)]
        public Constr() {
            this.chosen = -1;
            this.resultOrNull = null;
        }
        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new RowAction.Constr.VariantConstrImpl(this));
        }
        /// <summary>
        ///*
        /// @return   the unnamed instance
        ///           that the selected constructor returned
        /// </summary>
        public virtual RowAction dispose() {
            SchemaException.ensure(this.resultOrNull != null);
            return this.resultOrNull;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override String ToString() {
            return ObjectImpl.jloToString(this);
        }
        [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), JavaFlags(32), InnerAttribute()]
        public class VariantConstrImpl : VariantConstr {
            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private RowAction.Constr owner;
            /// <summary>
            /// Neither variant is built from a nested value, so this path always throws.
            /// </summary>
            public virtual UntypedConstr typedVariantConstr(String variantName) {
                throw SchemaException.err();
            }
            public virtual void untypedVariantConstr(String variantName) {
                // A builder takes one name only; a second call fails this guard.
                SchemaException.ensure(this.owner.chosen == -1);
                if (variantName.Equals("changeRowHeight")) {
                    this.owner.chosen = 0;
                }
                else {
                    // Any other name raises a schema error and leaves chosen at -1.
                    if (!variantName.Equals("unknownVariant")) {
                        throw SchemaException.err();
                    }
                    this.owner.chosen = 1;
                }
            }
            public virtual void done() {
                // done may succeed only once, and the default case below fails it when no name was
                // chosen.
                SchemaException.ensure(this.owner.resultOrNull == null);
                switch (this.owner.chosen) {
                    case 0: {
                        this.owner.resultOrNull = RowAction.createChangeRowHeight();
                        break;
                    }
                case 1: {
                        this.owner.resultOrNull = RowAction.createUnknownVariant();
                        break;
                    }
                default: {
                        throw SchemaException.err();
                    }
                }
            }
            public VariantConstrImpl(RowAction.Constr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }
            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
    [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), InnerAttribute(), JavaFlags(32)]
    public class VariantTraverserImpl : VariantTraverser {
        [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
        private RowAction value;
        public virtual SchemaTraverser tryGetValue() {
            // There is no nested value below the variant name, so nothing is returned.
            return null;
        }
        public virtual String getVariantName() {
            // Uses the same names as ToString, which untypedVariantConstr accepts when rebuilding
            // the value.
            if (this.value.isChangeRowHeight()) {
                return "changeRowHeight";
            }
            if (this.value.isUnknownVariant()) {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }
        public VariantTraverserImpl(RowAction value) {
            this.value = value;
            if (value == null) {
                ObjectImpl.getClass(value);
            }
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override String ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}
}
