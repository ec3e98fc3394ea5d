/*
 * Models a conditional-selection action as a closed set of nine variants held in an int. The
 * numbering runs add 0, delete 1, moveDown 2, moveUp 3, showDialog 4, copy 5, paste 6,
 * showCondition 7 and gotoCondSel 8. The constructor is private, so callers get one of the shared
 * static instances through the create methods and test them with the is predicates. Equality and
 * hashing use the variant alone, so comparing two shared instances gives the same answer as
 * comparing references. match and ToString recognise each of the nine numbers and throw for any
 * other.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.config.ui.types {
    /// variants: add, delete, moveDown, moveUp, showDialog, copy, paste, showCondition, gotoCondSel

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CondSelAction : ImmObject {
        public new virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        private const int TYPE_HASH = -50167282;

        /// <summary>
        /// Each variant exists once as a static instance, and every create method returns the same
        /// object on each call. Adding a variant means adding a constant, a factory, a predicate,
        /// and branches in match and ToString that all use the same number.
        /// </summary>
        private static readonly CondSelAction CONST_ADD
            = new CondSelAction(0);
        private static readonly CondSelAction CONST_DELETE
            = new CondSelAction(1);
        private static readonly CondSelAction CONST_MOVEDOWN
            = new CondSelAction(2);
        private static readonly CondSelAction CONST_MOVEUP
            = new CondSelAction(3);
        private static readonly CondSelAction CONST_SHOWDIALOG
            = new CondSelAction(4);
        private static readonly CondSelAction CONST_COPY
            = new CondSelAction(5);
        private static readonly CondSelAction CONST_PASTE
            = new CondSelAction(6);
        private static readonly CondSelAction CONST_SHOWCONDITION
            = new CondSelAction(7);
        private static readonly CondSelAction CONST_GOTOCONDSEL
            = new CondSelAction(8);

        /// <summary>
        /// The variant number is the whole state of an instance. The predicates, ToString, eq and
        /// GetHashCode all read this one field, so its number for each variant must agree across
        /// all of them.
        /// </summary>
        private readonly int variant;
        private CondSelAction(int variant) {
            this.variant = variant;
        }

        public static CondSelAction createAdd() {
            return CONST_ADD;
        }

        public static CondSelAction createDelete() {
            return CONST_DELETE;
        }

        public static CondSelAction createMoveDown() {
            return CONST_MOVEDOWN;
        }

        public static CondSelAction createMoveUp() {
            return CONST_MOVEUP;
        }

        public static CondSelAction createShowDialog() {
            return CONST_SHOWDIALOG;
        }

        public static CondSelAction createCopy() {
            return CONST_COPY;
        }

        public static CondSelAction createPaste() {
            return CONST_PASTE;
        }

        public static CondSelAction createShowCondition() {
            return CONST_SHOWCONDITION;
        }

        public static CondSelAction createGotoCondSel() {
            return CONST_GOTOCONDSEL;
        }

        /// <summary>
        /// Checks that the variant is one of the nine known ones and does nothing further. The
        /// empty branches list every case, so a variant that no branch covers falls through to
        /// Err.errM with this instance.
        /// </summary>
        public virtual void match() {
            if (isAdd()) {
            } else if (isDelete()) {
            } else if (isMoveDown()) {
            } else if (isMoveUp()) {
            } else if (isShowDialog()) {
            } else if (isCopy()) {
            } else if (isPaste()) {
            } else if (isShowCondition()) {
            } else if (isGotoCondSel()) {
            } else {
                throw Err.errM(this);
            }
        }

        public virtual bool isAdd() {
            return variant == 0;
        }

        public virtual bool isDelete() {
            return variant == 1;
        }

        public virtual bool isMoveDown() {
            return variant == 2;
        }

        public virtual bool isMoveUp() {
            return variant == 3;
        }

        public virtual bool isShowDialog() {
            return variant == 4;
        }

        public virtual bool isCopy() {
            return variant == 5;
        }

        public virtual bool isPaste() {
            return variant == 6;
        }

        public virtual bool isShowCondition() {
            return variant == 7;
        }

        public virtual bool isGotoCondSel() {
            return variant == 8;
        }

        /// <summary>
        /// Maps each variant to its lower camel-case name, for example variant 4 gives
        /// "showDialog". A number with no branch reaches SchemaException.err instead of returning
        /// text.
        /// </summary>
        public override string ToString() {
            if (isAdd()) {
                return "add";
            }
            if (isDelete()) {
                return "delete";
            }
            if (isMoveDown()) {
                return "moveDown";
            }
            if (isMoveUp()) {
                return "moveUp";
            }
            if (isShowDialog()) {
                return "showDialog";
            }
            if (isCopy()) {
                return "copy";
            }
            if (isPaste()) {
                return "paste";
            }
            if (isShowCondition()) {
                return "showCondition";
            }
            if (isGotoCondSel()) {
                return "gotoCondSel";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// A null argument gives false. Otherwise two actions are equal exactly when their variant
        /// numbers match.
        /// </summary>
        public virtual bool eq(CondSelAction obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return ((obj is CondSelAction) && eq((CondSelAction)obj));
        }

        /// <summary>
        /// The quadratic spreads the variants before the XOR with the type constant. Variant 1
        /// gives 1523, variant 2 gives 1447 and variant 8 gives 1033, each XORed with TYPE_HASH, so
        /// the nine values stay distinct.
        /// </summary>
        public override int GetHashCode() {
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }
    }
}
