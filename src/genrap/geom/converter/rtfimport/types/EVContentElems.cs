using System;

namespace genrap.geom.converter.rtfimport.types
{
	public class EVContentElems: schema.runtime.datatypes.ImmObject
	{
		public static readonly EVContentElems EMPTY = new EVContentElems();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private EVContentElems(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		/** 
		 * Create empty array
		 */
		public EVContentElems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(EVContentElems obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return obj is EVContentElems && this.eq((EVContentElems) obj);
		}
		/** 
		 * Size
		 * @generated
		 */
		public virtual int size()
		{
			return this.arr.size();
		}
		/** 
		 * Append an element to the end of the vector
		 * @generated
		 */
		public virtual EVContentElems add(EVContentElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new EVContentElems(this.arr.add(elem));
		}
		/** 
		 * Replace an element with a new one
		 * @generated
		 */
		public virtual EVContentElems put(int i, EVContentElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new EVContentElems(this.arr.put(i, elem));
		}
		/** 
		 * Insert an element in some position in the array
		 * @generated
		 */
		public virtual EVContentElems insert(int pos, EVContentElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new EVContentElems(this.arr.insert(pos, elem));
		}
		/** 
		 * Remove
		 * @generated
		 */
		public virtual EVContentElems remove(int index)
		{
			return new EVContentElems(this.arr.remove(index));
		}
		/** 
		 * Move an element to some place in the array
		 * @generated
		 */
		public virtual EVContentElems move(int oldpos, int newpos)
		{
			return new EVContentElems(this.arr.move(oldpos, newpos));
		}
		/** 
		 * Concat
		 * @generated
		 */
		public virtual EVContentElems concat(EVContentElems obj)
		{
			EVContentElems target = this;
			for( int ix_class = 0; ix_class < obj.size(); ix_class++) 
			{
				target = target.add(obj.get(ix_class));
			}
			return target;
		}
		/** 
		 * Indexed element access
		 * @throws SchemaException
		 * @generated
		 */
		public virtual EVContentElem get(int ix)
		{
			return (EVContentElem) this.arr.get(ix);
		}
		/** 
		 * Find an element in the array 
		 */
		public virtual int find(EVContentElem elem)
		{
			return this.arr.find(elem);
		}

		public override String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for( int ix_class = 0; ix_class < this.size(); ix_class++) 
			{
				sb.Append(this.get(ix_class));
				if (ix_class < this.size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}

		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
