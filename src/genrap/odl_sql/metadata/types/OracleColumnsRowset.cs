/*
 * Holds an immutable, ordered list of OracleColumnsRow values on an ObjectArray, built in the same
 * way as Names. Every edit returns a new rowset. Equality and hashing come straight from the
 * array, so they depend on how the array compares and hashes its rows. Rows are never null,
 * because add, put and insert check them.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.metadata.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OracleColumnsRowset : ImmObject
	{
		/// <summary>
		/// Shared empty rowset; the public constructor wraps the same ObjectArray.ZERO.
		/// </summary>
		public static readonly genrap.odl_sql.metadata.types.OracleColumnsRowset EMPTY = new genrap.odl_sql.metadata.types.OracleColumnsRowset();

		private readonly ObjectArray arr;

		private OracleColumnsRowset(ObjectArray arr)
		{
			this.arr = arr;
		}

		public OracleColumnsRowset()
			: this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Reads obj.arr directly, so obj must not be null. Equals is protected by its type test,
		/// since null is never an OracleColumnsRowset.
		/// </summary>
		public virtual System.Boolean eq(genrap.odl_sql.metadata.types.OracleColumnsRowset obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is genrap.odl_sql.metadata.types.OracleColumnsRowset && this.eq((genrap.odl_sql.metadata.types.OracleColumnsRowset)obj);
		}

		public virtual System.Int32 size()
		{
			return this.arr.size();
		}

		public virtual genrap.odl_sql.metadata.types.OracleColumnsRowset add(genrap.odl_sql.metadata.types.OracleColumnsRow elem)
		{
			SchemaException.ensure(!((System.Object)elem == null));
			return new genrap.odl_sql.metadata.types.OracleColumnsRowset(this.arr.add(elem));
		}

		public virtual genrap.odl_sql.metadata.types.OracleColumnsRowset put(System.Int32 i, genrap.odl_sql.metadata.types.OracleColumnsRow elem)
		{
			SchemaException.ensure(!((System.Object)elem == null));
			return new genrap.odl_sql.metadata.types.OracleColumnsRowset(this.arr.put(i, elem));
		}

		public virtual genrap.odl_sql.metadata.types.OracleColumnsRowset insert(System.Int32 pos, genrap.odl_sql.metadata.types.OracleColumnsRow elem)
		{
			SchemaException.ensure(!((System.Object)elem == null));
			return new genrap.odl_sql.metadata.types.OracleColumnsRowset(this.arr.insert(pos, elem));
		}

		public virtual genrap.odl_sql.metadata.types.OracleColumnsRowset remove(System.Int32 index)
		{
			return new genrap.odl_sql.metadata.types.OracleColumnsRowset(this.arr.remove(index));
		}

		public virtual genrap.odl_sql.metadata.types.OracleColumnsRowset move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new genrap.odl_sql.metadata.types.OracleColumnsRowset(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends each row of obj in order through add, making one intermediate rowset per row,
		/// and an empty obj returns this same instance. Example: [r1] concat [r2, r3] passes
		/// through [r1, r2] and yields [r1, r2, r3].
		/// </summary>
		public virtual genrap.odl_sql.metadata.types.OracleColumnsRowset concat(genrap.odl_sql.metadata.types.OracleColumnsRowset obj)
		{
			genrap.odl_sql.metadata.types.OracleColumnsRowset oracleColumnsRowset = this;
			for (System.Int32 i = 0; i < obj.size(); i++)
			{
				oracleColumnsRowset = oracleColumnsRowset.add(obj.get(i));
			}
			return oracleColumnsRowset;
		}

		/// <summary>
		/// Casts the stored object back to OracleColumnsRow. Only this class builds the wrapped
		/// arrays, from ZERO or from rows that passed add, put or insert.
		/// </summary>
		public virtual genrap.odl_sql.metadata.types.OracleColumnsRow get(System.Int32 ix)
		{
			return (genrap.odl_sql.metadata.types.OracleColumnsRow)this.arr.get(ix);
		}

		public virtual System.Int32 find(genrap.odl_sql.metadata.types.OracleColumnsRow elem)
		{
			return this.arr.find(elem);
		}

		public override System.String ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			for (System.Int32 i = 0; i < this.size(); i++)
			{
				// Each row is printed through its own ToString, giving "[{tableName=...}, {...}]"
				// with ", " only between rows.
				stringBuffer.append((System.Object)this.get(i));
				if (i < this.size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			return this.arr.GetHashCode();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
