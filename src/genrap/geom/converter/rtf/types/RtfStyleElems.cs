/*
 * Immutable ordered list of RtfStyleElem values over an ObjectArray, serving as the element list
 * of an RtfStyle. add, put and insert refuse null elements. Every editing call returns a new list
 * wrapping the array that the matching ObjectArray operation returns, leaving this list's field as
 * it was. EMPTY is a shared zero-length list, and equality and hashing come from the backing
 * array.
 */
using com.ms.vjsharp.cor;
namespace genrap.geom.converter.rtf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfStyleElems : schema.runtime.datatypes.ImmObject
	{
		public static readonly RtfStyleElems EMPTY = new RtfStyleElems();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		public RtfStyleElems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		private RtfStyleElems(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>
		/// Needs a non-null argument, which Equals guarantees by its type test. The comparison is
		/// left to ObjectArray.Equals.
		/// </summary>
		public virtual bool eq(RtfStyleElems obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is RtfStyleElems && eq((RtfStyleElems) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual RtfStyleElems add(RtfStyleElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RtfStyleElems(arr.add(elem));
		}
		
		public virtual RtfStyleElems put(int i, RtfStyleElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RtfStyleElems(arr.put(i, elem));
		}
		
		public virtual RtfStyleElems insert(int pos, RtfStyleElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RtfStyleElems(arr.insert(pos, elem));
		}
		
		public virtual RtfStyleElems remove(int index)
		{
			return new RtfStyleElems(arr.remove(index));
		}
		
		public virtual RtfStyleElems move(int oldpos, int newpos)
		{
			return new RtfStyleElems(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Folds obj into this list through repeated add, keeping order, so [x] concat [y] yields
		/// [x, y]. If obj is empty, the result is this same instance.
		/// </summary>
		public virtual RtfStyleElems concat(RtfStyleElems obj)
		{
			RtfStyleElems dest = this;
			for (int i = 0; i < obj.size(); i ++)
			{
				dest = dest.add(obj.get(i));
			}
			return dest;
		}
		
		public virtual RtfStyleElem get(int ix)
		{
			return (RtfStyleElem) arr.get(ix);
		}
		
		public virtual int find(RtfStyleElem elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// Prints "[" and "]" around the elements with ", " only between neighbours, so a single
		/// element shows with no separator.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append("[");
			for (int i = 0; i < size(); i ++)
			{
				s.Append(get(i));
				if (i < size() - 1)
					s.Append(", ");
			}
			s.Append("]");
			return s.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		static RtfStyleElems()
		{
			EMPTY= new RtfStyleElems();
		}
	}
}
