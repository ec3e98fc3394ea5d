/*
 * An immutable list of XmlEnvElem values backed by an ObjectArray. add, put and insert reject null
 * elements. Every editing method returns a new XmlEnvElems around the array that the ObjectArray
 * operation returns, and the receiver keeps its own reference. Equality and hashing are handed to
 * the backing array.
 */
using System;
namespace genrap.odl_xml.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XmlEnvElems : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list; the public constructor builds an equivalent empty list.
		/// </summary>
		public static readonly XmlEnvElems EMPTY = new XmlEnvElems(schema.runtime.@internal.datatypes.ObjectArray.ZERO);

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private XmlEnvElems(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public XmlEnvElems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(XmlEnvElems obj)
		{
			// A null obj throws NullReferenceException when obj.arr is read; Equals screens out
			// null and other types before calling this.
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			bool result;
			if (!(obj is XmlEnvElems) || !eq((XmlEnvElems)obj))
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

		public virtual XmlEnvElems add(XmlEnvElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new XmlEnvElems(arr.add(elem));
		}

		public virtual XmlEnvElems put(int i, XmlEnvElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new XmlEnvElems(arr.put(i, elem));
		}

		public virtual XmlEnvElems insert(int pos, XmlEnvElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new XmlEnvElems(arr.insert(pos, elem));
		}

		public virtual XmlEnvElems remove(int index)
		{
			// remove and move take no element, so they do no null check; index range checks are
			// left to ObjectArray.
			return new XmlEnvElems(arr.remove(index));
		}

		public virtual XmlEnvElems move(int oldpos, int newpos)
		{
			return new XmlEnvElems(arr.move(oldpos, newpos));
		}

		public virtual XmlEnvElems concat(XmlEnvElems obj)
		{
			XmlEnvElems @this = this;
			// Appends obj's elements one at a time in index order. Example: [a, b].concat([c])
			// yields [a, b, c]. Concatenating an empty list returns this same instance.
			for (int i = 0; i < obj.size(); i++)
			{
				@this = @this.add(obj.get(i));
			}
			return @this;
		}

		public virtual XmlEnvElem get(int ix)
		{
			return (XmlEnvElem)arr.get(ix);
		}

		public virtual int find(XmlEnvElem elem)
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
			// Not cached; the backing array computes it on every call.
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
