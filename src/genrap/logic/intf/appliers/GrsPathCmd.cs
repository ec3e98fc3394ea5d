/*
 * Wraps a single non-null FSPath in an immutable command object; setPath returns a new command
 * rather than changing this one, and equality delegates to FSPath.eq.
 */
namespace genrap.logic.intf.appliers {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GrsPathCmd : schema.runtime.datatypes.ImmObject {
		const int TYPE_HASH = -1526037267;
		int hash;
		readonly FSPath path;
		
		GrsPathCmd(FSPath path) {
			this.hash = 0;
			this.path = path;
		}
		public static GrsPathCmd create(FSPath path) {
			// A null path is rejected here and in setPath, which lets GetHashCode call
			// path.GetHashCode without a check.
			schema.runtime.err.SchemaException.ensure(path != null);
			return new GrsPathCmd(path);
		}
		public virtual FSPath getPath() {
			return path;
		}
		public virtual GrsPathCmd setPath(FSPath path) {
			schema.runtime.err.SchemaException.ensure(path != null);
			return new GrsPathCmd(path);
		}
		public override bool Equals(object obj) {
			return ((obj is GrsPathCmd) && (eq((GrsPathCmd)(obj))));
		}
		public virtual bool eq(GrsPathCmd obj) {
			if (obj == null) return false;
			if (((GrsPathCmd)this == (GrsPathCmd)(obj))) return true;
			return (eqPath(this, obj));
		}
		static bool eqPath(GrsPathCmd o1, GrsPathCmd o2) {
			FSPath v1 = o1.getPath();
			FSPath v2 = o2.getPath();
			if ((v1 == null)) {
				return (v2 == null);
			}
			else {
				return ((v2 != null) && v1.eq(v2));
			}
		}
		public override string ToString() {
			System.Text.StringBuilder _sb = new System.Text.StringBuilder();
			_sb.Append("{");
			_sb.Append("path=");
			_sb.Append(getPath());
			_sb.Append("}");
			return _sb.ToString();
		}
		public override int GetHashCode() {
			if ((hash == 0)) {
				int h = TYPE_HASH;
				// The path's hash is offset and XORed into the seed; the result is cached in hash,
				// with 0 replaced by TYPE_HASH so the cache stays filled.
				h = h ^ (path.GetHashCode() - 605765259);
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
