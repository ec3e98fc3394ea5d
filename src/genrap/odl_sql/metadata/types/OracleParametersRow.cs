/*
 * Holds one row describing a routine parameter as nine immutable strings. Seven of them are
 * compulsory, and function_package and dataScale are optional. Instances come only from create,
 * which rejects nulls in the compulsory fields through SchemaException.ensure. Each set method
 * returns a new row built through the private constructor and leaves this one unchanged. Equals
 * and eq compare the nine fields one by one through the eq helpers, GetHashCode mixes the same
 * fields into a cached value, and ToString prints them in declaration order. A new field must
 * therefore be added to the constructor, create, a setter, eq, ToString and GetHashCode together.
 */
#pragma warning disable 1591, 109

namespace genrap.odl_sql.metadata.types
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OracleParametersRow:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode, and also the value stored in place of a mixed hash that comes out
		/// as 0. Changing it changes the hash of every row of this type.
		/// </summary>
		private const int TYPE_HASH = - 361654638;
		
		
		
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. It is the only field that is not
		/// readonly and is written lazily by GetHashCode. Every new instance starts at 0, including
		/// those returned by the set methods, so each copy computes its own hash.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// The compulsory fields stay non-null because create and the setters check them.
		/// function_package and dataScale may be null, as the OrNull parameter names and the tryGet
		/// accessors show.
		/// </summary>
		private readonly System.String function_schema;
		private readonly System.String function_name;
		private readonly System.String function_package;
		private readonly System.String parameter_mode;
		private readonly System.String parameter_name;
		private readonly System.String data_type;
		/// <summary>
		/// position and dataScale are kept as text, so eq compares them as strings: "1" and "01"
		/// are different values.
		/// </summary>
		private readonly System.String position;
		private readonly System.String data_level;
		private readonly System.String dataScale;
		
		/// <summary>
		/// Private, so every instance has passed the null checks in create or in a setter. It
		/// stores the arguments exactly as given and does no checking of its own.
		/// </summary>
		private OracleParametersRow(System.String function_schema,System.String function_name,System.String function_package,System.String parameter_mode,System.String parameter_name,System.String data_type,System.String position,System.String data_level,System.String dataScale)
		{
			hash = 0;
			{
				this.function_schema = function_schema;
				this.function_name = function_name;
				this.function_package = function_package;
				this.parameter_mode = parameter_mode;
				this.parameter_name = parameter_name;
				this.data_type = data_type;
				this.position = position;
				this.data_level = data_level;
				this.dataScale = dataScale;
			}
		}
		
		/// <summary>
		/// The only public way to build a row. Each compulsory argument is checked in order, and
		/// the first null one makes ensure fail before anything is built. The two OrNull arguments
		/// pass through unchecked.
		/// </summary>
		public static genrap.odl_sql.metadata.types.OracleParametersRow create(System.String function_schema,System.String function_name,System.String function_packageOrNull,System.String parameter_mode,System.String parameter_name,System.String data_type,System.String position,System.String data_level,System.String dataScaleOrNull)
		{
			// sprawdzenie COMPULSORY
			schema.runtime.err.SchemaException.ensure(function_schema != null);
			schema.runtime.err.SchemaException.ensure(function_name != null);
			schema.runtime.err.SchemaException.ensure(parameter_mode != null);
			schema.runtime.err.SchemaException.ensure(parameter_name != null);
			schema.runtime.err.SchemaException.ensure(data_type != null);
			schema.runtime.err.SchemaException.ensure(position != null);
			schema.runtime.err.SchemaException.ensure(data_level != null);
			
			return new genrap.odl_sql.metadata.types.OracleParametersRow(function_schema, function_name, function_packageOrNull, parameter_mode, parameter_name, data_type, position, data_level, dataScaleOrNull);
		}
		
		/// <summary>
		/// The get accessors return the stored reference and never return null, since all
		/// construction paths check those fields.
		/// </summary>
		public virtual new System.String getFunction_schema()
		{
			return function_schema;
		}
		public virtual new System.String getFunction_name()
		{
			return function_name;
		}
		/// <summary>
		/// Returns null when the row was built without a package.
		/// </summary>
		public virtual new System.String tryGetFunction_package()
		{
			return function_package;
		}
		public virtual new System.String getParameter_mode()
		{
			return parameter_mode;
		}
		public virtual new System.String getParameter_name()
		{
			return parameter_name;
		}
		public virtual new System.String getData_type()
		{
			return data_type;
		}
		public virtual new System.String getPosition()
		{
			return position;
		}
		public virtual new System.String getData_level()
		{
			return data_level;
		}
		public virtual new System.String tryGetDataScale()
		{
			return dataScale;
		}

		/// <summary>
		/// Copies every other field into a fresh row and leaves this one untouched. Callers must
		/// use the returned row, because a setter whose result is discarded has no effect.
		/// </summary>
		public virtual new genrap.odl_sql.metadata.types.OracleParametersRow setFunction_schema(System.String function_schema)
		{
			// sprawdzenie COMPULSORY
			schema.runtime.err.SchemaException.ensure(function_schema != null);
			
			return new genrap.odl_sql.metadata.types.OracleParametersRow(function_schema, function_name, function_package, parameter_mode, parameter_name, data_type, position, data_level, dataScale);
		}
		public virtual new genrap.odl_sql.metadata.types.OracleParametersRow setFunction_name(System.String function_name)
		{
			// sprawdzenie COMPULSORY
			schema.runtime.err.SchemaException.ensure(function_name != null);
			
			return new genrap.odl_sql.metadata.types.OracleParametersRow(function_schema, function_name, function_package, parameter_mode, parameter_name, data_type, position, data_level, dataScale);
		}
		/// <summary>
		/// Accepts null, which leaves the package empty in the returned row.
		/// </summary>
		public virtual new genrap.odl_sql.metadata.types.OracleParametersRow setFunction_package(System.String function_packageOrNull)
		{
			return new genrap.odl_sql.metadata.types.OracleParametersRow(function_schema, function_name, function_packageOrNull, parameter_mode, parameter_name, data_type, position, data_level, dataScale);
		}
		public virtual new genrap.odl_sql.metadata.types.OracleParametersRow setParameter_mode(System.String parameter_mode)
		{
			// sprawdzenie COMPULSORY
			schema.runtime.err.SchemaException.ensure(parameter_mode != null);
			
			return new genrap.odl_sql.metadata.types.OracleParametersRow(function_schema, function_name, function_package, parameter_mode, parameter_name, data_type, position, data_level, dataScale);
		}
		public virtual new genrap.odl_sql.metadata.types.OracleParametersRow setParameter_name(System.String parameter_name)
		{
			// sprawdzenie COMPULSORY
			schema.runtime.err.SchemaException.ensure(parameter_name != null);
			
			return new genrap.odl_sql.metadata.types.OracleParametersRow(function_schema, function_name, function_package, parameter_mode, parameter_name, data_type, position, data_level, dataScale);
		}
		public virtual new genrap.odl_sql.metadata.types.OracleParametersRow setData_type(System.String data_type)
		{
			// sprawdzenie COMPULSORY
			schema.runtime.err.SchemaException.ensure(data_type != null);
			
			return new genrap.odl_sql.metadata.types.OracleParametersRow(function_schema, function_name, function_package, parameter_mode, parameter_name, data_type, position, data_level, dataScale);
		}
		public virtual new genrap.odl_sql.metadata.types.OracleParametersRow setPosition(System.String position)
		{
			// sprawdzenie COMPULSORY
			schema.runtime.err.SchemaException.ensure(position != null);
			
			return new genrap.odl_sql.metadata.types.OracleParametersRow(function_schema, function_name, function_package, parameter_mode, parameter_name, data_type, position, data_level, dataScale);
		}
		public virtual new genrap.odl_sql.metadata.types.OracleParametersRow setData_level(System.String data_level)
		{
			// sprawdzenie COMPULSORY
			schema.runtime.err.SchemaException.ensure(data_level != null);
			
			return new genrap.odl_sql.metadata.types.OracleParametersRow(function_schema, function_name, function_package, parameter_mode, parameter_name, data_type, position, data_level, dataScale);
		}
		/// <summary>
		/// Accepts null, which leaves the scale empty in the returned row.
		/// </summary>
		public virtual new genrap.odl_sql.metadata.types.OracleParametersRow setDataScale(System.String dataScaleOrNull)
		{
			return new genrap.odl_sql.metadata.types.OracleParametersRow(function_schema, function_name, function_package, parameter_mode, parameter_name, data_type, position, data_level, dataScaleOrNull);
		}
		
		/// <summary>
		/// A null or an object of another type fails the is test, so Equals returns false without
		/// reaching eq.
		/// </summary>
		public  override System.Boolean Equals(System.Object obj)
		{
			return obj is genrap.odl_sql.metadata.types.OracleParametersRow && eq((genrap.odl_sql.metadata.types.OracleParametersRow) obj);
		}
		/// <summary>
		/// Returns true at once for the same reference. Otherwise the field helpers run in
		/// declaration order and &amp;&amp; stops at the first mismatch. A null argument gives
		/// false.
		/// </summary>
		public virtual new System.Boolean eq(genrap.odl_sql.metadata.types.OracleParametersRow obj)
		{
			
			return 
				obj != null &&
				((System.Object) this == (System.Object) obj ||
				
				eqFunction_schema(this, obj) &&
				eqFunction_name(this, obj) &&
				eqFunction_package(this, obj) &&
				eqParameter_mode(this, obj) &&
				eqParameter_name(this, obj) &&
				eqData_type(this, obj) &&
				eqPosition(this, obj) &&
				eqData_level(this, obj) &&
				eqDataScale(this, obj));
		}
		
		/// <summary>
		/// Null-aware comparison used by all nine helpers: two nulls are equal, one null is
		/// unequal, and two strings are compared with StringImpl.equals. Each helper reads through
		/// the accessor, not the field.
		/// </summary>
		private static System.Boolean eqFunction_schema(genrap.odl_sql.metadata.types.OracleParametersRow o1, genrap.odl_sql.metadata.types.OracleParametersRow o2)
		{
			System.String f1 = o1.getFunction_schema();
			System.String f2 = o2.getFunction_schema();

			return 
				f1 == null
					? f2 == null
					: f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (System.Object) f2);
		}
		private static System.Boolean eqFunction_name(genrap.odl_sql.metadata.types.OracleParametersRow o1, genrap.odl_sql.metadata.types.OracleParametersRow o2)
		{
			System.String f1 = o1.getFunction_name();
			System.String f2 = o2.getFunction_name();

			return 
				f1 == null
					? f2 == null
					: f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (System.Object) f2);
		}
		/// <summary>
		/// The null branches matter here: two rows without a package are equal on this field, while
		/// a row with a package and one without are not.
		/// </summary>
		private static System.Boolean eqFunction_package(genrap.odl_sql.metadata.types.OracleParametersRow o1, genrap.odl_sql.metadata.types.OracleParametersRow o2)
		{
			System.String f1 = o1.tryGetFunction_package();
			System.String f2 = o2.tryGetFunction_package();

			return 
				f1 == null
					? f2 == null
					: f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (System.Object) f2);
		}
		private static System.Boolean eqParameter_mode(genrap.odl_sql.metadata.types.OracleParametersRow o1, genrap.odl_sql.metadata.types.OracleParametersRow o2)
		{
			System.String f1 = o1.getParameter_mode();
			System.String f2 = o2.getParameter_mode();

			return 
				f1 == null
					? f2 == null
					: f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (System.Object) f2);
		}
		private static System.Boolean eqParameter_name(genrap.odl_sql.metadata.types.OracleParametersRow o1, genrap.odl_sql.metadata.types.OracleParametersRow o2)
		{
			System.String f1 = o1.getParameter_name();
			System.String f2 = o2.getParameter_name();

			return 
				f1 == null
					? f2 == null
					: f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (System.Object) f2);
		}
		private static System.Boolean eqData_type(genrap.odl_sql.metadata.types.OracleParametersRow o1, genrap.odl_sql.metadata.types.OracleParametersRow o2)
		{
			System.String f1 = o1.getData_type();
			System.String f2 = o2.getData_type();

			return 
				f1 == null
					? f2 == null
					: f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (System.Object) f2);
		}
		private static System.Boolean eqPosition(genrap.odl_sql.metadata.types.OracleParametersRow o1, genrap.odl_sql.metadata.types.OracleParametersRow o2)
		{
			System.String f1 = o1.getPosition();
			System.String f2 = o2.getPosition();

			return 
				f1 == null
					? f2 == null
					: f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (System.Object) f2);
		}
		private static System.Boolean eqData_level(genrap.odl_sql.metadata.types.OracleParametersRow o1, genrap.odl_sql.metadata.types.OracleParametersRow o2)
		{
			System.String f1 = o1.getData_level();
			System.String f2 = o2.getData_level();

			return 
				f1 == null
					? f2 == null
					: f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (System.Object) f2);
		}
		/// <summary>
		/// Same rule as for the package: a missing scale matches only another missing scale.
		/// </summary>
		private static System.Boolean eqDataScale(genrap.odl_sql.metadata.types.OracleParametersRow o1, genrap.odl_sql.metadata.types.OracleParametersRow o2)
		{
			System.String f1 = o1.tryGetDataScale();
			System.String f2 = o2.tryGetDataScale();

			return 
				f1 == null
					? f2 == null
					: f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (System.Object) f2);
		}
		
		/// <summary>
		/// Builds text such as {function_schema=..., function_name=..., ..., dataScale=...} in
		/// declaration order. A null optional field is appended by StringBuffer as the text null.
		/// </summary>
		public  override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("function_schema=");
			buf.append(getFunction_schema());
			buf.append(", ");
			buf.append("function_name=");
			buf.append(getFunction_name());
			buf.append(", ");
			buf.append("function_package=");
			buf.append(tryGetFunction_package());
			buf.append(", ");
			buf.append("parameter_mode=");
			buf.append(getParameter_mode());
			buf.append(", ");
			buf.append("parameter_name=");
			buf.append(getParameter_name());
			buf.append(", ");
			buf.append("data_type=");
			buf.append(getData_type());
			buf.append(", ");
			buf.append("position=");
			buf.append(getPosition());
			buf.append(", ");
			buf.append("data_level=");
			buf.append(getData_level());
			buf.append(", ");
			buf.append("dataScale=");
			buf.append(tryGetDataScale());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Computed once and then cached in hash. Starting from TYPE_HASH, each field's string hash
		/// plus its own constant is XORed into the running value. Rows that are equal under eq have
		/// equal fields, so they get equal hashes.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = OracleParametersRow.TYPE_HASH;
				// Compulsory fields are hashed without a null check because create and the setters
				// keep them non-null.
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(function_schema) + 1714384024);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(function_name) + -910097598);
				// A null package contributes only its constant, so StringImpl.hashCode is never
				// called with null.
				h = h ^ (function_package != null?com.ms.vjsharp.lang.StringImpl.hashCode(function_package) + -1117922257:-1117922257);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(parameter_mode) + -543024695);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(parameter_name) + -543008079);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(data_type) + 400361311);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(position) + -751579527);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(data_level) + -481679361);
				h = h ^ (dataScale != null?com.ms.vjsharp.lang.StringImpl.hashCode(dataScale) + 388749424:388749424);
				// A result of 0 would read as "not computed" and force a recompute on every call,
				// so 0 is replaced by TYPE_HASH. For example, if the nine XORs cancel to 0, the
				// stored hash is -361654638.
				hash = h != 0?h:OracleParametersRow.TYPE_HASH;
			}
			return hash;
		}
		/// <summary>
		/// The attribute lists CloneNotSupportedException as thrown. ObjectImpl.clone(this) runs
		/// first and its result is discarded. The value returned is the shallow
		/// base.MemberwiseClone, which shares the same string references and copies the cached
		/// hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public  virtual new System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
