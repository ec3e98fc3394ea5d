/*
 * Represents a closed set of sixteen repository actions as shared immutable values, each told
 * apart only by an integer variant from 0 to 15. The static create methods hand out preallocated
 * constants. The is-tests, match, ToString and the traverser all map that integer back to a
 * variant or its name. Schema-driven code reads a value through traverser(), which reports only
 * the variant name, and rebuilds one through constructor(): choose a name with
 * untypedVariantConstr, call done, then dispose. The traverser writes exactly the names the
 * constructor accepts, so a value survives that round trip as the same shared constant.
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
public class RepositoryAction : ImmObject {
    /// <summary>
    /// Schema entry looked up by the type's name in the module schema when the class is
    /// initialized.
    /// </summary>
    public static readonly Schema SCHEMA = genrap.fileformat.ui.Module.SCHEMA.getType("RepositoryAction");
    /// <summary>
    ///*
    /// @deprecated schema type name is refactoring helper and
    /// is never used at runtime.
    /// </summary>
    public const String TYPE_NAME = "RepositoryAction";
    /// <summary>
    /// Same number that GetHashCode XORs into every hash.
    /// </summary>
    private const int TYPE_HASH = 693922368;
    /// <summary>
    /// The constructor is private and is only called in this table, so every RepositoryAction is
    /// one of these sixteen values and variant always lies between 0 and 15.
    /// </summary>
    private static readonly RepositoryAction CONST_CLOSE = new RepositoryAction(0);
    private static readonly RepositoryAction CONST_NEW = new RepositoryAction(1);
    private static readonly RepositoryAction CONST_OPEN = new RepositoryAction(2);
    private static readonly RepositoryAction CONST_SAVE = new RepositoryAction(3);
    private static readonly RepositoryAction CONST_SAVEAS = new RepositoryAction(4);
    private static readonly RepositoryAction CONST_CREATEDIR = new RepositoryAction(5);
    private static readonly RepositoryAction CONST_CREATEREPORT = new RepositoryAction(6);
    private static readonly RepositoryAction CONST_DELETE = new RepositoryAction(7);
    private static readonly RepositoryAction CONST_EDIT = new RepositoryAction(8);
    private static readonly RepositoryAction CONST_OPENREPORT = new RepositoryAction(9);
    private static readonly RepositoryAction CONST_EDITLABEL = new RepositoryAction(10);
    private static readonly RepositoryAction CONST_MOVENODE = new RepositoryAction(11);
    private static readonly RepositoryAction CONST_PASTENODE = new RepositoryAction(12);
    private static readonly RepositoryAction CONST_ADDLINK = new RepositoryAction(13);
    private static readonly RepositoryAction CONST_GOTOLINKED = new RepositoryAction(14);
    private static readonly RepositoryAction CONST_UNKNOWNVARIANT = new RepositoryAction(15);
    /// <summary>
    /// Index of the variant; the is-tests, eq and GetHashCode read nothing else.
    /// </summary>
    private readonly int variant;
    private RepositoryAction(int variant) {
        this.variant = variant;
    }
    /// <summary>
    /// Returns the shared instance instead of allocating, so repeated calls give the same
    /// reference; every create method here works the same way.
    /// </summary>
    public static RepositoryAction createClose() {
        return CONST_CLOSE;
    }
    public static RepositoryAction createNew() {
        return CONST_NEW;
    }
    public static RepositoryAction createOpen() {
        return CONST_OPEN;
    }
    public static RepositoryAction createSave() {
        return CONST_SAVE;
    }
    public static RepositoryAction createSaveAs() {
        return CONST_SAVEAS;
    }
    public static RepositoryAction createCreateDir() {
        return CONST_CREATEDIR;
    }
    public static RepositoryAction createCreateReport() {
        return CONST_CREATEREPORT;
    }
    public static RepositoryAction createDelete() {
        return CONST_DELETE;
    }
    public static RepositoryAction createEdit() {
        return CONST_EDIT;
    }
    public static RepositoryAction createOpenReport() {
        return CONST_OPENREPORT;
    }
    public static RepositoryAction createEditLabel() {
        return CONST_EDITLABEL;
    }
    public static RepositoryAction createMoveNode() {
        return CONST_MOVENODE;
    }
    public static RepositoryAction createPasteNode() {
        return CONST_PASTENODE;
    }
    public static RepositoryAction createAddLink() {
        return CONST_ADDLINK;
    }
    public static RepositoryAction createGotoLinked() {
        return CONST_GOTOLINKED;
    }
    public static RepositoryAction createUnknownVariant() {
        return CONST_UNKNOWNVARIANT;
    }
    /// <summary>
    /// Tests the variant against each case in order and returns on the first hit; the final throw
    /// is reached only for a variant outside 0 to 15, which the constant table never produces.
    /// </summary>
    public virtual void match() {
        if (this.isClose()) {
            return;
        }
        if (this.isNew()) {
            return;
        }
        if (this.isOpen()) {
            return;
        }
        if (this.isSave()) {
            return;
        }
        if (this.isSaveAs()) {
            return;
        }
        if (this.isCreateDir()) {
            return;
        }
        if (this.isCreateReport()) {
            return;
        }
        if (this.isDelete()) {
            return;
        }
        if (this.isEdit()) {
            return;
        }
        if (this.isOpenReport()) {
            return;
        }
        if (this.isEditLabel()) {
            return;
        }
        if (this.isMoveNode()) {
            return;
        }
        if (this.isPasteNode()) {
            return;
        }
        if (this.isAddLink()) {
            return;
        }
        if (this.isGotoLinked()) {
            return;
        }
        if (this.isUnknownVariant()) {
            return;
        }
        throw Err.errM(this);
    }
    /// <summary>
    /// Each is-test compares variant with the index fixed in the constant table, e.g. createOpen()
    /// holds 2, so only isOpen is true for it.
    /// </summary>
    public virtual bool isClose() {
        return this.variant == 0;
    }
    public virtual bool isNew() {
        return this.variant == 1;
    }
    public virtual bool isOpen() {
        return this.variant == 2;
    }
    public virtual bool isSave() {
        return this.variant == 3;
    }
    public virtual bool isSaveAs() {
        return this.variant == 4;
    }
    public virtual bool isCreateDir() {
        return this.variant == 5;
    }
    public virtual bool isCreateReport() {
        return this.variant == 6;
    }
    public virtual bool isDelete() {
        return this.variant == 7;
    }
    public virtual bool isEdit() {
        return this.variant == 8;
    }
    public virtual bool isOpenReport() {
        return this.variant == 9;
    }
    public virtual bool isEditLabel() {
        return this.variant == 10;
    }
    public virtual bool isMoveNode() {
        return this.variant == 11;
    }
    public virtual bool isPasteNode() {
        return this.variant == 12;
    }
    public virtual bool isAddLink() {
        return this.variant == 13;
    }
    public virtual bool isGotoLinked() {
        return this.variant == 14;
    }
    public virtual bool isUnknownVariant() {
        return this.variant == 15;
    }
    /// <summary>
    /// Gives the variant's schema name, the same text getVariantName reports and
    /// untypedVariantConstr accepts; e.g. variant 4 yields "saveAs".
    /// </summary>
    public override String ToString() {
        if (this.isClose()) {
            return "close";
        }
        if (this.isNew()) {
            return "new";
        }
        if (this.isOpen()) {
            return "open";
        }
        if (this.isSave()) {
            return "save";
        }
        if (this.isSaveAs()) {
            return "saveAs";
        }
        if (this.isCreateDir()) {
            return "createDir";
        }
        if (this.isCreateReport()) {
            return "createReport";
        }
        if (this.isDelete()) {
            return "delete";
        }
        if (this.isEdit()) {
            return "edit";
        }
        if (this.isOpenReport()) {
            return "openReport";
        }
        if (this.isEditLabel()) {
            return "editLabel";
        }
        if (this.isMoveNode()) {
            return "moveNode";
        }
        if (this.isPasteNode()) {
            return "pasteNode";
        }
        if (this.isAddLink()) {
            return "addLink";
        }
        if (this.isGotoLinked()) {
            return "gotoLinked";
        }
        if (this.isUnknownVariant()) {
            return "unknownVariant";
        }
        throw SchemaException.err();
    }
    /// <summary>
    /// Compares by variant index only, so null gives false and two values of the same variant are
    /// equal whether or not they are the same reference.
    /// </summary>
    public virtual bool eq(RepositoryAction obj) {
        if (obj == null) {
            return false;
        }
        return this.variant == obj.variant;
    }
    /// <summary>
    /// The is-check is false for null and for other types, so eq only receives a RepositoryAction.
    /// </summary>
    public override bool Equals(Object obj) {
        return obj is RepositoryAction && this.eq((RepositoryAction)obj);
    }
    public override int GetHashCode() {
        // By precedence this is (variant * (variant - 79) + 1601) XOR the type constant. The left
        // part is 1601 for close, 1523 for new and 1447 for open; v * (v - 79) repeats only for v
        // and 79 - v, so all sixteen variants get distinct hashes.
        return this.variant * (this.variant - 79) + 1601 ^ 693922368;
    }
    /// <summary>
    ///*
    /// Returns a traverser for this value.
    /// 
    /// @return   a traverser
    /// </summary>
    public virtual SchemaTraverser traverser() {
        // The wrapped VariantTraverserImpl reports the variant name and no nested value.
        return new SchemaTraverser(new RepositoryAction.VariantTraverserImpl(this));
    }
    [JavaFlags(25)]
    public static RepositoryAction.Constr constructor() {
        // Each call gives a fresh, empty builder; a builder produces one result and has no way to
        // be reset.
        return new RepositoryAction.Constr();
    }
    [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    [JavaFlags(41)]
    public class Constr {
        /// <summary>
        /// Variant index chosen by name, or -1 while no name has been chosen.
        /// </summary>
        private int chosen;
        /// <summary>
        /// Filled by done and null until then, which dispose checks.
        /// </summary>
        private RepositoryAction resultOrNull;
        [JavaFlags(2)]
        public Constr() {
            this.chosen = -1;
            this.resultOrNull = null;
        }
        public virtual UntypedConstr asUntyped() {
            // The untyped view drives this builder through VariantConstrImpl, which writes chosen
            // and resultOrNull on this object.
            return new UntypedConstr(new RepositoryAction.Constr.VariantConstrImpl(this));
        }
        /// <summary>
        ///*
        /// @return   the unnamed instance
        ///           that the selected constructor returned
        /// </summary>
        public virtual RepositoryAction dispose() {
            // The ensure guard requires done to have run first, so the order is: choose a name,
            // call done, then dispose.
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
        [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), InnerAttribute()]
        public class VariantConstrImpl : VariantConstr {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private RepositoryAction.Constr owner;
            /// <summary>
            /// No variant of this type is built from a nested value, so this path always throws and
            /// callers choose by name with untypedVariantConstr.
            /// </summary>
            public virtual UntypedConstr typedVariantConstr(String variantName) {
                throw SchemaException.err();
            }
            public virtual void untypedVariantConstr(String variantName) {
                // A builder takes one name only; a second call finds chosen already set and fails
                // this guard.
                SchemaException.ensure(this.owner.chosen == -1);
                // Names are matched case-sensitively against the same spellings ToString uses and
                // map to the constant table's indexes, e.g. "moveNode" sets 11.
                if (variantName.Equals("close")) {
                    this.owner.chosen = 0;
                }
                else if (variantName.Equals("new")) {
                    this.owner.chosen = 1;
                }
                else if (variantName.Equals("open")) {
                    this.owner.chosen = 2;
                }
                else if (variantName.Equals("save")) {
                    this.owner.chosen = 3;
                }
                else if (variantName.Equals("saveAs")) {
                    this.owner.chosen = 4;
                }
                else if (variantName.Equals("createDir")) {
                    this.owner.chosen = 5;
                }
                else if (variantName.Equals("createReport")) {
                    this.owner.chosen = 6;
                }
                else if (variantName.Equals("delete")) {
                    this.owner.chosen = 7;
                }
                else if (variantName.Equals("edit")) {
                    this.owner.chosen = 8;
                }
                else if (variantName.Equals("openReport")) {
                    this.owner.chosen = 9;
                }
                else if (variantName.Equals("editLabel")) {
                    this.owner.chosen = 10;
                }
                else if (variantName.Equals("moveNode")) {
                    this.owner.chosen = 11;
                }
                else if (variantName.Equals("pasteNode")) {
                    this.owner.chosen = 12;
                }
                else if (variantName.Equals("addLink")) {
                    this.owner.chosen = 13;
                }
                else if (variantName.Equals("gotoLinked")) {
                    this.owner.chosen = 14;
                }
                else {
                    // A name matching none of the sixteen raises a schema error and leaves chosen
                    // at -1.
                    if (!variantName.Equals("unknownVariant")) {
                        throw SchemaException.err();
                    }
                    this.owner.chosen = 15;
                }
            }
            public virtual void done() {
                // done may succeed only once; a second call finds resultOrNull already set and
                // fails.
                SchemaException.ensure(this.owner.resultOrNull == null);
                // Maps the chosen index to the shared constant, so a rebuilt value is the same
                // reference as the one that was traversed.
                switch (this.owner.chosen) {
                    case 0: {
                        this.owner.resultOrNull = RepositoryAction.createClose();
                        break;
                    }
                case 1: {
                        this.owner.resultOrNull = RepositoryAction.createNew();
                        break;
                    }
                case 2: {
                        this.owner.resultOrNull = RepositoryAction.createOpen();
                        break;
                    }
                case 3: {
                        this.owner.resultOrNull = RepositoryAction.createSave();
                        break;
                    }
                case 4: {
                        this.owner.resultOrNull = RepositoryAction.createSaveAs();
                        break;
                    }
                case 5: {
                        this.owner.resultOrNull = RepositoryAction.createCreateDir();
                        break;
                    }
                case 6: {
                        this.owner.resultOrNull = RepositoryAction.createCreateReport();
                        break;
                    }
                case 7: {
                        this.owner.resultOrNull = RepositoryAction.createDelete();
                        break;
                    }
                case 8: {
                        this.owner.resultOrNull = RepositoryAction.createEdit();
                        break;
                    }
                case 9: {
                        this.owner.resultOrNull = RepositoryAction.createOpenReport();
                        break;
                    }
                case 10: {
                        this.owner.resultOrNull = RepositoryAction.createEditLabel();
                        break;
                    }
                case 11: {
                        this.owner.resultOrNull = RepositoryAction.createMoveNode();
                        break;
                    }
                case 12: {
                        this.owner.resultOrNull = RepositoryAction.createPasteNode();
                        break;
                    }
                case 13: {
                        this.owner.resultOrNull = RepositoryAction.createAddLink();
                        break;
                    }
                case 14: {
                        this.owner.resultOrNull = RepositoryAction.createGotoLinked();
                        break;
                    }
                case 15: {
                        this.owner.resultOrNull = RepositoryAction.createUnknownVariant();
                        break;
                    }
                default: {
                        // Reached when done is called before any name was chosen, since chosen is
                        // then still -1.
                        throw SchemaException.err();
                    }
                }
            }
            public VariantConstrImpl(RepositoryAction.Constr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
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
    [JavaFlags(32), InnerAttribute(), JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
    public class VariantTraverserImpl : VariantTraverser {
        [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
        private RepositoryAction value;
        public virtual SchemaTraverser tryGetValue() {
            // Variants carry no nested value, so there is nothing to traverse below the name.
            return null;
        }
        public virtual String getVariantName() {
            // Same mapping as ToString, which keeps these names valid input for
            // untypedVariantConstr when rebuilding.
            if (this.value.isClose()) {
                return "close";
            }
            if (this.value.isNew()) {
                return "new";
            }
            if (this.value.isOpen()) {
                return "open";
            }
            if (this.value.isSave()) {
                return "save";
            }
            if (this.value.isSaveAs()) {
                return "saveAs";
            }
            if (this.value.isCreateDir()) {
                return "createDir";
            }
            if (this.value.isCreateReport()) {
                return "createReport";
            }
            if (this.value.isDelete()) {
                return "delete";
            }
            if (this.value.isEdit()) {
                return "edit";
            }
            if (this.value.isOpenReport()) {
                return "openReport";
            }
            if (this.value.isEditLabel()) {
                return "editLabel";
            }
            if (this.value.isMoveNode()) {
                return "moveNode";
            }
            if (this.value.isPasteNode()) {
                return "pasteNode";
            }
            if (this.value.isAddLink()) {
                return "addLink";
            }
            if (this.value.isGotoLinked()) {
                return "gotoLinked";
            }
            if (this.value.isUnknownVariant()) {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }
        public VariantTraverserImpl(RepositoryAction value) {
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
