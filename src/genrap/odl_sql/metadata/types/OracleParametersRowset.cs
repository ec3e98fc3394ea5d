/*
 * Wraps an ObjectArray as an immutable, ordered list of OracleParametersRow values. Each change
 * operation (add, put, insert, remove, move, concat) returns a new rowset around the array that
 * the matching ObjectArray call returns, and the receiver keeps its own arr. add, put and insert
 * reject null rows through SchemaException.ensure, and get casts the elements back to rows.
 * Equality, hashing and find are delegated to the wrapped array.
 */
#pragma warning disable 1591, 109

namespace genrap.odl_sql.metadata.types
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OracleParametersRowset:schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly OracleParametersRowset EMPTY = new OracleParametersRowset();
		
		/// <summary>
		/// The only state. Because it is readonly, a rowset always wraps the array it was built
		/// with.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private OracleParametersRowset(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			{
				this.arr = arr;
			}
		}
		/// <summary>
		/// Builds an empty rowset on ObjectArray.ZERO, the same starting point as EMPTY.
		/// </summary>
		public OracleParametersRowset():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Equality is whatever ObjectArray.Equals decides for the two wrapped arrays. GetHashCode
		/// uses the same array, so the two stay consistent.
		/// </summary>
		public  virtual System.Boolean eq(genrap.odl_sql.metadata.types.OracleParametersRowset obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public  override System.Boolean Equals(System.Object obj)
		{
			return obj is genrap.odl_sql.metadata.types.OracleParametersRowset && eq((genrap.odl_sql.metadata.types.OracleParametersRowset) obj);
		}
		
		public  virtual new System.Int32 size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// Rejects null before touching the array, so a failed add produces no new rowset.
		/// </summary>
		public  virtual new genrap.odl_sql.metadata.types.OracleParametersRowset add(genrap.odl_sql.metadata.types.OracleParametersRow elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.odl_sql.metadata.types.OracleParametersRowset(arr.add(elem));
		}
		
		public  virtual new genrap.odl_sql.metadata.types.OracleParametersRowset put(System.Int32 i, genrap.odl_sql.metadata.types.OracleParametersRow elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.odl_sql.metadata.types.OracleParametersRowset(arr.put(i, elem));
		}
		
		public  virtual new genrap.odl_sql.metadata.types.OracleParametersRowset insert(System.Int32 pos, genrap.odl_sql.metadata.types.OracleParametersRow elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.odl_sql.metadata.types.OracleParametersRowset(arr.insert(pos, elem));
		}
		
		/// <summary>
		/// No null check is needed because nothing is added. Index handling is left to ObjectArray.
		/// </summary>
		public  virtual new genrap.odl_sql.metadata.types.OracleParametersRowset remove(System.Int32 index)
		{
			return new genrap.odl_sql.metadata.types.OracleParametersRowset(arr.remove(index));
		}
		
		public  virtual new genrap.odl_sql.metadata.types.OracleParametersRowset move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new genrap.odl_sql.metadata.types.OracleParametersRowset(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's rows one at a time through add, creating an intermediate rowset for each
		/// row. With 2 rows here and 3 in obj, three add calls give a rowset of size 5. An empty
		/// obj returns this same instance.
		/// </summary>
		public  virtual new genrap.odl_sql.metadata.types.OracleParametersRowset concat(genrap.odl_sql.metadata.types.OracleParametersRowset obj)
		{
			genrap.odl_sql.metadata.types.OracleParametersRowset news = this;
			for (System.Int32 i = 0; i < obj.size(); i++)
			{
				news = news.add(obj.get(i));
			}
			return news;
		}
		
		/// <summary>
		/// Within this class, rows only enter through the typed add, put and insert, which is what
		/// the cast relies on.
		/// </summary>
		public  virtual new genrap.odl_sql.metadata.types.OracleParametersRow get(System.Int32 ix)
		{
			genrap.odl_sql.metadata.types.OracleParametersRow r = (genrap.odl_sql.metadata.types.OracleParametersRow) arr.get(ix);
			
			return r;
		}
		
		public  virtual new System.Int32 find(genrap.odl_sql.metadata.types.OracleParametersRow elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// Prints [row, row] using each row's ToString, with a separator only between items. An
		/// empty rowset gives [].
		/// </summary>
		public  override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			
			for (System.Int32 i = 0; i < size(); i++)
			{
				buf.append((System.Object) get(i));
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
			
			buf.append("]");
			return buf.ToString();
		}

		public  override System.Int32 GetHashCode()
		{
			return arr.GetHashCode();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public  virtual new System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
