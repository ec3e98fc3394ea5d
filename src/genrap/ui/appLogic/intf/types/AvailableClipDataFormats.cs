/*
 * Keeps an immutable list of ClipDataFormat values on top of ListObjectArray. The list grows only
 * through add, which rejects null and returns a new instance around the extended array. Elements
 * are read back by index with get, and equality and the hash both defer to the wrapped array.
 */
namespace genrap.ui.appLogic.intf.types
{
    using System;
    using schema.runtime.@internal.datatypes;

    using com.ms.vjsharp.cor;
    using System.Runtime.CompilerServices;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AvailableClipDataFormats : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list, wrapping ListObjectArray.ZERO just as the public constructor does.
        /// </summary>
        public static readonly AvailableClipDataFormats EMPTY = new AvailableClipDataFormats();
        private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;
        private AvailableClipDataFormats(schema.runtime.@internal.datatypes.ListObjectArray arr) : base()
        {
            this.arr = arr;
        }

        public AvailableClipDataFormats() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
        {
        }

        /// <summary>
        /// A null argument gives false and the same instance gives true before the arrays are
        /// compared.
        /// </summary>
        public virtual bool eq(AvailableClipDataFormats obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((Object) this == (Object) obj)
            {
                return true;
            }
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return (((obj is AvailableClipDataFormats) 
                        && this.eq((AvailableClipDataFormats) obj)));
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual AvailableClipDataFormats add(ClipDataFormat elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new AvailableClipDataFormats(arr.add(elem));
        }

        public virtual ClipDataFormat get(int ix)
        {
            // The cast matches what was stored, because add only accepts ClipDataFormat.
            return ((ClipDataFormat) arr.get(ix));
        }

        public override String ToString()
        {
            // Lists each format by its ClipDataFormat name, e.g. [own, html], or [] when empty.
            System.Text.StringBuilder buf = new System.Text.StringBuilder("");
            buf.Append("[");
            for ( int i = 0; (i < size()); i++)
            {
                buf.Append(get(i));
                if ((i < (size() - 1)))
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

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            object tempObject=this;
            com.ms.vjsharp.lang.ObjectImpl.clone(tempObject);
			return base.MemberwiseClone();
        }
    }
}
