/*
 * Holds an ordered list of ISFunction values inside one immutable wrapper around a single
 * ObjectArray. Each edit calls the matching ObjectArray method and wraps its result in a new
 * ISFunctions, so the returned object must be kept. The instance that was called keeps its
 * readonly arr. Equality and hashing are handed to the array, and EMPTY, made once in the static
 * constructor, is the shared empty starting value.
 */
namespace genrap.odl_sql.metadata.types
{
	using System;
	
	#pragma warning disable CA1034
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ISFunctions : schema.runtime.datatypes.ImmObject
	{
		public static readonly ISFunctions EMPTY;
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private ISFunctions(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			{
				this.arr = arr;
			}
		}
		
		public ISFunctions() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Compares only the wrapped arrays; the type test and the false result for null or other
		/// types live in Equals below.
		/// </summary>
		public virtual bool eq(ISFunctions obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return (!((obj is ISFunctions)) || !eq((ISFunctions) obj) ? 0 : 1) != 0;
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// A null element fails the ensure check before the array is touched; put and insert apply
		/// the same rule, while remove and move take only positions.
		/// </summary>
		public virtual ISFunctions add(ISFunction elem)
		{
			schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
			return new ISFunctions(this.arr.add(elem));
		}
		
		public virtual ISFunctions put(int i, ISFunction elem)
		{
			schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
			return new ISFunctions(this.arr.put(i, elem));
		}
		
		public virtual ISFunctions insert(int pos, ISFunction elem)
		{
			schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
			return new ISFunctions(this.arr.insert(pos, elem));
		}
		
		public virtual ISFunctions remove(int index)
		{
			return new ISFunctions(this.arr.remove(index));
		}
		
		public virtual ISFunctions move(int oldpos, int newpos)
		{
			return new ISFunctions(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Adds obj's elements one by one in index order through add, so each is null-checked and
		/// each step makes one intermediate wrapper. When obj is empty, this same instance is
		/// returned unchanged.
		/// </summary>
		public virtual ISFunctions concat(ISFunctions obj)
		{
			ISFunctions r = this;
			int i;
			for (i = 0; (i < obj.size());i ++)
			{
				r = r.add(obj.get(i));
			}
			return r;
		}
		
		/// <summary>
		/// The cast to ISFunction holds because add, put and insert are the only paths that store
		/// elements, and each takes an ISFunction.
		/// </summary>
		public virtual ISFunction get(int ix)
		{
			return (ISFunction) this.arr.get(ix);
		}
		
		public virtual int find(ISFunction elem)
		{
			return this.arr.find(elem);
		}
		
		/// <summary>
		/// Separators go only between elements: one function gives "[f]", two give "[f, g]", none
		/// gives "[]".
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
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Returns the shallow copy from base.MemberwiseClone, which shares arr; the value of
            // ObjectImpl.clone is not used.
            return base.MemberwiseClone();
        }

        #endregion

		
		static ISFunctions()
		{
			EMPTY = new ISFunctions();
		}
	}
}
