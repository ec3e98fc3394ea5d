/*
 * Immutable value holding the parameters of an add-expression command: a user id, an RSCaret
 * position, a kind and a NewElemStyle. The kind is typed as genrap.manip.intf.types.AdvExprKind,
 * not the AdvExprKind declared in this namespace. Instances come from create, which checks every
 * argument is non-null. Each set method returns a fresh copy with one field replaced and leaves
 * this one unchanged. Equality compares the four fields in turn, each through its own eq or
 * Equals, and the hash is computed once and then cached.
 */
using System.Text;
using com.ms.vjsharp.lang;
using genrap.manip.intf.types;
using genrap.reportschema.selAndPtrs;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	public class AddExprCmd : ImmObject {
		private const int TYPE_HASH = -1702280380;
		/// <summary>
		/// Cached hash. 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly string userId;
		private readonly RSCaret caret;
		private readonly genrap.manip.intf.types.AdvExprKind kind;
		private readonly NewElemStyle style;

		/// <summary>
		/// Stores its arguments without checking them. create and the set methods run the non-null
		/// checks before they call it.
		/// </summary>
		private AddExprCmd(string userId,
				RSCaret caret,
				genrap.manip.intf.types.AdvExprKind kind,
				NewElemStyle style) {
			hash = 0;
			this.userId = userId;
			this.caret = caret;
			this.kind = kind;
			this.style = style;
		}

		/// <summary>
		/// The only public way to build an instance. Each argument is checked with
		/// SchemaException.ensure before construction.
		/// </summary>
		public static AddExprCmd create(string userId,
				RSCaret caret,
				genrap.manip.intf.types.AdvExprKind kind,
				NewElemStyle style) {
			SchemaException.ensure(userId != null);
			SchemaException.ensure(caret != null);
			SchemaException.ensure(kind != null);
			SchemaException.ensure(style != null);
			return new AddExprCmd(userId, caret, kind, style);
		}

		public virtual string getUserId() {
			return userId;
		}

		public virtual RSCaret getCaret() {
			return caret;
		}

		public virtual genrap.manip.intf.types.AdvExprKind getKind() {
			return kind;
		}

		public virtual NewElemStyle getStyle() {
			return style;
		}

		/// <summary>
		/// Only the replaced field is checked, because the other three were already checked when
		/// this instance was built.
		/// </summary>
		public virtual AddExprCmd setUserId(string userId) {
			SchemaException.ensure(userId != null);
			return new AddExprCmd(userId, caret, kind, style);
		}

		public virtual AddExprCmd setCaret(RSCaret caret) {
			SchemaException.ensure(caret != null);
			return new AddExprCmd(userId, caret, kind, style);
		}

		public virtual AddExprCmd setKind(genrap.manip.intf.types.AdvExprKind kind) {
			SchemaException.ensure(kind != null);
			return new AddExprCmd(userId, caret, kind, style);
		}

		public virtual AddExprCmd setStyle(NewElemStyle style) {
			SchemaException.ensure(style != null);
			return new AddExprCmd(userId, caret, kind, style);
		}

		public override bool Equals(object obj) {
			return (obj is AddExprCmd) && (eq((AddExprCmd)obj));
		}

		/// <summary>
		/// The reference test is a shortcut for the same instance. Otherwise the field comparisons
		/// run in declaration order and stop at the first mismatch.
		/// </summary>
		public virtual bool eq(AddExprCmd obj) {
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			return eqUserId(this, obj)
				&& eqCaret(this, obj)
				&& eqKind(this, obj)
				&& eqStyle(this, obj);
		}

		private static bool eqUserId(AddExprCmd o1, AddExprCmd o2) {
			string v1 = o1.getUserId();
			string v2 = o2.getUserId();
			// The comparison tolerates null, although create and the setters let no null userId
			// in.
			return (v1 == null)? (v2 == null): ((v2 != null) && v1.Equals(v2));
		}

		private static bool eqCaret(AddExprCmd o1, AddExprCmd o2) {
			RSCaret v1 = o1.getCaret();
			RSCaret v2 = o2.getCaret();
			return (v1 == null)? (v2 == null): ((v2 != null) && v1.eq(v2));
		}

		private static bool eqKind(AddExprCmd o1, AddExprCmd o2) {
			genrap.manip.intf.types.AdvExprKind v1 = o1.getKind();
			genrap.manip.intf.types.AdvExprKind v2 = o2.getKind();
			return (v1 == null)? (v2 == null): ((v2 != null) && v1.eq(v2));
		}

		private static bool eqStyle(AddExprCmd o1, AddExprCmd o2) {
			NewElemStyle v1 = o1.getStyle();
			NewElemStyle v2 = o2.getStyle();
			return (v1 == null)? (v2 == null): ((v2 != null) && v1.eq(v2));
		}

		public override string ToString() {
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("userId="); buf.Append(getUserId());
			buf.Append(", ");
			buf.Append("caret="); buf.Append(getCaret());
			buf.Append(", ");
			buf.Append("kind="); buf.Append(getKind());
			buf.Append(", ");
			buf.Append("style="); buf.Append(getStyle());
			buf.Append("}");
			return buf.ToString();
		}

		/// <summary>
		/// XORs the type seed with each field's hash plus a fixed per-field constant. Fields are
		/// dereferenced directly, which relies on the non-null checks in create.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int result = TYPE_HASH;
				result = result ^ (StringImpl.hashCode(userId) + 2134472598);
				result = result ^ (caret.GetHashCode() + -1610861517);
				result = result ^ (kind.GetHashCode() + -605906716);
				result = result ^ (style.GetHashCode() + -1595512223);
				// A result of 0 would look like "not cached" and be recomputed on every call, so
				// TYPE_HASH is stored in its place.
				hash = (result != 0)? result: TYPE_HASH;
			}
			return hash;
		}
	}
}
