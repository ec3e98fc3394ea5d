/*
 * Immutable command value that pairs a user id with the BackgroundStyle to apply. create checks
 * both are non-null, and setUserId and setBackgroundStyle each return a new instance with one
 * field changed. eq compares userId as strings and backgroundStyle through its eq method. ToString
 * prints both fields, and the hash is computed once and cached.
 */
using System.Text;
using com.ms.vjsharp.lang;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	public class ApplyBackgroundStyleCmd : ImmObject {
		private const int TYPE_HASH = 4605189;
		/// <summary>
		/// Starts at 0 and is filled by the first GetHashCode call. It never holds 0 after that.
		/// </summary>
		private int hash;
		private readonly string userId;
		private readonly BackgroundStyle backgroundStyle;

		/// <summary>
		/// Performs no argument checks. Only create and the setters call it, after they have done
		/// their own checks.
		/// </summary>
		private ApplyBackgroundStyleCmd(string userId,
				BackgroundStyle backgroundStyle) {
			hash = 0;
			this.userId = userId;
			this.backgroundStyle = backgroundStyle;
		}

		public static ApplyBackgroundStyleCmd create(string userId,
				BackgroundStyle backgroundStyle) {
			SchemaException.ensure(userId != null);
			SchemaException.ensure(backgroundStyle != null);
			return new ApplyBackgroundStyleCmd(userId, backgroundStyle);
		}

		public virtual string getUserId() {
			return userId;
		}

		public virtual BackgroundStyle getBackgroundStyle() {
			return backgroundStyle;
		}

		/// <summary>
		/// The backgroundStyle is carried over from this instance, so only the new userId is
		/// checked.
		/// </summary>
		public virtual ApplyBackgroundStyleCmd setUserId(string userId) {
			SchemaException.ensure(userId != null);
			return new ApplyBackgroundStyleCmd(userId, backgroundStyle);
		}

		public virtual ApplyBackgroundStyleCmd setBackgroundStyle(BackgroundStyle backgroundStyle) {
			SchemaException.ensure(backgroundStyle != null);
			return new ApplyBackgroundStyleCmd(userId, backgroundStyle);
		}

		public override bool Equals(object obj) {
			return (obj is ApplyBackgroundStyleCmd) && (eq((ApplyBackgroundStyleCmd)obj));
		}

		/// <summary>
		/// Returns true at once for the same reference. Otherwise userId must match before
		/// backgroundStyle is compared.
		/// </summary>
		public virtual bool eq(ApplyBackgroundStyleCmd obj) {
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			return eqUserId(this, obj)
				&& eqBackgroundStyle(this, obj);
		}

		private static bool eqUserId(ApplyBackgroundStyleCmd o1, ApplyBackgroundStyleCmd o2) {
			string v1 = o1.getUserId();
			string v2 = o2.getUserId();
			return (v1 == null)? (v2 == null): ((v2 != null) && v1.Equals(v2));
		}

		private static bool eqBackgroundStyle(ApplyBackgroundStyleCmd o1, ApplyBackgroundStyleCmd o2) {
			BackgroundStyle v1 = o1.getBackgroundStyle();
			BackgroundStyle v2 = o2.getBackgroundStyle();
			return (v1 == null)? (v2 == null): ((v2 != null) && v1.eq(v2));
		}

		public override string ToString() {
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("userId="); buf.Append(getUserId());
			buf.Append(", ");
			buf.Append("backgroundStyle="); buf.Append(getBackgroundStyle());
			buf.Append("}");
			return buf.ToString();
		}

		/// <summary>
		/// userId uses the same offset as in the other command types here, while TYPE_HASH and the
		/// backgroundStyle term are specific to this class. Both fields are dereferenced directly,
		/// relying on the checks in create.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int result = TYPE_HASH;
				result = result ^ (StringImpl.hashCode(userId) + 2134472598);
				result = result ^ (backgroundStyle.GetHashCode() + 881006035);
				// A zero result is replaced by TYPE_HASH so the cached value is never mistaken for
				// "not computed".
				hash = (result != 0)? result: TYPE_HASH;
			}
			return hash;
		}
	}
}
