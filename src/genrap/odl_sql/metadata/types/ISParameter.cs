/*
 * Describes a parameter as an immutable record of four strings. name, datatype and parameter_mode
 * are required, while dataScale may be null. create and the setters enforce this split,
 * setDataScale accepts null to clear the scale, and every setter returns a new object. Equality
 * compares the four strings in order with string Equals and treats two null scales as equal. The
 * hash code folds all four string hashes into the type constant once and caches the result.
 */
namespace genrap.odl_sql.metadata.types {
	
	
	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class ISParameter : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -1795720801;
		private int hash;
		private readonly string name;
		private readonly string datatype;
		private readonly string parameter_mode;
		/// <summary>
		/// Optional; null means no scale was given, and tryGetDataScale passes that null on to
		/// callers.
		/// </summary>
		private readonly string dataScale;
		
		private ISParameter(string name, string datatype, string parameter_mode, string dataScale) {
			this.hash = 0;
			this.name = name;
			this.datatype = datatype;
			this.parameter_mode = parameter_mode;
			this.dataScale = dataScale;
		}
		
		/// <summary>
		/// Only the first three arguments are checked; dataScaleOrNull is stored as given.
		/// </summary>
		public static ISParameter create(string name, 
				string datatype, 
				string parameter_mode, 
				string dataScaleOrNull) {
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(datatype != null);
			schema.runtime.err.SchemaException.ensure(parameter_mode != null);
			return new ISParameter(name, datatype, parameter_mode, dataScaleOrNull);
		}
		
		public virtual string getName() {
			return name;
		}
		
		public virtual string getDatatype() {
			return datatype;
		}
		
		public virtual string getParameter_mode() {
			return parameter_mode;
		}
		
		public virtual string tryGetDataScale() {
			return dataScale;
		}
		
		public virtual ISParameter setName(string name) {
			schema.runtime.err.SchemaException.ensure(name != null);
			return new ISParameter(name, datatype, parameter_mode, dataScale);
		}
		
		public virtual ISParameter setDatatype(string datatype) {
			schema.runtime.err.SchemaException.ensure(datatype != null);
			return new ISParameter(name, datatype, parameter_mode, dataScale);
		}
		
		public virtual ISParameter setParameter_mode(string parameter_mode) {
			schema.runtime.err.SchemaException.ensure(parameter_mode != null);
			return new ISParameter(name, datatype, parameter_mode, dataScale);
		}
		
		/// <summary>
		/// No null check, unlike the other setters: passing null yields a parameter with no scale.
		/// </summary>
		public virtual ISParameter setDataScale(string dataScaleOrNull) {
			return new ISParameter(name, datatype, parameter_mode, dataScaleOrNull);
		}
		
		public override bool Equals(object obj) {
			return ((obj is ISParameter) && this.eq(((ISParameter)(obj))));
		}
		
		public virtual bool eq(ISParameter obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			// Parts are compared in the order name, datatype, parameter_mode, dataScale, stopping
			// at the first difference.
			return ((((eqName(this, obj) && eqDatatype(this, obj)) 
						&& eqParameter_mode(this, obj)) 
						&& eqDataScale(this, obj)));
		}
		
		private static bool eqName(ISParameter o1, ISParameter o2) {
			string a = o1.getName();
			string b = o2.getName();
			if ((a == null)) {
				return (b == null);
			}
			else {
				return ((b != null) && a.Equals(b));
			}
		}
		
		private static bool eqDatatype(ISParameter o1, ISParameter o2) {
			string a = o1.getDatatype();
			string b = o2.getDatatype();
			if ((a == null)) {
				return (b == null);
			}
			else {
				return ((b != null) && a.Equals(b));
			}
		}
		
		private static bool eqParameter_mode(ISParameter o1, ISParameter o2) {
			string a = o1.getParameter_mode();
			string b = o2.getParameter_mode();
			if ((a == null)) {
				return (b == null);
			}
			else {
				return ((b != null) && a.Equals(b));
			}
		}
		
		/// <summary>
		/// dataScale is the only part that can be null on either side. A null scale matches only
		/// another null scale.
		/// </summary>
		private static bool eqDataScale(ISParameter o1, ISParameter o2) {
			string a = o1.tryGetDataScale();
			string b = o2.tryGetDataScale();
			if ((a == null)) {
				return (b == null);
			}
			else {
				return ((b != null) && a.Equals(b));
			}
		}
		
		public override string ToString() {
			java.lang.StringBuffer me = new java.lang.StringBuffer();
			me.append("{");
			me.append("name=");
			me.append(this.getName());
			me.append(", ");
			me.append("datatype=");
			me.append(this.getDatatype());
			me.append(", ");
			me.append("parameter_mode=");
			me.append(this.getParameter_mode());
			me.append(", ");
			me.append("dataScale=");
			// The scale is appended even when it is null.
			me.append(this.tryGetDataScale());
			me.append("}");
			return me.ToString();
		}
		
		public override int GetHashCode() {
			if ((hash == 0)) {
				int r = TYPE_HASH;
				// Each required string is hashed with StringImpl.hashCode, shifted by its own
				// offset and XORed into r.
				r = (r ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061));
				r = (r ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.datatype) + 290639668));
				r = (r ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.parameter_mode) + -543024695));
				// A null scale still adds its offset alone. Two parameters that match except that
				// only one has a scale get different hashes, unless that scale's StringImpl hash
				// is 0.
				r = (r ^ ((this.dataScale != null) ? (com.ms.vjsharp.lang.StringImpl.hashCode(this.dataScale) + 388749424) : 388749424));
				// Zero is swapped for TYPE_HASH to keep 0 as the not-yet-computed marker.
				hash = ((r != 0) ? r : TYPE_HASH);
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			// The shallow copy shares the four strings and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
