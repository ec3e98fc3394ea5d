/*
 * Immutable ordered list of RtfStyle records backed by an ObjectArray. add, put and insert refuse
 * null. Like remove and move, they return a new list wrapping the array that the matching
 * ObjectArray call produces, leaving this list's field as it was. EMPTY is a shared zero-length
 * list, and equality and hashing are taken from the backing array.
 */
using com.ms.vjsharp.cor;
namespace genrap.geom.converter.rtf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfStyles : schema.runtime.datatypes.ImmObject
	{
		public static readonly RtfStyles EMPTY = new RtfStyles();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		public RtfStyles() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		private RtfStyles(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>
		/// Assumes obj is non-null; Equals checks this through its type test before calling here.
		/// </summary>
		public virtual bool eq(RtfStyles obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is RtfStyles && eq((RtfStyles) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual RtfStyles add(RtfStyle elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RtfStyles(arr.add(elem));
		}
		
		public virtual RtfStyles put(int i, RtfStyle elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RtfStyles(arr.put(i, elem));
		}
		
		public virtual RtfStyles insert(int pos, RtfStyle elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RtfStyles(arr.insert(pos, elem));
		}
		
		public virtual RtfStyles remove(int index)
		{
			return new RtfStyles(arr.remove(index));
		}
		
		public virtual RtfStyles move(int oldpos, int newpos)
		{
			return new RtfStyles(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Starts from this list and adds obj's styles in order through add, so [s1] concat [s2,
		/// s3] gives [s1, s2, s3]. An empty obj returns this same instance.
		/// </summary>
		public virtual RtfStyles concat(RtfStyles obj)
		{
			RtfStyles dest = this;
			for (int i = 0; i < obj.size(); i ++)
			{
				dest = dest.add(obj.get(i));
			}
			return dest;
		}
		
		public virtual RtfStyle get(int ix)
		{
			return (RtfStyle) arr.get(ix);
		}
		
		public virtual int find(RtfStyle elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// Separators appear only between elements, so an empty list prints "[]" and a single style
		/// prints inside the brackets with no comma.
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
		
		static RtfStyles()
		{
			EMPTY= new RtfStyles();
		}
	}
}
