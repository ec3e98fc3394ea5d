/*
 * Defines two immutable value types for the schema runtime. GroupByAction is a nine-case variant
 * whose values are shared singletons. IconMapping is a record of an IconType key, an integer icon
 * index and a non-null icon file string. Each type pairs a traverser, which walks an existing
 * value, with a nested Constr builder that the runtime drives step by step through an untyped
 * wrapper. The variant names that traversers report are the same names the builders accept, so a
 * value can be walked and rebuilt. Equality compares content, and every hash code mixes in a
 * constant fixed for its type.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.ui;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using System.ComponentModel;

namespace genrap.fileformat.ui {
    /// <summary>
    /// Values compare by variant number only. Every instance made by this class holds a number from
    /// 0 to 8, one per named action.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GroupByAction : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(GroupByAction));

        public const string TYPE_NAME = "GroupByAction";

        private const int TYPE_HASH = -477022996;

        /// <summary>
        /// These are the nine shared instances, one for each variant number from 0 to 8. The
        /// factories and the builder hand these out instead of new objects, and no other code here
        /// calls the private constructor.
        /// </summary>
        private readonly static GroupByAction CONST_ADDITEMBYENTITY = new GroupByAction(0);

        private readonly static GroupByAction CONST_ADDITEMBYEXPR = new GroupByAction(1);

        private readonly static GroupByAction CONST_GROUPBYENTITY = new GroupByAction(2);

        private readonly static GroupByAction CONST_GROUPBYEXPR = new GroupByAction(3);

        private readonly static GroupByAction CONST_REMOVEITEM = new GroupByAction(4);

        private readonly static GroupByAction CONST_SHOWDIALOG = new GroupByAction(5);

        private readonly static GroupByAction CONST_UNGROUP = new GroupByAction(6);

        private readonly static GroupByAction CONST_ADDMULTIPLEITEMS = new GroupByAction(7);

        private readonly static GroupByAction CONST_UNKNOWNVARIANT = new GroupByAction(8);

        /// <summary>
        /// Ranges over 0..8 in the order of the is* tests below. The VariantConstrImpl constructor maps names to
        /// these same numbers, so the two must stay in step.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// The constructor is private, so the only values are the static instances above; it does
        /// no range check of its own.
        /// </summary>
        private GroupByAction(int variant) { 
            this.variant = variant;
        }

        /// <summary>
        /// Each factory returns the same shared object on every call, so two calls to one factory
        /// give the same reference as well as equal values.
        /// </summary>
        public static GroupByAction createAddItemByEntity() {
            return CONST_ADDITEMBYENTITY;
        }

        public static GroupByAction createAddItemByExpr() {
            return CONST_ADDITEMBYEXPR;
        }

        public static GroupByAction createGroupByEntity() {
            return CONST_GROUPBYENTITY;
        }

        public static GroupByAction createGroupByExpr() {
            return CONST_GROUPBYEXPR;
        }

        public static GroupByAction createRemoveItem() {
            return CONST_REMOVEITEM;
        }

        public static GroupByAction createShowDialog() {
            return CONST_SHOWDIALOG;
        }

        public static GroupByAction createUngroup() {
            return CONST_UNGROUP;
        }

        public static GroupByAction createAddMultipleItems() {
            return CONST_ADDMULTIPLEITEMS;
        }

        public static GroupByAction createUnknownVariant() {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Throws when none of the nine tests holds. Every instance built here has a variant from 0
        /// to 8, so the check passes for them, clones included.
        /// </summary>
        public virtual void match() {
            if (!(isAddItemByEntity() || isAddItemByExpr() || isGroupByEntity() || isGroupByExpr() || isRemoveItem() || isShowDialog() || isUngroup() || isAddMultipleItems() || isUnknownVariant())) {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Each test compares the stored number with one fixed value. Converting 1 or 0 with
        /// Convert.ToBoolean gives the same result as the comparison, and exactly one test is true
        /// for any instance.
        /// </summary>
        public virtual bool isAddItemByEntity() {
            return Convert.ToBoolean((this.variant == 0 ? 1 : 0));
        }

        public virtual bool isAddItemByExpr() {
            return Convert.ToBoolean((this.variant == 1 ? 1 : 0));
        }

        public virtual bool isGroupByEntity() {
            return Convert.ToBoolean((this.variant == 2 ? 1 : 0));
        }

        public virtual bool isGroupByExpr() {
            return Convert.ToBoolean((this.variant == 3 ? 1 : 0));
        }

        public virtual bool isRemoveItem() {
            return Convert.ToBoolean((this.variant == 4 ? 1 : 0));
        }

        public virtual bool isShowDialog() {
            return Convert.ToBoolean((this.variant == 5 ? 1 : 0));
        }

        public virtual bool isUngroup() {
            return Convert.ToBoolean((this.variant == 6 ? 1 : 0));
        }

        public virtual bool isAddMultipleItems() {
            return Convert.ToBoolean((this.variant == 7 ? 1 : 0));
        }

        public virtual bool isUnknownVariant() {
            return Convert.ToBoolean((this.variant == 8 ? 1 : 0));
        }

        /// <summary>
        /// The test order and spellings match getVariantName and the names untypedVariantConstr
        /// accepts. The final throw is reached only for a number outside 0 to 8.
        /// </summary>
        public override string ToString() {
            if (isAddItemByEntity()) {
                return "addItemByEntity";
            }
            if (isAddItemByExpr()) {
                return "addItemByExpr";
            }
            if (isGroupByEntity()) {
                return "groupByEntity";
            }
            if (isGroupByExpr()) {
                return "groupByExpr";
            }
            if (isRemoveItem()) {
                return "removeItem";
            }
            if (isShowDialog()) {
                return "showDialog";
            }
            if (isUngroup()) {
                return "ungroup";
            }
            if (isAddMultipleItems()) {
                return "addMultipleItems";
            }
            if (isUnknownVariant()) {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Compares variant numbers, not references, so a copy made by MemberwiseClone still counts
        /// as equal to its shared instance. A null argument gives false.
        /// </summary>
        public virtual bool eq(GroupByAction obj) {
            if (obj == null) {
                return false;
            }
            return Convert.ToBoolean((this.variant == obj.variant ? 1 : 0));
        }

        /// <summary>
        /// False for null and for any other type, because the is test fails in both cases;
        /// otherwise the result is eq.
        /// </summary>
        public override bool Equals(object obj) {
            return Convert.ToBoolean((!(obj is GroupByAction) || !this.eq((GroupByAction)obj) ? 0 : 1));
        }

        /// <summary>
        /// The addition binds before the XOR, so the hash is (v*(v-79)+1601) ^ TYPE_HASH. Example:
        /// v=2 gives 2*(-77)+1601 = 1447, then 1447 ^ TYPE_HASH. Over 0 to 8 the bracket strictly
        /// falls (1601, 1523, 1447, ...), so the nine hashes are distinct.
        /// </summary>
        public override int GetHashCode() {
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }

        /// <summary>
        /// Wraps a variant traverser over this value; the traverser reads the variant through the
        /// public is-tests.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser((VariantTraverser)(new GroupByAction.VariantTraverserImpl(this)));
        }

        [JavaFlags(25)]
        public static GroupByAction.Constr constructor() {
            return new GroupByAction.Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Set to -1 until a variant name is given, then 0 to 8 in the same numbering as the
            /// variant field.
            /// </summary>
            private int chosen;

            /// <summary>
            /// Stays null until done() succeeds; dispose() refuses to return before then.
            /// </summary>
            private GroupByAction resultOrNull;

            [JavaFlags(2)]
            public Constr() {
                this.chosen = -1;
                this.resultOrNull = null;
            }

            /// <summary>
            /// The wrapper keeps no state of its own and writes into this builder, so wrappers from
            /// repeated calls all share one choice and one result.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr((VariantConstr)(new GroupByAction.Constr.VariantConstrImpl(this)));
            }

            /// <summary>
            /// Requires that done() has run. Later calls return the same shared instance again.
            /// </summary>
            public virtual GroupByAction dispose() {
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Adapts the builder to the runtime's variant interface and records every step in the
            /// enclosing builder, dxo.
            /// </summary>
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [InnerAttribute]
            public class VariantConstrImpl : VariantConstr {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private GroupByAction.Constr dxo;

                /// <summary>
                /// Always throws: no variant of this type carries a value, which matches
                /// tryGetValue returning null on the traverser side.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName) {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Accepts exactly one name per builder, and a second call fails the -1 check. For
                /// example, "ungroup" sets chosen to 6. An unrecognised name throws and leaves
                /// chosen at -1.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    SchemaException.ensure(this.dxo.chosen == -1);
                    if (StringImpl.equals(variantName, "addItemByEntity")) {
                        this.dxo.chosen = 0;
                        return;
                    }
                    if (StringImpl.equals(variantName, "addItemByExpr")) {
                        this.dxo.chosen = 1;
                        return;
                    }
                    if (StringImpl.equals(variantName, "groupByEntity")) {
                        this.dxo.chosen = 2;
                        return;
                    }
                    if (StringImpl.equals(variantName, "groupByExpr")) {
                        this.dxo.chosen = 3;
                        return;
                    }
                    if (StringImpl.equals(variantName, "removeItem")) {
                        this.dxo.chosen = 4;
                        return;
                    }
                    if (StringImpl.equals(variantName, "showDialog")) {
                        this.dxo.chosen = 5;
                        return;
                    }
                    if (StringImpl.equals(variantName, "ungroup")) {
                        this.dxo.chosen = 6;
                        return;
                    }
                    if (StringImpl.equals(variantName, "addMultipleItems")) {
                        this.dxo.chosen = 7;
                        return;
                    }
                    if (StringImpl.equals(variantName, "unknownVariant")) {
                        this.dxo.chosen = 8;
                        return;
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// Must run once, after a name has been chosen. A second call fails the null check,
                /// and a call with no name (chosen -1) falls into the default case and throws.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(this.dxo.resultOrNull == null);
                    switch (this.dxo.chosen) {
                        case 0:
                            this.dxo.resultOrNull = GroupByAction.createAddItemByEntity();
                            break;
                        case 1:
                            this.dxo.resultOrNull = GroupByAction.createAddItemByExpr();
                            break;
                        case 2:
                            this.dxo.resultOrNull = GroupByAction.createGroupByEntity();
                            break;
                        case 3:
                            this.dxo.resultOrNull = GroupByAction.createGroupByExpr();
                            break;
                        case 4:
                            this.dxo.resultOrNull = GroupByAction.createRemoveItem();
                            break;
                        case 5:
                            this.dxo.resultOrNull = GroupByAction.createShowDialog();
                            break;
                        case 6:
                            this.dxo.resultOrNull = GroupByAction.createUngroup();
                            break;
                        case 7:
                            this.dxo.resultOrNull = GroupByAction.createAddMultipleItems();
                            break;
                        case 8:
                            this.dxo.resultOrNull = GroupByAction.createUnknownVariant();
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Keeps a reference to the outer builder; all reads and writes go through it.
                /// </summary>
                public VariantConstrImpl(GroupByAction.Constr a) {
                    this.dxo = a;
                    if (a == null) {
                        Object obj = ObjectImpl.getClass(a);
                    }
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Walks an existing GroupByAction for the runtime by reporting only its variant name.
        /// </summary>
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [InnerAttribute]
        public class VariantTraverserImpl : VariantTraverser {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private GroupByAction dxp;

            /// <summary>
            /// Returns null because a variant here is a bare name with no nested value to walk.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                return null;
            }

            /// <summary>
            /// Uses the same order and spellings as ToString. Passing the result to
            /// untypedVariantConstr rebuilds an equal value.
            /// </summary>
            public virtual string getVariantName() {
                if (this.dxp.isAddItemByEntity()) {
                    return "addItemByEntity";
                }
                if (this.dxp.isAddItemByExpr()) {
                    return "addItemByExpr";
                }
                if (this.dxp.isGroupByEntity()) {
                    return "groupByEntity";
                }
                if (this.dxp.isGroupByExpr()) {
                    return "groupByExpr";
                }
                if (this.dxp.isRemoveItem()) {
                    return "removeItem";
                }
                if (this.dxp.isShowDialog()) {
                    return "showDialog";
                }
                if (this.dxp.isUngroup()) {
                    return "ungroup";
                }
                if (this.dxp.isAddMultipleItems()) {
                    return "addMultipleItems";
                }
                if (this.dxp.isUnknownVariant()) {
                    return "unknownVariant";
                }
                throw SchemaException.err();
            }

            public VariantTraverserImpl(GroupByAction a) {
                this.dxp = a;
                if (a == null) {
                    Object obj = ObjectImpl.getClass(a);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }

    /// <summary>
    /// An immutable record of three fields: key, iconIx and iconFile. Changes are made by copying,
    /// and equality and hashing cover all three fields.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class IconMapping : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(IconMapping));

        public const string TYPE_NAME = "IconMapping";

        private const int TYPE_HASH = 1865404917;

        /// <summary>
        /// Holds the cached hash code, and 0 means it has not been computed yet. It is the one
        /// non-readonly field, because GetHashCode fills it on first use.
        /// </summary>
        private int hash;

        private readonly IconType key;

        private readonly int iconIx;

        private readonly string iconFile;

        /// <summary>
        /// Checks nothing. create and the setters validate arguments before they call this, so key
        /// and iconFile are never null in any instance.
        /// </summary>
        private IconMapping(IconType key, int iconIx, string iconFile) {
            this.hash = 0;
            this.key = key;
            this.iconIx = iconIx;
            this.iconFile = iconFile;
        }

        /// <summary>
        /// The key and icon file must be non-null. iconIx may be any int, including negative values
        /// and zero.
        /// </summary>
        public static IconMapping create(IconType key, int iconIx, string iconFile) {
            SchemaException.ensure(key != null);
            SchemaException.ensure(true);
            SchemaException.ensure(iconFile != null);
            return new IconMapping(key, iconIx, iconFile);
        }

        public virtual IconType getKey() {
            return this.key;
        }

        public virtual int getIconIx() {
            return this.iconIx;
        }

        public virtual string getIconFile() {
            return this.iconFile;
        }

        /// <summary>
        /// The setters leave this instance unchanged and return a new one. The new object's hash
        /// cache starts at 0, so its hash is worked out afresh.
        /// </summary>
        public virtual IconMapping setKey(IconType key) {
            SchemaException.ensure(key != null);
            return new IconMapping(key, this.iconIx, this.iconFile);
        }

        public virtual IconMapping setIconIx(int iconIx) {
            SchemaException.ensure(true);
            return new IconMapping(this.key, iconIx, this.iconFile);
        }

        public virtual IconMapping setIconFile(string iconFile) {
            SchemaException.ensure(iconFile != null);
            return new IconMapping(this.key, this.iconIx, iconFile);
        }

        public override bool Equals(object obj) {
            return Convert.ToBoolean((!(obj is IconMapping) || !this.eq((IconMapping)obj) ? 0 : 1));
        }

        /// <summary>
        /// A reference match returns true at once. Otherwise all three fields must match, and the
        /// comparison stops at the first field that differs.
        /// </summary>
        public virtual bool eq(IconMapping obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return Convert.ToBoolean((!IconMapping.eqKey(this, obj) || !IconMapping.eqIconIx(this, obj) || !IconMapping.eqIconFile(this, obj) ? 0 : 1));
        }

        /// <summary>
        /// Two null keys count as equal, and one null key counts as unequal. Two non-null keys are
        /// compared with IconType's own eq.
        /// </summary>
        private static bool eqKey(IconMapping o1, IconMapping o2) {
            IconType key = o1.getKey();
            IconType key1 = o2.getKey();
            bool result;
            if (key == null) {
                result = key1 == null;
            } else if (key1 == null || !key.eq(key1)) {
                result = false;
            } else {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Compares the icon indexes as plain integers.
        /// </summary>
        private static bool eqIconIx(IconMapping o1, IconMapping o2) {
            int iconIx = o1.getIconIx();
            int num = o2.getIconIx();
            return Convert.ToBoolean((iconIx == num ? 1 : 0));
        }

        /// <summary>
        /// Handles nulls the same way eqKey does, then compares the text with StringImpl.equals.
        /// </summary>
        private static bool eqIconFile(IconMapping o1, IconMapping o2) {
            string iconFile = o1.getIconFile();
            string str = o2.getIconFile();
            bool result;
            if (iconFile == null) {
                result = str == null;
            } else if (str == null || !StringImpl.equals(iconFile, str)) {
                result = false;
            } else {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Example: iconIx 3 and iconFile "a.ico" give "{key=K, iconIx=3, iconFile=a.ico}", where K
        /// is the key's own string form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("key=");
            stringBuffer.append((object)this.getKey());
            stringBuffer.append(", ");
            stringBuffer.append("iconIx=");
            stringBuffer.append(this.getIconIx());
            stringBuffer.append(", ");
            stringBuffer.append("iconFile=");
            stringBuffer.append(this.getIconFile());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// Computed on the first call, then cached. Each field's hash has its own fixed offset
        /// added before being XORed into TYPE_HASH, so equal hashes from different fields do not
        /// cancel in the same way. key.GetHashCode is safe to call because construction keeps key
        /// non-null.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int num = TYPE_HASH;
                int hashCode = this.key.GetHashCode();
                hashCode = hashCode + 1227380495;
                num = num ^ hashCode;
                int num1 = this.iconIx;
                num1 = num1 + 1776440536;
                num = num ^ num1;
                int hashCode1 = StringImpl.hashCode(this.iconFile);
                hashCode1 = hashCode1 + 2057238245;
                num = num ^ hashCode1;
                // A result of 0 is stored as TYPE_HASH instead, because 0 would read as "not yet
                // computed" and force the work again on every call.
                this.hash = (num != 0 ? num : TYPE_HASH);
            }
            return this.hash;
        }

        /// <summary>
        /// Exposes the three fields to the runtime by index, using the order of
        /// FieldTraverser.tryGetField.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser((StructTraverser)(new IconMapping.FieldTraverser(this)));
        }

        [JavaFlags(25)]
        public static IconMapping.Constr constructor() {
            return new IconMapping.Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Counts the fields that have been opened, from 0 to 3; the field most recently opened
            /// has index next-1.
            /// </summary>
            private int next;

            /// <summary>
            /// Becomes true once done() has collected the last field, which allows dispose().
            /// </summary>
            private bool isDone;

            /// <summary>
            /// Each sub-builder is non-null only while its field is the open one. disposePrevious
            /// collects its value and clears it.
            /// </summary>
            private IconType.Constr keyConstrOrNull;

            private SimpleConstr iconIxConstrOrNull;

            private SimpleConstr iconFileConstrOrNull;

            /// <summary>
            /// These hold the collected results. dispose() passes them to create, which checks them
            /// again.
            /// </summary>
            private IconType keyVal;

            private int iconIxVal;

            private string iconFileVal;

            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.keyConstrOrNull = null;
                this.iconIxConstrOrNull = null;
                this.iconFileConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr((StructConstr)(new IconMapping.Constr.FieldConstr(this)));
            }

            /// <summary>
            /// Requires done(). Because it goes through create, a key or file that comes back null
            /// fails here. Each call returns a new but equal IconMapping.
            /// </summary>
            public virtual IconMapping dispose() {
                SchemaException.ensure(this.isDone);
                return IconMapping.create(this.keyVal, this.iconIxVal, this.iconFileVal);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Drives the enclosing builder, dxq, through the runtime's struct-building interface,
            /// one field at a time.
            /// </summary>
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [InnerAttribute]
            public class FieldConstr : StructConstr {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private IconMapping.Constr dxq;

                /// <summary>
                /// Collects the value of the field opened last, chosen by next-1, and clears its
                /// sub-builder. With next at 0 nothing has been opened and it returns at once. A
                /// value of next above 3 reaches the default case and throws.
                /// </summary>
                private void disposePrevious() {
                    switch (this.dxq.next - 1) {
                        case -1:
                            return;
                        case 0:
                            SchemaException.ensure(this.dxq.keyConstrOrNull != null);
                            this.dxq.keyVal = this.dxq.keyConstrOrNull.dispose();
                            this.dxq.keyConstrOrNull = null;
                            return;
                        case 1:
                            SchemaException.ensure((object)this.dxq.iconIxConstrOrNull != null);
                            this.dxq.iconIxVal = this.dxq.iconIxConstrOrNull.dispose().asInt();
                            this.dxq.iconIxConstrOrNull = null;
                            return;
                        case 2:
                            SchemaException.ensure((object)this.dxq.iconFileConstrOrNull != null);
                            this.dxq.iconFileVal = this.dxq.iconFileConstrOrNull.dispose().asString();
                            this.dxq.iconFileConstrOrNull = null;
                            return;
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Closes the previous field, then opens field number next and increments next.
                /// Trace: the first call opens key (next 0 to 1), the second stores keyVal and
                /// opens iconIx, and the third stores iconIxVal and opens iconFile. A fourth call
                /// stores iconFileVal, moves next to 4 and throws, after which done() can no longer
                /// succeed.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    IconMapping.Constr constr = this.dxq;
                    int num = constr.next;
                    constr.next = num + 1;
                    int num1 = num;
                    switch (num1) {
                        case 0:
                            this.dxq.keyConstrOrNull = IconType.constructor();
                            return this.dxq.keyConstrOrNull.asUntyped();
                        case 1:
                            this.dxq.iconIxConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr((SimpleConstr)this.dxq.iconIxConstrOrNull);
                        case 2:
                            this.dxq.iconFileConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr((SimpleConstr)this.dxq.iconFileConstrOrNull);
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Always throws. The previous field has already been collected and next has
                /// already advanced by the time it does.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    IconMapping.Constr constr = this.dxq;
                    int num = constr.next;
                    constr.next = num + 1;
                    throw SchemaException.err();
                }

                /// <summary>
                /// Always throws, without changing any state.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Requires that all three fields have been opened (next == 3) and that done() has
                /// not run before. It collects iconFile, which is still open, before setting
                /// isDone.
                /// </summary>
                public virtual void done() {
                    bool flag = true;
                    IconMapping.Constr.FieldConstr _this = this;
                    SchemaException.ensure(this.dxq.isDone != flag);
                    SchemaException.ensure(this.dxq.next == 3);
                    _this.disposePrevious();
                    this.dxq.isDone = true;
                }

                /// <summary>
                /// Keeps a reference to the outer builder, and all state goes into it.
                /// </summary>
                public FieldConstr(IconMapping.Constr a) {
                    this.dxq = a;
                    if (a == null) {
                        Object obj = ObjectImpl.getClass(a);
                    }
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Reads the fields of an existing IconMapping for the runtime, using the same indexes the
        /// builder uses.
        /// </summary>
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [InnerAttribute]
        public class FieldTraverser : StructTraverser {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private IconMapping dxr;

            /// <summary>
            /// Index 0 hands off to the key's own traverser, while indexes 1 and 2 wrap the int and
            /// the string as simple values. Any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        {
                            return this.dxr.getKey().traverser();
                        }
                    case 1:
                        {
                            return new SchemaTraverser(SimpleVal.createInt(this.dxr.getIconIx()));
                        }
                    case 2:
                        {
                            return new SchemaTraverser(SimpleVal.createString(this.dxr.getIconFile()));
                        }
                    default:
                        {
                            throw SchemaException.err();
                        }
                }
            }

            /// <summary>
            /// Always returns false: each field is always reported with its actual value.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }

            public FieldTraverser(IconMapping a) {
                this.dxr = a;
                if (a == null) {
                    Object obj = ObjectImpl.getClass(a);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
