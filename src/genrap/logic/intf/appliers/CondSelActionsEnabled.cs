/*
 * Records six enabled flags as an immutable value: addCondSel, deleteCondSel, moveDownCondSel,
 * moveUpCondSel, showCondSelDialog and paste. Any combination is accepted, and each set method
 * produces a copy with one flag replaced. Equality and hashing cover all six flags. The hash is
 * computed on first request and cached in the hash field, which copies made by the set methods do
 * not inherit.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Text;

namespace genrap.logic.intf.appliers
{
    public class CondSelActionsEnabled : ImmObject
    {
        const int TYPE_HASH = 1687019356;
        /// <summary>
        /// Cached hash code, where zero means not yet computed.
        /// </summary>
        private int hash = 0;

        private readonly bool addCondSel;
        private readonly bool deleteCondSel;
        private readonly bool moveDownCondSel;
        private readonly bool moveUpCondSel;
        private readonly bool showCondSelDialog;
        private readonly bool paste;
        private CondSelActionsEnabled(bool addCondSel, bool deleteCondSel, bool moveDownCondSel, bool moveUpCondSel, bool showCondSelDialog, bool paste)
        {
            this.addCondSel = addCondSel;
            this.deleteCondSel = deleteCondSel;
            this.moveDownCondSel = moveDownCondSel;
            this.moveUpCondSel = moveUpCondSel;
            this.showCondSelDialog = showCondSelDialog;
            this.paste = paste;
        }

        /// <summary>
        /// All 64 flag combinations are accepted; no argument is checked.
        /// </summary>
        public static CondSelActionsEnabled create(bool addCondSel, bool deleteCondSel, bool moveDownCondSel, bool moveUpCondSel, bool showCondSelDialog, bool paste)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new CondSelActionsEnabled(addCondSel, deleteCondSel, moveDownCondSel, moveUpCondSel, showCondSelDialog, paste);
        }

        public virtual bool getAddCondSel()
        {
            return addCondSel;
        }

        public virtual bool getDeleteCondSel()
        {
            return deleteCondSel;
        }

        public virtual bool getMoveDownCondSel()
        {
            return moveDownCondSel;
        }

        public virtual bool getMoveUpCondSel()
        {
            return moveUpCondSel;
        }

        public virtual bool getShowCondSelDialog()
        {
            return showCondSelDialog;
        }

        public virtual bool getPaste()
        {
            return paste;
        }

        /// <summary>
        /// Returns a fresh instance with the other five flags copied, so callers must keep the
        /// returned value; this object does not change.
        /// </summary>
        public virtual CondSelActionsEnabled setAddCondSel(bool addCondSel)
        {
            SchemaException.ensure(true);
            return new CondSelActionsEnabled(addCondSel, deleteCondSel, moveDownCondSel, moveUpCondSel, showCondSelDialog, paste);
        }

        public virtual CondSelActionsEnabled setDeleteCondSel(bool deleteCondSel)
        {
            SchemaException.ensure(true);
            return new CondSelActionsEnabled(addCondSel, deleteCondSel, moveDownCondSel, moveUpCondSel, showCondSelDialog, paste);
        }

        public virtual CondSelActionsEnabled setMoveDownCondSel(bool moveDownCondSel)
        {
            SchemaException.ensure(true);
            return new CondSelActionsEnabled(addCondSel, deleteCondSel, moveDownCondSel, moveUpCondSel, showCondSelDialog, paste);
        }

        public virtual CondSelActionsEnabled setMoveUpCondSel(bool moveUpCondSel)
        {
            SchemaException.ensure(true);
            return new CondSelActionsEnabled(addCondSel, deleteCondSel, moveDownCondSel, moveUpCondSel, showCondSelDialog, paste);
        }

        public virtual CondSelActionsEnabled setShowCondSelDialog(bool showCondSelDialog)
        {
            SchemaException.ensure(true);
            return new CondSelActionsEnabled(addCondSel, deleteCondSel, moveDownCondSel, moveUpCondSel, showCondSelDialog, paste);
        }

        public virtual CondSelActionsEnabled setPaste(bool paste)
        {
            SchemaException.ensure(true);
            return new CondSelActionsEnabled(addCondSel, deleteCondSel, moveDownCondSel, moveUpCondSel, showCondSelDialog, paste);
        }

        public override bool Equals(object obj)
        {
            // The type test rejects null and other types before eq runs, so the cast cannot fail
            // after it.
            return obj is CondSelActionsEnabled && eq((CondSelActionsEnabled)obj);
        }

        public virtual bool eq(CondSelActionsEnabled obj)
        {
            // A null argument is unequal, and the same reference is equal without reading any
            // flag.
            if (obj == null) return false;
            if (this == obj) return true;
            // Flags are checked in declaration order, and the first mismatch ends the comparison.
            return eqAddCondSel(this, obj) && eqDeleteCondSel(this, obj) && eqMoveDownCondSel(this, obj) && eqMoveUpCondSel(this, obj) && eqShowCondSelDialog(this, obj) && eqPaste(this, obj);
        }

        private static bool eqAddCondSel(CondSelActionsEnabled o1, CondSelActionsEnabled o2)
        {
            bool v1 = o1.getAddCondSel();
            bool v2 = o2.getAddCondSel();
            return v1 == v2 ? true : false;
        }

        private static bool eqDeleteCondSel(CondSelActionsEnabled o1, CondSelActionsEnabled o2)
        {
            bool v1 = o1.getDeleteCondSel();
            bool v2 = o2.getDeleteCondSel();
            return v1 == v2 ? true : false;
        }

        private static bool eqMoveDownCondSel(CondSelActionsEnabled o1, CondSelActionsEnabled o2)
        {
            bool v1 = o1.getMoveDownCondSel();
            bool v2 = o2.getMoveDownCondSel();
            return v1 == v2 ? true : false;
        }

        private static bool eqMoveUpCondSel(CondSelActionsEnabled o1, CondSelActionsEnabled o2)
        {
            bool v1 = o1.getMoveUpCondSel();
            bool v2 = o2.getMoveUpCondSel();
            return v1 == v2 ? true : false;
        }

        private static bool eqShowCondSelDialog(CondSelActionsEnabled o1, CondSelActionsEnabled o2)
        {
            bool v1 = o1.getShowCondSelDialog();
            bool v2 = o2.getShowCondSelDialog();
            return v1 == v2 ? true : false;
        }

        private static bool eqPaste(CondSelActionsEnabled o1, CondSelActionsEnabled o2)
        {
            bool v1 = o1.getPaste();
            bool v2 = o2.getPaste();
            return v1 == v2 ? true : false;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            // Each flag is written as a lowercase literal rather than through Append(bool), which
            // would give True or False.
            sb.Append("addCondSel="); sb.Append(getAddCondSel() ? "true" : "false"); sb.Append(", ");
            sb.Append("deleteCondSel="); sb.Append(getDeleteCondSel() ? "true" : "false"); sb.Append(", ");
            sb.Append("moveDownCondSel="); sb.Append(getMoveDownCondSel() ? "true" : "false"); sb.Append(", ");
            sb.Append("moveUpCondSel="); sb.Append(getMoveUpCondSel() ? "true" : "false"); sb.Append(", ");
            sb.Append("showCondSelDialog="); sb.Append(getShowCondSelDialog() ? "true" : "false"); sb.Append(", ");
            sb.Append("paste="); sb.Append(getPaste() ? "true" : "false");
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0) {
                int r = TYPE_HASH;
                // As with the other flags, the two constants here are bitwise complements,
                // 764814151 being ~-764814152. Each flag therefore contributes a different value
                // in each state, and toggling any single flag inverts the whole hash.
                r ^= ((addCondSel) ? 764814151 : -764814152);
                r ^= ((deleteCondSel) ? 2077667933 : -2077667934);
                r ^= ((moveDownCondSel) ? -1257651467 : 1257651466);
                r ^= ((moveUpCondSel) ? 2125781660 : -2125781661);
                r ^= ((showCondSelDialog) ? -1609077261 : 1609077260);
                // Worked case: if only paste changes from false to true, r is XORed with
                // 1598854332 ^ -1598854333, which is -1. This gives the bitwise NOT of the earlier
                // hash.
                r ^= ((paste) ? -1598854333 : 1598854332);
                // A zero result falls back to TYPE_HASH, keeping zero free to mean not yet
                // computed in the check above.
                hash = r != 0 ? r : TYPE_HASH;
            }
            return hash;
        }

    } //class
} //package
