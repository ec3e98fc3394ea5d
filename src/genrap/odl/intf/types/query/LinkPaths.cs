/*
 * Treats an ObjectArray as an immutable list of LinkPath values. Each changing operation wraps the
 * array returned by the matching ObjectArray call in a new LinkPaths and leaves the receiver as it
 * was. add, put and insert reject null elements first, while index checks are left to ObjectArray.
 * Equality and the hash code both come from the underlying array, and EMPTY and the public
 * constructor start from ObjectArray.ZERO.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.lang;
namespace genrap.odl.intf.types.query
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LinkPaths : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list, built over ObjectArray.ZERO through the public constructor.
		/// </summary>
		public static readonly genrap.odl.intf.types.query.LinkPaths EMPTY = new genrap.odl.intf.types.query.LinkPaths();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private LinkPaths(schema.runtime.@internal.datatypes.ObjectArray arr) : base()
		{
			this.arr = arr;
		}
		public LinkPaths() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		public virtual bool eq(genrap.odl.intf.types.query.LinkPaths obj)
		{
			// Compares the contents through ObjectArray.Equals and reads obj.arr directly; Equals
			// calls this only after its type test has ruled out null.
			return arr.Equals(obj.arr);
		}
		public override bool Equals(System.Object obj)
		{
			return ((obj is genrap.odl.intf.types.query.LinkPaths) && eq((genrap.odl.intf.types.query.LinkPaths)obj));
		}
		public virtual int size()
		{
			return arr.size();
		}
		public virtual genrap.odl.intf.types.query.LinkPaths add(genrap.odl.intf.types.expr.LinkPath elem)
		{
			// Null elements are refused here; the same check guards put and insert.
			schema.runtime.err.SchemaException.ensure((elem) != null);
			return new genrap.odl.intf.types.query.LinkPaths(arr.add(elem));
		}
		public virtual genrap.odl.intf.types.query.LinkPaths put(int i, genrap.odl.intf.types.expr.LinkPath elem)
		{
			schema.runtime.err.SchemaException.ensure((elem) != null);
			return new genrap.odl.intf.types.query.LinkPaths(arr.put(i, elem));
		}
		public virtual genrap.odl.intf.types.query.LinkPaths insert(int pos, genrap.odl.intf.types.expr.LinkPath elem)
		{
			schema.runtime.err.SchemaException.ensure((elem) != null);
			return new genrap.odl.intf.types.query.LinkPaths(arr.insert(pos, elem));
		}
		public virtual genrap.odl.intf.types.query.LinkPaths remove(int index)
		{
			// remove, move and get do no checks of their own; any index handling comes from
			// ObjectArray.
			return new genrap.odl.intf.types.query.LinkPaths(arr.remove(index));
		}
		public virtual genrap.odl.intf.types.query.LinkPaths move(int oldpos, int newpos)
		{
			return new genrap.odl.intf.types.query.LinkPaths(arr.move(oldpos, newpos));
		}
		public virtual genrap.odl.intf.types.query.LinkPaths concat(genrap.odl.intf.types.query.LinkPaths obj)
		{
			// Appends obj's elements one add at a time, so each element gets the null check and a
			// new LinkPaths is built per element. For example, [a] concat [b, c] gives [a, b] and
			// then [a, b, c]; an empty obj returns this unchanged.
			genrap.odl.intf.types.query.LinkPaths r = this;
			for (int i = 0; i < obj.size(); ++i)
			{
				r = r.add(obj.get(i));
			}
			return r;
		}
		public virtual genrap.odl.intf.types.expr.LinkPath get(int ix)
		{
			// Casts back to LinkPath, since the array holds plain objects and only LinkPath values
			// enter through add, put and insert.
			return (genrap.odl.intf.types.expr.LinkPath)(arr.get(ix));
		}
		public virtual int find(genrap.odl.intf.types.expr.LinkPath elem)
		{
			return arr.find(elem);
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.Append((get(i)));
				// The separator goes only between elements, so an empty list prints [] and two
				// elements print [x, y].
				if (i < size() - 1)
				{
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
