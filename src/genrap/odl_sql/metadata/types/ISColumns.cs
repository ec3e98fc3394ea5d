/*
 * Holds an ordered list of ISColumn values inside one immutable wrapper around a single
 * ObjectArray. Each edit (add, put, insert, remove, move) runs the matching ObjectArray call and
 * wraps the returned array in a fresh ISColumns. Callers must therefore keep the returned object,
 * because the instance they called on keeps its own readonly arr reference. Equality and hashing
 * are handed to the array. EMPTY is built once by the static constructor and serves as the shared
 * starting point for building lists.
 */
namespace genrap.odl_sql.metadata.types
{
	using System;
	
	#pragma warning disable CA1034
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ISColumns : schema.runtime.datatypes.ImmObject
	{
		public static readonly ISColumns EMPTY;
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private ISColumns(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			{
				this.arr = arr;
			}
		}
		
		public ISColumns() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Compares only the wrapped arrays through ObjectArray.Equals; Equals below adds the type
		/// test, so a null or a non-ISColumns argument gives false there.
		/// </summary>
		public virtual bool eq(ISColumns obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return (!((obj is ISColumns)) || !eq((ISColumns) obj) ? 0 : 1) != 0;
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// A null element fails the ensure check before the array is touched; put and insert apply
		/// the same rule, while remove and move take only positions.
		/// </summary>
		public virtual ISColumns add(ISColumn elem)
		{
			schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
			return new ISColumns(this.arr.add(elem));
		}
		
		public virtual ISColumns put(int i, ISColumn elem)
		{
			schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
			return new ISColumns(this.arr.put(i, elem));
		}
		
		public virtual ISColumns insert(int pos, ISColumn elem)
		{
			schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
			return new ISColumns(this.arr.insert(pos, elem));
		}
		
		public virtual ISColumns remove(int index)
		{
			return new ISColumns(this.arr.remove(index));
		}
		
		public virtual ISColumns move(int oldpos, int newpos)
		{
			return new ISColumns(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements in index order through add, so each one passes the null check and
		/// each step makes one intermediate wrapper. When obj is empty the loop does not run and
		/// this same instance is returned.
		/// </summary>
		public virtual ISColumns concat(ISColumns obj)
		{
			ISColumns r = this;
			int i;
			for (i = 0; (i < obj.size());i ++)
			{
				r = r.add(obj.get(i));
			}
			return r;
		}
		
		public virtual ISColumn get(int ix)
		{
			return (ISColumn) this.arr.get(ix);
		}
		
		public virtual int find(ISColumn elem)
		{
			return this.arr.find(elem);
		}
		
		/// <summary>
		/// Puts ", " only between neighbours: two columns give "[a, b]" and an empty list gives
		/// "[]".
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			int i;
			for (i = 0; (i < size());i ++)
			{
				sb.append(get(i));
				if ((i < size() - 1))
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}

        #region adapter for methods
        /// <exception cref="java.lang.CloneNotSupportedException">
        /// When the object does not implement <code>java.lang.Cloneable</code>, or the <code>clone()</code> of fields is not public.
        /// </exception>
        /// <seealso cref="System.Object.MemberwiseClone"/>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // The value returned by ObjectImpl.clone is discarded. The copy handed back is the
            // shallow one from base.MemberwiseClone, which shares arr with this instance.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        #endregion

		
		static ISColumns()
		{
			EMPTY = new ISColumns();
		}
	}
}
