/*
 * Holds one row describing a routine as five immutable strings. function_schema, function_name and
 * datatype are compulsory, and function_package and dataScale are optional. Rows come only from
 * create, and each set method returns a new row, so an existing row never changes. eq compares the
 * five fields through null-aware helpers, GetHashCode mixes the same fields into a cached value,
 * and ToString prints them in declaration order, so all three must change together with the
 * constructor when a field is added.
 */
#pragma warning disable 1591, 109

namespace genrap.odl_sql.metadata.types
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OracleRoutinesRow:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode and the value stored in place of a mixed hash of 0. It differs from
		/// the seed of the parameter row type.
		/// </summary>
		private const int TYPE_HASH = 1257641645;
		
		
		
		/// <summary>
		/// Lazily filled hash cache where 0 means not yet computed. Each instance, including those
		/// built by setters, starts at 0.
		/// </summary>
		private int hash;
		
		private readonly System.String function_schema;
		private readonly System.String function_name;
		private readonly System.String function_package;
		private readonly System.String datatype;
		/// <summary>
		/// Nullable, like function_package. The other three fields are kept non-null by create and
		/// the setters.
		/// </summary>
		private readonly System.String dataScale;
		
		/// <summary>
		/// Private, so every instance passes the null checks in create or in a setter. It stores
		/// the arguments without checking them.
		/// </summary>
		private OracleRoutinesRow(System.String function_schema,System.String function_name,System.String function_package,System.String datatype,System.String dataScale)
		{
			hash = 0;
			{
				this.function_schema = function_schema;
				this.function_name = function_name;
				this.function_package = function_package;
				this.datatype = datatype;
				this.dataScale = dataScale;
			}
		}
		
		/// <summary>
		/// Checks the three compulsory arguments in order and fails at the first null. The OrNull
		/// arguments are stored as given.
		/// </summary>
		public static genrap.odl_sql.metadata.types.OracleRoutinesRow create(System.String function_schema,System.String function_name,System.String function_packageOrNull,System.String datatype,System.String dataScaleOrNull)
		{
			// sprawdzenie COMPULSORY
			schema.runtime.err.SchemaException.ensure(function_schema != null);
			schema.runtime.err.SchemaException.ensure(function_name != null);
			schema.runtime.err.SchemaException.ensure(datatype != null);
			
			return new genrap.odl_sql.metadata.types.OracleRoutinesRow(function_schema, function_name, function_packageOrNull, datatype, dataScaleOrNull);
		}
		
		public virtual new System.String getFunction_schema()
		{
			return function_schema;
		}
		public virtual new System.String getFunction_name()
		{
			return function_name;
		}
		public virtual new System.String tryGetFunction_package()
		{
			return function_package;
		}
		public virtual new System.String getDatatype()
		{
			return datatype;
		}
		public virtual new System.String tryGetDataScale()
		{
			return dataScale;
		}

		/// <summary>
		/// Returns a fresh row with one field replaced. This row is unchanged, so the result must
		/// be used.
		/// </summary>
		public virtual new genrap.odl_sql.metadata.types.OracleRoutinesRow setFunction_schema(System.String function_schema)
		{
			// sprawdzenie COMPULSORY
			schema.runtime.err.SchemaException.ensure(function_schema != null);
			
			return new genrap.odl_sql.metadata.types.OracleRoutinesRow(function_schema, function_name, function_package, datatype, dataScale);
		}
		public virtual new genrap.odl_sql.metadata.types.OracleRoutinesRow setFunction_name(System.String function_name)
		{
			// sprawdzenie COMPULSORY
			schema.runtime.err.SchemaException.ensure(function_name != null);
			
			return new genrap.odl_sql.metadata.types.OracleRoutinesRow(function_schema, function_name, function_package, datatype, dataScale);
		}
		/// <summary>
		/// Accepts null, which leaves the package empty in the returned row.
		/// </summary>
		public virtual new genrap.odl_sql.metadata.types.OracleRoutinesRow setFunction_package(System.String function_packageOrNull)
		{
			return new genrap.odl_sql.metadata.types.OracleRoutinesRow(function_schema, function_name, function_packageOrNull, datatype, dataScale);
		}
		public virtual new genrap.odl_sql.metadata.types.OracleRoutinesRow setDatatype(System.String datatype)
		{
			// sprawdzenie COMPULSORY
			schema.runtime.err.SchemaException.ensure(datatype != null);
			
			return new genrap.odl_sql.metadata.types.OracleRoutinesRow(function_schema, function_name, function_package, datatype, dataScale);
		}
		/// <summary>
		/// Accepts null, which leaves the scale empty in the returned row.
		/// </summary>
		public virtual new genrap.odl_sql.metadata.types.OracleRoutinesRow setDataScale(System.String dataScaleOrNull)
		{
			return new genrap.odl_sql.metadata.types.OracleRoutinesRow(function_schema, function_name, function_package, datatype, dataScaleOrNull);
		}
		
		public  override System.Boolean Equals(System.Object obj)
		{
			return obj is genrap.odl_sql.metadata.types.OracleRoutinesRow && eq((genrap.odl_sql.metadata.types.OracleRoutinesRow) obj);
		}
		/// <summary>
		/// Returns true at once for the same reference. Otherwise the five helpers run in
		/// declaration order, &amp;&amp; stops at the first mismatch, and a null argument gives
		/// false.
		/// </summary>
		public virtual new System.Boolean eq(genrap.odl_sql.metadata.types.OracleRoutinesRow obj)
		{
			
			return 
				obj != null &&
				((System.Object) this == (System.Object) obj ||
				
				eqFunction_schema(this, obj) &&
				eqFunction_name(this, obj) &&
				eqFunction_package(this, obj) &&
				eqDatatype(this, obj) &&
				eqDataScale(this, obj));
		}
		
		/// <summary>
		/// Two nulls are equal and one null is not. Otherwise StringImpl.equals decides, so the
		/// comparison is textual.
		/// </summary>
		private static System.Boolean eqFunction_schema(genrap.odl_sql.metadata.types.OracleRoutinesRow o1, genrap.odl_sql.metadata.types.OracleRoutinesRow o2)
		{
			System.String f1 = o1.getFunction_schema();
			System.String f2 = o2.getFunction_schema();

			return 
				f1 == null
					? f2 == null
					: f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (System.Object) f2);
		}
		private static System.Boolean eqFunction_name(genrap.odl_sql.metadata.types.OracleRoutinesRow o1, genrap.odl_sql.metadata.types.OracleRoutinesRow o2)
		{
			System.String f1 = o1.getFunction_name();
			System.String f2 = o2.getFunction_name();

			return 
				f1 == null
					? f2 == null
					: f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (System.Object) f2);
		}
		private static System.Boolean eqFunction_package(genrap.odl_sql.metadata.types.OracleRoutinesRow o1, genrap.odl_sql.metadata.types.OracleRoutinesRow o2)
		{
			System.String f1 = o1.tryGetFunction_package();
			System.String f2 = o2.tryGetFunction_package();

			return 
				f1 == null
					? f2 == null
					: f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (System.Object) f2);
		}
		private static System.Boolean eqDatatype(genrap.odl_sql.metadata.types.OracleRoutinesRow o1, genrap.odl_sql.metadata.types.OracleRoutinesRow o2)
		{
			System.String f1 = o1.getDatatype();
			System.String f2 = o2.getDatatype();

			return 
				f1 == null
					? f2 == null
					: f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (System.Object) f2);
		}
		private static System.Boolean eqDataScale(genrap.odl_sql.metadata.types.OracleRoutinesRow o1, genrap.odl_sql.metadata.types.OracleRoutinesRow o2)
		{
			System.String f1 = o1.tryGetDataScale();
			System.String f2 = o2.tryGetDataScale();

			return 
				f1 == null
					? f2 == null
					: f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (System.Object) f2);
		}
		
		/// <summary>
		/// Prints the fields in declaration order inside braces. A null optional field appears as
		/// the text null.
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
			buf.append("datatype=");
			buf.append(getDatatype());
			buf.append(", ");
			buf.append("dataScale=");
			buf.append(tryGetDataScale());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Computed once and then cached. Each field's string hash plus its own constant is XORed
		/// into TYPE_HASH, and a null optional field contributes only its constant, so
		/// StringImpl.hashCode is never called with null.
		/// </summary>
		public  override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				int h = OracleRoutinesRow.TYPE_HASH;
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(function_schema) + 1714384024);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(function_name) + -910097598);
				h = h ^ (function_package != null?com.ms.vjsharp.lang.StringImpl.hashCode(function_package) + -1117922257:-1117922257);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(datatype) + 290639668);
				h = h ^ (dataScale != null?com.ms.vjsharp.lang.StringImpl.hashCode(dataScale) + 388749424:388749424);
				// 0 is reserved for "not computed", so a result of 0 is stored as TYPE_HASH, which
				// is 1257641645. Without this step a zero hash would be recomputed on every call.
				hash = h != 0?h:OracleRoutinesRow.TYPE_HASH;
			}
			return hash;
		}
		/// <summary>
		/// ObjectImpl.clone(this) runs first and its result is discarded. The returned shallow copy
		/// shares the field references and the cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public  virtual new System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
