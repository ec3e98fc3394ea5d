/*
 * Immutable value for an add-group-item command, carrying a user id, a GroupCmdItem and a
 * NewElemStyle. create checks each argument is non-null with SchemaException.ensure, and each set
 * method builds a new instance with one field swapped. eq compares userId, then item, then style.
 * The hash is built lazily from the three fields and kept in hash.
 */
using System.Text;
using com.ms.vjsharp.lang;
using genrap.manip.intf.types;
using genrap.reportschema;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	public class AddGroupItemCmd : ImmObject {
		private const int TYPE_HASH = -1449062199;
		/// <summary>
		/// 0 marks an uncomputed hash. GetHashCode fills it on first use.
		/// </summary>
		private int hash;
		private readonly string userId;
		private readonly GroupCmdItem item;
		private readonly NewElemStyle style;

		/// <summary>
		/// Performs no checks of its own. It is reached only through create or a set method, and
		/// those have already checked the arguments.
		/// </summary>
		private AddGroupItemCmd(string userId,
				GroupCmdItem item,
				NewElemStyle style) {
			hash = 0;
			this.userId = userId;
			this.item = item;
			this.style = style;
		}

		public static AddGroupItemCmd create(string userId,
				GroupCmdItem item,
				NewElemStyle style) {
			SchemaException.ensure(userId != null);
			SchemaException.ensure(item != null);
			SchemaException.ensure(style != null);
			return new AddGroupItemCmd(userId, item, style);
		}

		public virtual string getUserId() {
			return userId;
		}

		public virtual GroupCmdItem getItem() {
			return item;
		}

		public virtual NewElemStyle getStyle() {
			return style;
		}

		/// <summary>
		/// The copy keeps item and style from this instance. Only the new userId needs checking.
		/// </summary>
		public virtual AddGroupItemCmd setUserId(string userId) {
			SchemaException.ensure(userId != null);
			return new AddGroupItemCmd(userId, item, style);
		}

		public virtual AddGroupItemCmd setItem(GroupCmdItem item) {
			SchemaException.ensure(item != null);
			return new AddGroupItemCmd(userId, item, style);
		}

		public virtual AddGroupItemCmd setStyle(NewElemStyle style) {
			SchemaException.ensure(style != null);
			return new AddGroupItemCmd(userId, item, style);
		}

		public override bool Equals(object obj) {
			return (obj is AddGroupItemCmd) && (eq((AddGroupItemCmd)obj));
		}

		/// <summary>
		/// Returns false for null and true for the same reference. Any other argument is compared
		/// field by field.
		/// </summary>
		public virtual bool eq(AddGroupItemCmd obj) {
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			return eqUserId(this, obj)
				&& eqItem(this, obj)
				&& eqStyle(this, obj);
		}

		private static bool eqUserId(AddGroupItemCmd o1, AddGroupItemCmd o2) {
			string v1 = o1.getUserId();
			string v2 = o2.getUserId();
			return (v1 == null)? (v2 == null): ((v2 != null) && v1.Equals(v2));
		}

		private static bool eqItem(AddGroupItemCmd o1, AddGroupItemCmd o2) {
			GroupCmdItem v1 = o1.getItem();
			GroupCmdItem v2 = o2.getItem();
			return (v1 == null)? (v2 == null): ((v2 != null) && v1.eq(v2));
		}

		private static bool eqStyle(AddGroupItemCmd o1, AddGroupItemCmd o2) {
			NewElemStyle v1 = o1.getStyle();
			NewElemStyle v2 = o2.getStyle();
			return (v1 == null)? (v2 == null): ((v2 != null) && v1.eq(v2));
		}

		public override string ToString() {
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("userId="); buf.Append(getUserId());
			buf.Append(", ");
			buf.Append("item="); buf.Append(getItem());
			buf.Append(", ");
			buf.Append("style="); buf.Append(getStyle());
			buf.Append("}");
			return buf.ToString();
		}

		/// <summary>
		/// The userId and style terms use the same offsets as in AddExprCmd, so only TYPE_HASH and
		/// the item term set the two types' hashes apart. Equals still checks the type first.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int result = TYPE_HASH;
				result = result ^ (StringImpl.hashCode(userId) + 2134472598);
				result = result ^ (item.GetHashCode() + -605955997);
				result = result ^ (style.GetHashCode() + -1595512223);
				// A zero result is swapped for TYPE_HASH so the cached value never reads as
				// uncomputed.
				hash = (result != 0)? result: TYPE_HASH;
			}
			return hash;
		}
	}
}
