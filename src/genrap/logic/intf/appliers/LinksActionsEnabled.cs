/*
 * Holds three independent flags for link actions, add, edit and delete, as one immutable value.
 * create takes all three, and each set* method returns a copy with one flag changed. Equality
 * requires all three flags to match, and the hash is computed once and cached.
 */
using System;
using System.Text;
using schema.runtime.datatypes;

namespace genrap.logic.intf.appliers
{
    public class LinksActionsEnabled : ImmObject
    {
        /// <summary>
        /// Any combination of the three bools is accepted, so there is nothing to validate.
        /// </summary>
        public static LinksActionsEnabled create(bool add, bool edit, bool delete)
        {
            return new LinksActionsEnabled(add, edit, delete);
        }

        public virtual bool getAdd()
        {
            return add;
        }

        public virtual bool getEdit()
        {
            return edit;
        }

        public virtual bool getDelete()
        {
            return delete;
        }

        /// <summary>
        /// Copy-with: only add is replaced, and edit and delete come from the receiver.
        /// </summary>
        public virtual LinksActionsEnabled setAdd(bool add)
        {
            return new LinksActionsEnabled(add, edit, delete);
        }

        public virtual LinksActionsEnabled setEdit(bool edit)
        {
            return new LinksActionsEnabled(add, edit, delete);
        }

        public virtual LinksActionsEnabled setDelete(bool delete)
        {
            return new LinksActionsEnabled(add, edit, delete);
        }

        public override bool Equals(Object obj)
        {
            return obj is LinksActionsEnabled && eq((LinksActionsEnabled) obj);
        }

        /// <summary>
        /// After the null and same-reference shortcuts, the flags are compared in add, edit, delete
        /// order, and the first mismatch ends the check.
        /// </summary>
        public virtual bool eq(LinksActionsEnabled obj)
        {
			if (obj == null) return false;

			if (ReferenceEquals(this, obj)) return true;

			return EqAdd(this, obj) && EqEdit(this, obj) && EqDelete(this, obj);
        }

        private static bool EqAdd(LinksActionsEnabled o1, LinksActionsEnabled o2)
        {
            return o1.getAdd() == o2.getAdd();
        }

        private static bool EqEdit(LinksActionsEnabled o1, LinksActionsEnabled o2)
        {
            return o1.getEdit() == o2.getEdit();
        }

        private static bool EqDelete(LinksActionsEnabled o1, LinksActionsEnabled o2)
        {
            return o1.getDelete() == o2.getDelete();
        }

        /// <summary>
        /// Example output: {add=true, edit=false, delete=true}.
        /// </summary>
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("add=");
            buf.Append(getAdd() ? "true" : "false");
            buf.Append(", ");
            buf.Append("edit=");
            buf.Append(getEdit() ? "true" : "false");
            buf.Append(", ");
            buf.Append("delete=");
            buf.Append(getDelete() ? "true" : "false");
            buf.Append("}");
            return buf.ToString();
        }

        private const int TYPE_HASH = 1877450621;

        /// <summary>
        /// Cache for GetHashCode, where 0 means not yet computed.
        /// </summary>
        private int hash = 0;

        private readonly bool add;

        private readonly bool edit;

        private readonly bool delete;

        private LinksActionsEnabled(bool add, bool edit, bool delete)
        {
            this.add = add;
            this.edit = edit;
            this.delete = delete;
        }

        /// <summary>
        /// Each flag XORs in either a fixed constant or its bitwise complement; add, for example,
        /// uses -1227370834 for false and 1227370833 for true, so flipping any one flag flips every
        /// bit of the result.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashCode = TYPE_HASH;
                hashCode ^= (add == false ? -1227370834 : 1227370833);
                hashCode ^= (edit == false ? 606090405 : -606090406);
                hashCode ^= (delete == false ? -1635045116 : 1635045115);
                // A zero mix falls back to TYPE_HASH so that 0 keeps meaning not computed.
                hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return hash;
        }

    }
}
