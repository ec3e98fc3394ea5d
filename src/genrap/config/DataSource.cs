/*
 * Immutable pair of a data-source name and its DataSourceBody, built through create, which rejects
 * null arguments. setName and setBody each return a new instance with one part replaced, leaving
 * the receiver unchanged. Equality compares the name by character content and the body through
 * DataSourceBody.eq. The hash combines both parts and is cached after the first call.
 */
namespace genrap.config {
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using java.lang;
	using java.util;
	using ocean.common;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataSource : ImmObject {
	
		private const int TYPE_HASH = -1029031803;
	
		/// <summary>
		/// Lazily filled hash cache, where 0 means not yet computed.
		/// </summary>
		private int hash = 0;
		private readonly string name;
		private readonly DataSourceBody body;
	
		private DataSource(string name, DataSourceBody body) {
			this.hash = 0;
			this.name = name;
			this.body = body;
		}
	
		public static DataSource create(string name, DataSourceBody body) {
			SchemaException.ensure(name != null);
			SchemaException.ensure(body != null);
			return new DataSource(name, body);
		}
	
		public virtual string getName() {
			return this.name;
		}
	
		public virtual DataSourceBody getBody() {
			return this.body;
		}
	
		public virtual DataSource setName(string name) {
			SchemaException.ensure(name != null);
			return new DataSource(name, body);
		}
	
		public virtual DataSource setBody(DataSourceBody body) {
			SchemaException.ensure(body != null);
			return new DataSource(name, body);
		}
	
		public override bool Equals(object obj) {
			return obj is DataSource && eq((DataSource)obj);
		}
	
		public virtual bool eq(DataSource obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			// Both the name and the body must match; the name is also the key under which
			// DataSources stores an instance.
			if (!eqName(this, obj) || !eqBody(this, obj)) return false;
			return true;
		}
	
		private static bool eqName(DataSource o1, DataSource o2) {
			string xo1 = o1.getName();
			string xo2 = o2.getName();
			if (xo1 == null ? xo2 != null : (xo2 == null || !com.ms.vjsharp.lang.StringImpl.equals(xo1, xo2))) return false;
			return true;
		}
	
		private static bool eqBody(DataSource o1, DataSource o2) {
			DataSourceBody xo1 = o1.getBody();
			DataSourceBody xo2 = o2.getBody();
			if (xo1 == null ? xo2 != null : (xo2 == null || !xo1.eq(xo2))) return false;
			return true;
		}
	
		public override string ToString() {
			StringBuffer b = new StringBuffer();
			b.append("{");
			b.append("name=");
			b.append(this.getName());
			b.append(", ");
			b.append("body=");
			b.append(this.getBody());
			b.append("}");
			return b.ToString();
		}
	
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// Each part's hash is shifted by a fixed offset and XORed into TYPE_HASH; a zero
				// result is stored as TYPE_HASH so the cache is not mistaken for empty.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061;
				h ^= (body).GetHashCode() + -606169358;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			// If this call throws, the shallow copy below is never made.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	
	}
}
