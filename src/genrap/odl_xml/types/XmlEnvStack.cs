/*
 * An immutable ordered sequence of XmlEnvStackElem values backed by an ObjectArray. add appends at
 * the end, put replaces, insert places at a position, and remove and move rearrange. Each returns
 * a new XmlEnvStack around the resulting array, and the receiver keeps its own reference. Equality
 * and the hash are taken directly from the backing array.
 */
using System;
namespace genrap.odl_xml.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XmlEnvStack : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty stack; the public constructor gives an equivalent empty one.
		/// </summary>
		public static readonly XmlEnvStack EMPTY = new XmlEnvStack(schema.runtime.@internal.datatypes.ObjectArray.ZERO);

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private XmlEnvStack(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public XmlEnvStack() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(XmlEnvStack obj)
		{
			// Reading obj.arr throws on a null obj; Equals checks the type first, so it never
			// passes null here.
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			bool result;
			if (!(obj is XmlEnvStack) || !eq((XmlEnvStack)obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual XmlEnvStack add(XmlEnvStackElem elem)
		{
			// add, put and insert all refuse null elements, so get never returns null through
			// these paths.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new XmlEnvStack(arr.add(elem));
		}

		public virtual XmlEnvStack put(int i, XmlEnvStackElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new XmlEnvStack(arr.put(i, elem));
		}

		public virtual XmlEnvStack insert(int pos, XmlEnvStackElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new XmlEnvStack(arr.insert(pos, elem));
		}

		public virtual XmlEnvStack remove(int index)
		{
			// No element to check here; index validity is left to ObjectArray.
			return new XmlEnvStack(arr.remove(index));
		}

		public virtual XmlEnvStack move(int oldpos, int newpos)
		{
			return new XmlEnvStack(arr.move(oldpos, newpos));
		}

		public virtual XmlEnvStack concat(XmlEnvStack obj)
		{
			XmlEnvStack @this = this;
			// Appends obj's elements after this one's in index order. Example: [x].concat([y, z])
			// gives [x, y, z]. An empty obj returns this instance.
			for (int i = 0; i < obj.size(); i++)
			{
				@this = @this.add(obj.get(i));
			}
			return @this;
		}

		public virtual XmlEnvStackElem get(int ix)
		{
			return (XmlEnvStackElem)arr.get(ix);
		}

		public virtual int find(XmlEnvStackElem elem)
		{
			return arr.find(elem);
		}

		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.append((object)get(i));
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			// Delegated and not cached, so each call asks the backing array.
			return arr.GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
