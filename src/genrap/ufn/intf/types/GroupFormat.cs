/*
 * Immutable value pairing an integer group with a separator string. Instances come only from
 * create. Each set method returns a fresh copy with one field replaced, so no instance changes
 * after it is built. Equality, ToString and the lazily cached hash all derive from the two fields.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufn.intf.types {
    public class GroupFormat : ImmObject {
        /// <summary>
        /// Any int is accepted; neither create nor setGroup puts a range on it.
        /// </summary>
        private readonly int group;
        private readonly string groupSep;

        private const int TYPE_HASH = 2050385718;
        /// <summary>
        /// Cached hash, where 0 means not yet computed. Every constructor starts it at 0, so copies
        /// made by the setters compute their own hash afresh.
        /// </summary>
        private int hash;

        private GroupFormat(int group, string groupSep) {
            this.hash = 0;
            this.group = group;
            this.groupSep = groupSep;
        }

        public static GroupFormat create(int group, string groupSep) {
            SchemaException.ensure(true);
            // Only a null separator is rejected; an empty string passes.
            SchemaException.ensure(groupSep != null);
            return new GroupFormat(group, groupSep);
        }

        public virtual int getGroup() {
            return this.group;
        }

        public virtual string getGroupSep() {
            return this.groupSep;
        }

        public virtual GroupFormat setGroup(int group) {
            SchemaException.ensure(true);
            return new GroupFormat(group, this.groupSep);
        }

        public virtual GroupFormat setGroupSep(string groupSep) {
            SchemaException.ensure(groupSep != null);
            return new GroupFormat(this.group, groupSep);
        }

        #region Standard value object implementation - Equals, ToString, GetHashCode

        public override bool Equals(object obj) {
            return obj is GroupFormat && eq((GroupFormat)obj);
        }

        public virtual bool eq(GroupFormat obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                // shortcut
                return true;
            }

            return eqGroup(this, obj) && eqGroupSep(this, obj);
        }

        private static bool eqGroup(GroupFormat o1, GroupFormat o2) {
            int o1x = o1.getGroup();
            int o2x = o2.getGroup();
            return (o1x == o2x);
        }

        private static bool eqGroupSep(GroupFormat o1, GroupFormat o2) {
            String o1x = o1.getGroupSep();
            String o2x = o2.getGroupSep();
            // This comparison tolerates nulls, although create and setGroupSep never let a null
            // separator in. String Equals here is case-sensitive.
            return (o1x == null ? (o2x == null) : o2x != null && o1x.Equals(o2x));
        }

        public override String ToString() {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("group=");
            buf.Append(this.getGroup());
            buf.Append(", ");
            buf.Append("groupSep=");
            buf.Append(this.getGroupSep());
            buf.Append("}");
            return buf.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                int value = TYPE_HASH;
                // Each field is offset by its own constant before it is XORed in, so group 0 still
                // changes the value.
                value = value ^ (this.group + -1606663377);
                value = value ^ ((this.groupSep != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.groupSep) : 0) + -993034577);
                // If the mix comes out as 0, TYPE_HASH is stored instead, because a stored 0 would
                // read as not cached and force a recompute on every call.
                this.hash = value != 0 ? value : TYPE_HASH;
            }
            return this.hash;
        }

        #endregion

    }
}
