/*
 * Immutable label text paired with an error flag. create and setLabel require a non-null label,
 * and each set- method returns a new instance with one field replaced. Equality compares text and
 * flag, and the hash is computed once and cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.comps.types
{
	public class InfoLabelData : ImmObject {
		private const int TYPE_HASH = -472213616;

		private readonly string label;
		private readonly bool error;
		private int hash;

		private InfoLabelData(string label, bool error) {
			hash = 0;
			this.label = label;
			this.error = error;
		}

		public static InfoLabelData create(string label, bool error) {
			// This non-null guarantee is what allows GetHashCode to call label.GetHashCode
			// directly.
			SchemaException.ensure(label != null);
			SchemaException.ensure(true);
			return new InfoLabelData(label, error);
		}

		public virtual string getLabel() {
			return label;
		}

		public virtual bool getError() {
			return error;
		}

		public virtual InfoLabelData setLabel(string label) {
			SchemaException.ensure(label != null);
			return new InfoLabelData(label, error);
		}

		public virtual InfoLabelData setError(bool error) {
			SchemaException.ensure(true);
			return new InfoLabelData(label, error);
		}

		public override bool Equals(object obj) {
			return obj is InfoLabelData && eq((InfoLabelData) obj);
		}

		public virtual bool eq(InfoLabelData obj) {
			return obj != null && (this == obj || eqLabel(this, obj) && eqError(this, obj));
		}

		private static bool eqLabel(InfoLabelData o1, InfoLabelData o2) {
			string a = o1.getLabel();
			string b = o2.getLabel();
			// Also treats two nulls as equal, though create and setLabel check against a null
			// label.
			return a == null ? b == null : b != null && a.Equals(b);
		}

		private static bool eqError(InfoLabelData o1, InfoLabelData o2) {
			bool a = o1.getError();
			bool b = o2.getError();
			return a == b;
		}

		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("label=");
			sb.append(getLabel());
			sb.append(", ");
			sb.append("error=");
			sb.append(getError());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				h ^= label.GetHashCode() + -1602565212;
				// The false and true constants differ, so the error flag changes the combined
				// value for the same label.
				h ^= (!error ? 1608507719 : -1608507720);
				// 0 is reserved for an empty cache, so a computed 0 is stored as TYPE_HASH.
				hash = h == 0 ? TYPE_HASH : h;
			}

			return hash;
		}

		public new virtual object MemberwiseClone() {
			return base.MemberwiseClone();
		}
	}
}
