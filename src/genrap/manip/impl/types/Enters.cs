/*
 * Holds an immutable list of EntersNode elements backed by an ObjectArray. Every change (add, put,
 * insert, remove, move, concat) returns a new Enters around the array that the ObjectArray
 * operation returns, so these methods never alter an existing instance. Equality and the hash code
 * are delegated to the backing array.
 */
using System;
using System.Linq;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;
using com.ms.vjsharp.lang;

namespace genrap.manip.impl.types
{
	[J2CsMapping(new System.String[] {"schema/runtime/datatypes/ImmObject"})]
	public class Enters : ImmObject
	{
		// Shared empty list over ObjectArray.ZERO.
		public static readonly Enters EMPTY = new Enters();
		private readonly ObjectArray arr;
		private Enters(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public Enters() : this(ObjectArray.ZERO)
		{
		}

		public virtual System.Boolean eq(Enters obj)
		{
			return arr.Equals(obj.arr);
		}

		public override System.Boolean Equals(Object obj)
		{
			return obj is Enters && eq((Enters) obj);

		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual Enters add(EntersNode elem)
		{
			// add, put and insert reject null elements; remove and move are not checked here, so
			// index validity is left to ObjectArray.
			SchemaException.ensure(elem != null);
			return new Enters(arr.add(elem));
		}
		
		public virtual Enters put(int i, EntersNode elem)
		{
			SchemaException.ensure(elem != null);
			return new Enters(arr.put(i, elem));
		}
		
		public virtual Enters insert(int pos, EntersNode elem)
		{
			SchemaException.ensure(elem != null);
			return new Enters(arr.insert(pos, elem));
		}

		public virtual Enters remove(int index)
		{
			return new Enters(arr.remove(index));
		}

		public virtual Enters move(int oldpos, int newpos)
		{
			return new Enters(arr.move(oldpos, newpos));
		}

		// Appends obj's elements one at a time in order, creating a new Enters per element; with
		// an empty obj it returns this. For example, [a] concat [b, c] gives [a, b, c].
		public virtual Enters concat(Enters obj)
		{
			Enters thisCpy = this;
			for (int ix = 0; ix < obj.size(); ix++)
			{
				thisCpy = thisCpy.add(obj.get(ix));
			}
			return thisCpy;
		}
		
		public virtual EntersNode get(int ix)
		{
			// The cast relies on stored elements being EntersNode, which add, put and insert keep.
			EntersNode res = (EntersNode) arr.get(ix);
            return res;
		}
		
		public virtual int find(EntersNode elem)
		{
            return arr.find(elem);
		}

		public override System.String ToString()
		{
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int t = 0; t < size(); t++)
			{
				sb.Append(get(t));
				// No separator follows the last element, so two nodes print as "[a, b]".
				if (t < size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
            return arr.GetHashCode();
        }

        [J2CsMapping(new String[] { "java/lang/CloneNotSupportedException" }, 1)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
	}
}
