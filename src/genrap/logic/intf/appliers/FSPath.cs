/*
 * Wraps a non-null string path as an immutable value whose equality and hash follow the string
 * contents. create and setPath both reject null. setPath ignores the current instance and simply
 * builds a new one. The hash is computed on first use and cached.
 */
#pragma warning disable 109
using System;
namespace genrap.logic.intf.appliers {
	
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FSPath : schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = 2083173010;
		
		private int hash = 0;
		
		private readonly string path;
		
		private FSPath(string path) {
			this.path = path;
		}
		
		public static FSPath create(string path) {
			schema.runtime.err.SchemaException.ensure(path != null);
			return new FSPath(path);
		}
		
		public virtual string getPath() {
			return this.path;
		}
		
		/// <summary>
		/// Same as create; nothing from the receiver is reused.
		/// </summary>
		public virtual FSPath setPath(string path) {
			schema.runtime.err.SchemaException.ensure(path != null);
			return new FSPath(path);
		}
		
		public override bool Equals(object obj) {
			return obj is FSPath && eq((FSPath)obj);
		}
		
		public virtual bool eq(FSPath obj) {
			if (obj == null) {
				return false;
			}
			if ((((object)this) == ((object)obj))) {
				return true;
			}
			return eqPath(this, obj);
		}
		
		/// <summary>
		/// Compares with string Equals, which is ordinal and case-sensitive, so "Dir/a" and "dir/a"
		/// count as different paths.
		/// </summary>
		private static bool eqPath(FSPath o1, FSPath o2) {
			string x1 = o1.getPath();
			string x2 = o2.getPath();
			if ((x1 == null)) {
				return (x2 == null);
			}
			return (((x2 != null)) 
						&& x1.Equals(x2));
		}
		
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("path=");
			sb.append(getPath());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				int tmp = TYPE_HASH;
				// Hashes the path string itself, so two FSPath values with equal strings get equal
				// hashes, as Equals requires.
				tmp ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.path) + -605765259);
				// A zero result becomes TYPE_HASH so the cached field never stays at the "not
				// computed" value.
				this.hash = ((tmp != 0) 
							? tmp
							: TYPE_HASH);
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual new object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
#pragma warning restore 109
