/*
 * Wraps one non-null FSPath as an immutable command with value equality and a cached hash. It
 * mirrors GrsPathCmd field for field but is a separate type, so Equals between the two returns
 * false.
 */
namespace genrap.logic.intf.appliers {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ImagesPathCmd : schema.runtime.datatypes.ImmObject {
		const int TYPE_HASH = 1533478173;
		int hash;
		readonly FSPath path;
		
		ImagesPathCmd(FSPath path) {
			this.hash = 0;
			this.path = path;
		}
		public static ImagesPathCmd create(FSPath path) {
			// Null paths are rejected here and in setPath, which lets GetHashCode dereference path
			// directly.
			schema.runtime.err.SchemaException.ensure(path != null);
			return new ImagesPathCmd(path);
		}
		public virtual FSPath getPath() {
			return path;
		}
		public virtual ImagesPathCmd setPath(FSPath path) {
			schema.runtime.err.SchemaException.ensure(path != null);
			return new ImagesPathCmd(path);
		}
		public override bool Equals(object obj) {
			return ((obj is ImagesPathCmd) && (eq((ImagesPathCmd)(obj))));
		}
		public virtual bool eq(ImagesPathCmd obj) {
			if (obj == null) return false;
			if (((ImagesPathCmd)this == (ImagesPathCmd)(obj))) return true;
			return (eqPath(this, obj));
		}
		static bool eqPath(ImagesPathCmd o1, ImagesPathCmd o2) {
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
				// Uses the same path offset as GrsPathCmd but a different seed, so the same path
				// hashes differently in the two command types.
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
