/*
 * Immutable look-and-feel settings for a scroll bar that hold a single width, with value equality,
 * a cached hash and a {width=N} string form that also appears in ScrollBarLogicCmd's text.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using seeshell.scrollbar.intf.types;
namespace seeshell.scrollbar.intf.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ScrollBarLookSettings : ImmObject
    {
        private const int TYPE_HASH = -1221906200;

        private int hash;

        /// <summary>
        /// No range check, so zero or a negative width is accepted.
        /// </summary>
        private readonly int width;

        private ScrollBarLookSettings(int width)
        {
            this.hash = 0;
            this.width = width;
        }

        /// <summary>
        /// The ensure call always passes, so any int width is accepted.
        /// </summary>
        public static ScrollBarLookSettings create(int width)
        {
            SchemaException.ensure(true);
            return new ScrollBarLookSettings(width);
        }

        public virtual int getWidth()
        {
            return this.width;
        }

        /// <summary>
        /// Returns a new instance with the given width and leaves this one unchanged.
        /// </summary>
        public virtual ScrollBarLookSettings setWidth(int width)
        {
            SchemaException.ensure(true);
            return new ScrollBarLookSettings(width);
        }

        public override bool Equals(object obj)
        {
            return obj is ScrollBarLookSettings && this.eq((ScrollBarLookSettings) obj);
        }

        /// <summary>
        /// Two settings are eq when their widths are equal, e.g. create(8) and
        /// create(3).setWidth(8).
        /// </summary>
        public virtual bool eq(ScrollBarLookSettings obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            return eqWidth(this, obj);
        }

        private static bool eqWidth(ScrollBarLookSettings o1, ScrollBarLookSettings o2)
        {
            int _r2 = o1.getWidth();
            int _r3 = o2.getWidth();
            return _r2 == _r3;
        }

        /// <summary>
        /// e.g. width 10 gives "{width=10}".
        /// </summary>
        public override string ToString()
        {

            StringBuffer b = new StringBuffer();
            b.append("{");
            b.append("width=");
            b.append(this.getWidth());
            b.append("}");

            return b.ToString();

        }

        /// <summary>
        /// XORs the width, plus a fixed offset, into TYPE_HASH, and caches the result.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int hash = TYPE_HASH;
                hash = hash ^ (this.width + -1592165770);
                // A 0 result is stored as TYPE_HASH so that the cache check above keeps working.
                this.hash = hash != 0 ? hash : TYPE_HASH;
            }
            return this.hash;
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
