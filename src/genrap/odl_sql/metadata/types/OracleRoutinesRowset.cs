/*
 * Wraps an ObjectArray as an immutable, ordered list of OracleRoutinesRow values, built the same
 * way as the parameter rowset. Changes return a new rowset around the array returned by the
 * matching ObjectArray call, and the receiver keeps its own arr. Null rows are refused by add, put
 * and insert, so get can cast elements back to rows. Equality, hashing and find are delegated to
 * the wrapped array.
 */
#pragma warning disable 1591, 109

namespace genrap.odl_sql.metadata.types
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OracleRoutinesRowset:schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly OracleRoutinesRowset EMPTY = new OracleRoutinesRowset();
		
		/// <summary>
		/// The only state. It is readonly and fixed at construction.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private OracleRoutinesRowset(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			{
				this.arr = arr;
			}
		}
		/// <summary>
		/// Starts from ObjectArray.ZERO, the same empty start as EMPTY.
		/// </summary>
		public OracleRoutinesRowset():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Defers to ObjectArray.Equals, and GetHashCode uses the same array, which keeps equality
		/// and hashing in agreement.
		/// </summary>
		public  virtual System.Boolean eq(genrap.odl_sql.metadata.types.OracleRoutinesRowset obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public  override System.Boolean Equals(System.Object obj)
		{
			return obj is genrap.odl_sql.metadata.types.OracleRoutinesRowset && eq((genrap.odl_sql.metadata.types.OracleRoutinesRowset) obj);
		}
		
		public  virtual new System.Int32 size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// The null check runs before the array call, so no rowset is built for a null row.
		/// </summary>
		public  virtual new genrap.odl_sql.metadata.types.OracleRoutinesRowset add(genrap.odl_sql.metadata.types.OracleRoutinesRow elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.odl_sql.metadata.types.OracleRoutinesRowset(arr.add(elem));
		}
		
		public  virtual new genrap.odl_sql.metadata.types.OracleRoutinesRowset put(System.Int32 i, genrap.odl_sql.metadata.types.OracleRoutinesRow elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.odl_sql.metadata.types.OracleRoutinesRowset(arr.put(i, elem));
		}
		
		public  virtual new genrap.odl_sql.metadata.types.OracleRoutinesRowset insert(System.Int32 pos, genrap.odl_sql.metadata.types.OracleRoutinesRow elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.odl_sql.metadata.types.OracleRoutinesRowset(arr.insert(pos, elem));
		}
		
		public  virtual new genrap.odl_sql.metadata.types.OracleRoutinesRowset remove(System.Int32 index)
		{
			return new genrap.odl_sql.metadata.types.OracleRoutinesRowset(arr.remove(index));
		}
		
		public  virtual new genrap.odl_sql.metadata.types.OracleRoutinesRowset move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new genrap.odl_sql.metadata.types.OracleRoutinesRowset(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Adds obj's rows in order, one new rowset per row. For example, 1 row here plus 4 in obj
		/// takes four add calls and gives size 5. An empty obj returns this instance.
		/// </summary>
		public  virtual new genrap.odl_sql.metadata.types.OracleRoutinesRowset concat(genrap.odl_sql.metadata.types.OracleRoutinesRowset obj)
		{
			genrap.odl_sql.metadata.types.OracleRoutinesRowset news = this;
			for (System.Int32 i = 0; i < obj.size(); i++)
			{
				news = news.add(obj.get(i));
			}
			return news;
		}
		
		/// <summary>
		/// Rows enter only through the typed add, put and insert, which the cast relies on.
		/// </summary>
		public  virtual new genrap.odl_sql.metadata.types.OracleRoutinesRow get(System.Int32 ix)
		{
			genrap.odl_sql.metadata.types.OracleRoutinesRow r = (genrap.odl_sql.metadata.types.OracleRoutinesRow) arr.get(ix);
			
			return r;
		}
		
		public  virtual new System.Int32 find(genrap.odl_sql.metadata.types.OracleRoutinesRow elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// Prints [row, row] with separators only between items. An empty rowset gives [].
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
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public  virtual new System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
