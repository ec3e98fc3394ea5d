/*
 * Holds an immutable ordered list of non-null ManipAction elements backed by an ObjectArray. Every
 * edit (add, put, insert, remove, move, concat) wraps the array that the ObjectArray call returns
 * in a new ManipShape, so the receiver keeps its contents. Equality and the hash code come
 * straight from the backing array.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipShape : ImmObject
	{
		/// <summary>
		/// Shared instance with no elements, built on ObjectArray.ZERO.
		/// </summary>
		public static readonly ManipShape EMPTY = new ManipShape();

		private readonly ObjectArray arr;

		private ManipShape(ObjectArray arr)
		{
			this.arr = arr;
		}

		public ManipShape() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(ManipShape obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return obj is ManipShape && eq((ManipShape)obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		/// <summary>
		/// add, put and insert reject a null element, and remove and move take no element, so they
		/// have no check.
		/// </summary>
		public virtual ManipShape add(ManipAction elem)
		{
			SchemaException.ensure(elem != null);
			return new ManipShape(arr.add(elem));
		}

		public virtual ManipShape put(int i, ManipAction elem)
		{
			SchemaException.ensure(elem != null);
			return new ManipShape(arr.put(i, elem));
		}

		public virtual ManipShape insert(int pos, ManipAction elem)
		{
			SchemaException.ensure(elem != null);
			return new ManipShape(arr.insert(pos, elem));
		}

		public virtual ManipShape remove(int index)
		{
			return new ManipShape(arr.remove(index));
		}

		public virtual ManipShape move(int oldpos, int newpos)
		{
			return new ManipShape(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the elements of obj one at a time in their order. An empty obj gives back this
		/// same instance. For example, [a] concatenated with [b, c] runs two add calls and yields
		/// [a, b, c].
		/// </summary>
		public virtual ManipShape concat(ManipShape obj)
		{
			ManipShape res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}

			return res;
		}

		public virtual ManipAction get(int ix)
		{
			return (ManipAction)arr.get(ix);
		}

		public virtual int find(ManipAction elem)
		{
			return arr.find(elem);
		}

		/// <summary>
		/// The separator goes only between elements, so three elements print as [a, b, c] and an
		/// empty shape prints as [].
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.append(get(i));
				if (i < size() - 1)
				{
					sb.append(", ");
				}
			}

			sb.append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			int r = arr.GetHashCode();
			return r;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
