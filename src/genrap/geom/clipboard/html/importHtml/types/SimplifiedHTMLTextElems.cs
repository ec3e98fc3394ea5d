/*
 * Keeps an immutable, ordered list of SimplifiedHTMLTextElem on top of an ObjectArray. Each edit
 * runs the matching ObjectArray operation and wraps the array it returns in a new list, leaving
 * this one as it was. EMPTY and the parameterless constructor start from ObjectArray.ZERO.
 * Equality and hashing are delegated to the backing array.
 */
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.geom.clipboard.html.importHtml.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SimplifiedHTMLTextElems : ImmObject
	{
		/// <summary>
		/// A shared empty list to start building from with add.
		/// </summary>
		public static readonly SimplifiedHTMLTextElems EMPTY = new SimplifiedHTMLTextElems();

		private readonly ObjectArray arr;

		private SimplifiedHTMLTextElems(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public SimplifiedHTMLTextElems() : this(ObjectArray.ZERO)
		{
		}

		public virtual System.Boolean eq(SimplifiedHTMLTextElems obj)
		{
			// Equality is whatever ObjectArray.Equals decides for the two backing arrays.
			return arr.Equals(obj.arr);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is SimplifiedHTMLTextElems && eq((SimplifiedHTMLTextElems)obj);
		}

		public virtual System.Int32 size()
		{
			return arr.size();
		}

		public virtual SimplifiedHTMLTextElems add(SimplifiedHTMLTextElem elem)
		{
			// add, put and insert all reject null, so the list never holds null entries.
			SchemaException.ensure(elem != null);
			return new SimplifiedHTMLTextElems(arr.add(elem));
		}

		public virtual SimplifiedHTMLTextElems put(System.Int32 i, SimplifiedHTMLTextElem elem)
		{
			SchemaException.ensure(elem != null);
			return new SimplifiedHTMLTextElems(arr.put(i, elem));
		}

		public virtual SimplifiedHTMLTextElems insert(System.Int32 pos, SimplifiedHTMLTextElem elem)
		{
			SchemaException.ensure(elem != null);
			return new SimplifiedHTMLTextElems(arr.insert(pos, elem));
		}

		public virtual SimplifiedHTMLTextElems remove(System.Int32 index)
		{
			return new SimplifiedHTMLTextElems(arr.remove(index));
		}

		public virtual SimplifiedHTMLTextElems move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new SimplifiedHTMLTextElems(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time, and each add builds a new list. For example, [tab]
		/// concat [nbsp, parBreak] gives [tab, nbsp, parBreak].
		/// </summary>
		public virtual SimplifiedHTMLTextElems concat(SimplifiedHTMLTextElems obj)
		{
			SimplifiedHTMLTextElems res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual SimplifiedHTMLTextElem get(System.Int32 ix)
		{
			// The cast holds because only add, put and insert store entries, and each accepts only
			// a SimplifiedHTMLTextElem.
			return ((SimplifiedHTMLTextElem)arr.get(ix));
		}

		public virtual System.Int32 find(SimplifiedHTMLTextElem elem)
		{
			return arr.find(elem);
		}

		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.append((System.Object)get(i));
				// Skips the separator after the last element, so an empty list prints "[]" and two
				// markers print "[tab, nbsp]".
				if (i < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			return arr.GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
