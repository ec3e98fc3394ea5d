/*
 * Keeps an ordered list of GridPartialElem values behind an immutable wrapper over a
 * ListObjectArray. add returns a new wrapper rather than altering this one, so callers must keep
 * the result. EMPTY and the public constructor both start from ListObjectArray.ZERO. Equality and
 * the hash come straight from the underlying array.
 */
using System;
using javaf=com.ms.vjsharp.cor.JavaFlags;
using javat=com.ms.vjsharp.cor.JavaThrownExceptions;
using javai=com.ms.vjsharp.cor.JavaInterfaces;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.layouts
{

	[javai("1;schema/runtime/datatypes/ImmObject;")]
	public class GridPartialElems : schema.runtime.datatypes.ImmObject
	{

		public static readonly GridPartialElems EMPTY = new GridPartialElems();
		private readonly ListObjectArray arr;

        private GridPartialElems(ListObjectArray arr)
		{
			this.arr = arr;
		}

		public GridPartialElems()
            :this(ListObjectArray.ZERO) { }

		public virtual bool eq(GridPartialElems obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is GridPartialElems && eq((GridPartialElems) obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

        /// <summary>
        /// Rejects null elements. The new wrapper holds whatever arr.add returns, while this
        /// instance keeps its own array reference.
        /// </summary>
        public virtual GridPartialElems add(GridPartialElem elem)
		{
			bool condition = elem != null;
			SchemaException.ensure(condition);
            return new GridPartialElems(arr.add(elem));
		}

        /// <summary>
        /// Index handling is left to ListObjectArray.get. The cast relies on every stored element
        /// being a GridPartialElem, which add ensures.
        /// </summary>
        public virtual GridPartialElem get(int ix)
		{
            GridPartialElem tmp = (GridPartialElem)arr.get(ix);
			return tmp;
		}

		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			// Writes the elements separated by ", " with no separator after the last, giving for
			// example [{...}, {...}] for two elements and [] when empty.
			for (int ix = 0; ix < size(); ix++)
			{
				sb.append((System.Object) get(ix));
				if (ix < size() - 1)
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		[javaf(4227077)][javat("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
