/*
 * Holds an immutable pairing of an integer width with a Point location. create and setLoc reject a
 * null location, while any width is accepted. setWidth and setLoc each return a fresh instance
 * rather than changing the receiver. Equality compares width, then location, and the hash is
 * computed lazily and cached.
 */
using System;
using com.ms.vjsharp.lang;

namespace seeshell.textbox.intf.types
{
    using schema.runtime.err;
    using seeshell.types;
    using ocean.common;

    public class InFdViewPort : schema.runtime.datatypes.ImmObject 
    {
        private readonly int width;
        private readonly Point loc;

        /// <summary>
        /// Only create and the two set methods call this, so loc is never null here; the hash cache
        /// starts at zero, meaning not yet computed.
        /// </summary>
        private InFdViewPort(int width, Point loc)
        {
            __ocean__hash = 0;
            this.width = width;
            this.loc = loc;
        }

        public static InFdViewPort create(int width, Point loc)
        {
            SchemaException.ensure(true);
            SchemaException.ensure((!(loc == null)));
            return (new InFdViewPort(width, loc));
        } //create

        public virtual int getWidth()
        {
            return width;
        }

        public virtual Point getLoc()
        {
            return loc;
        }

        public virtual InFdViewPort setWidth(int width)
        {
            SchemaException.ensure(true);
            return (new InFdViewPort(width, loc));
        } //setWidth

        public virtual InFdViewPort setLoc(Point loc)
        {
            SchemaException.ensure((!(loc == null)));
            return (new InFdViewPort(width, loc));
        } //setLoc

        public override Boolean Equals(Object obj)
        {
            return obj is InFdViewPort && eq((InFdViewPort) obj);
        }

        public virtual Boolean eq(InFdViewPort obj)
        {
            if (obj == null)
                return false;
        
            if (this == obj) 
                return true;
            
            // Short-circuits: the location is compared through Point.eq only when the widths
            // match.
            return eqWidth(this, obj) && eqLoc(this, obj);
        } //eq

        private static Boolean eqWidth(InFdViewPort o1, InFdViewPort o2) 
        {
            int v1 = o1.getWidth();
            int v2 = o2.getWidth();
            return v1 == v2;
        } //eqWidth

        private static Boolean eqLoc(InFdViewPort o1, InFdViewPort o2) 
        {
            Point v1 = o1.getLoc();
            Point v2 = o2.getLoc();
            return v1 == null? v2 == null : v2 != null && v1.eq(v2);
        } //eqLoc

        public override String ToString() 
        {
            // For width 80 this renders as {width=80, loc=...}, with the Point supplying its own
            // text.
            java.lang.StringBuffer s = new java.lang.StringBuffer();
            s.append("{");
            s.append("width=");
            s.append(getWidth());
            s.append(", ");
            s.append("loc=");
            s.append((Object) getLoc());
            s.append("}");
            return s.ToString();
        } //toString

        public override int GetHashCode() {
            if (__ocean__hash == 0) {
                int sum = TYPE_HASH;
                sum ^= width + -1592165770;
                // loc is dereferenced without a null test, which the non-null checks on every
                // construction path allow.
                sum ^= loc.GetHashCode() + 1227381744;
                // A zero sum would look like an empty cache, so it is replaced by TYPE_HASH.
                __ocean__hash = sum != 0 ? sum : TYPE_HASH;
            }
            
            return __ocean__hash;
        }

        private int __ocean__hash;

        private const int TYPE_HASH = 769462985;
    } //InFdViewPort
} //seeshell.textbox.intf.types
