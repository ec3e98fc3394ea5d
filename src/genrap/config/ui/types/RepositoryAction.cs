/*
 * Encodes fifteen actions (close, new, open, save, saveAs, createDir, createReport, delete, edit,
 * openReport, editLabel, moveNode, pasteNode, addLink, gotoLinked) as an immutable value holding
 * one integer variant from 0 to 14. Each variant is created once as a shared constant and handed
 * out by its create method. The is-tests map each number to its action, and match, ToString and
 * the equality methods build on those tests. Adding an action therefore means adding a constant, a
 * factory, an is-test and a branch in both match and ToString.
 */
namespace genrap.config.ui.types {

    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    public class RepositoryAction : ImmObject {

        private const int TYPE_HASH = 693922368;

        /// <summary>
        /// Numbering runs in declaration order from 0 (close) to 14 (gotoLinked), and each is-test
        /// below compares against the same number, so renumbering a constant must be matched in its
        /// is-test.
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

        /// <summary>
        /// This is the sole state of an instance, and equality and hashing read nothing else.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// The constructor is private by default, so no code outside the class can create a variant
        /// beyond the fifteen constants.
        /// </summary>
        RepositoryAction(int variant) {
            this.variant = variant;
        }

        /// <summary>
        /// The factories return the shared constants rather than new objects, so createSave() ==
        /// createSave() holds by reference as well as by eq.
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

        /// <summary>
        /// Tests the variants in order from 0 through 14 and returns at the first match. Only a
        /// variant outside that range reaches the Err.errM throw, which makes this a guard that the
        /// value is one of the known actions.
        /// </summary>
        public virtual void match() {
            if (isClose()) {
                return;
            }
            if (isNew()) {
                return;
            }
            if (isOpen()) {
                return;
            }
            if (isSave()) {
                return;
            }
            if (isSaveAs()) {
                return;
            }
            if (isCreateDir()) {
                return;
            }
            if (isCreateReport()) {
                return;
            }
            if (isDelete()) {
                return;
            }
            if (isEdit()) {
                return;
            }
            if (isOpenReport()) {
                return;
            }
            if (isEditLabel()) {
                return;
            }
            if (isMoveNode()) {
                return;
            }
            if (isPasteNode()) {
                return;
            }
            if (isAddLink()) {
                return;
            }
            if (isGotoLinked()) {
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Each is-test is a plain comparison of the variant with its fixed number, so exactly one
        /// of them is true for any of the fifteen constants.
        /// </summary>
        public virtual bool isClose() {
            return variant == 0;
        }

        public virtual bool isNew() {
            return variant == 1;
        }

        public virtual bool isOpen() {
            return variant == 2;
        }

        public virtual bool isSave() {
            return variant == 3;
        }

        public virtual bool isSaveAs() {
            return variant == 4;
        }

        public virtual bool isCreateDir() {
            return variant == 5;
        }

        public virtual bool isCreateReport() {
            return variant == 6;
        }

        public virtual bool isDelete() {
            return variant == 7;
        }

        public virtual bool isEdit() {
            return variant == 8;
        }

        public virtual bool isOpenReport() {
            return variant == 9;
        }

        public virtual bool isEditLabel() {
            return variant == 10;
        }

        public virtual bool isMoveNode() {
            return variant == 11;
        }

        public virtual bool isPasteNode() {
            return variant == 12;
        }

        public virtual bool isAddLink() {
            return variant == 13;
        }

        public virtual bool isGotoLinked() {
            return variant == 14;
        }

        /// <summary>
        /// Maps the variant to its action name in the same order as match; for example, variant 4
        /// gives "saveAs" and 14 gives "gotoLinked". A variant without a name throws
        /// SchemaException.err() rather than returning text.
        /// </summary>
        public override string ToString() {
            if (isClose()) {
                return "close";
            }
            if (isNew()) {
                return "new";
            }
            if (isOpen()) {
                return "open";
            }
            if (isSave()) {
                return "save";
            }
            if (isSaveAs()) {
                return "saveAs";
            }
            if (isCreateDir()) {
                return "createDir";
            }
            if (isCreateReport()) {
                return "createReport";
            }
            if (isDelete()) {
                return "delete";
            }
            if (isEdit()) {
                return "edit";
            }
            if (isOpenReport()) {
                return "openReport";
            }
            if (isEditLabel()) {
                return "editLabel";
            }
            if (isMoveNode()) {
                return "moveNode";
            }
            if (isPasteNode()) {
                return "pasteNode";
            }
            if (isAddLink()) {
                return "addLink";
            }
            if (isGotoLinked()) {
                return "gotoLinked";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Null yields false; otherwise two instances are equal exactly when their variants are,
        /// independent of object identity.
        /// </summary>
        public virtual bool eq(RepositoryAction obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }

        /// <summary>
        /// The is check rejects null and unrelated types before the cast, so Equals does not throw
        /// on foreign arguments.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is RepositoryAction && eq((RepositoryAction)obj);
        }

        /// <summary>
        /// Evaluated as (variant * (variant - 79) + 1601) ^ TYPE_HASH. For example, variant 3 gives
        /// 3 * -76 + 1601 = 1373 and variant 14 gives 14 * -65 + 1601 = 691, each then XORed with
        /// the type constant.
        /// </summary>
        public override int GetHashCode() {
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
    }
}
