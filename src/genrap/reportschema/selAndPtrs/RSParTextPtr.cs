/*
 * Records a character position paired with a Side as an immutable value. create and setSide reject
 * a null side, while charPos is accepted as any int, negative included. The set* methods return
 * new objects. eq checks charPos and then side, and GetHashCode mixes both with fixed offsets and
 * caches the result.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using static ocean.common.Err;

namespace genrap.reportschema.selAndPtrs
{
    public class RSParTextPtr : ImmObject
    {
        const int TYPE_HASH = -1830145087;
        int hash;
        readonly int charPos;
        readonly Side side;

        /// <summary>
        /// Private; validation lives in create and the set* methods.
        /// </summary>
        RSParTextPtr(int charPos, Side side)
        {
            hash = 0;
            this.charPos = charPos;
            this.side = side;
        }

        public static RSParTextPtr create(int charPos, Side side)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(side != null);
            return new RSParTextPtr(charPos, side);
        }

        public virtual int getCharPos()
        {
            return this.charPos;
        }

        public virtual Side getSide()
        {
            return this.side;
        }

        public virtual RSParTextPtr setCharPos(int charPos)
        {
            SchemaException.ensure(true);
            return new RSParTextPtr(charPos, this.side);
        }

        public virtual RSParTextPtr setSide(Side side)
        {
            SchemaException.ensure(side != null);
            return new RSParTextPtr(this.charPos, side);
        }

        public override bool Equals(object obj)
        {
            return obj is RSParTextPtr && this.eq((RSParTextPtr)obj);
        }

        public virtual bool eq(RSParTextPtr obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((object)this == (object)obj)
            {
                return true;
            }

            return eqCharPos(this, obj) && eqSide(this, obj);
        }

        private static bool eqCharPos(RSParTextPtr o1, RSParTextPtr o2)
        {
            int _o1 = o1.getCharPos();
            int _o2 = o2.getCharPos();
            return _o1 == _o2;
        }

        private static bool eqSide(RSParTextPtr o1, RSParTextPtr o2)
        {
            Side _o1 = o1.getSide();
            Side _o2 = o2.getSide();
            // Delegates to Side.eq when the left side is non-null.
            return _o1 == null ? _o2 == null : _o1.eq(_o2);
        }

        public override string ToString()
        {
            // For example, a position of 7 gives {charPos=7, side=...}, with the side's own text.
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("charPos=");
            sb.append(this.getCharPos());
            sb.append(", ");
            sb.append("side=");
            sb.append((object)this.getSide());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Relies on side never being null, which create and setSide enforce. charPos is added
            // to its own offset before the XOR, so positions 0 and 1 give different terms.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= this.charPos + -1664630834;
                h ^= this.side.GetHashCode() + -605668697;
                // A zero is swapped for TYPE_HASH so that the cache check hash == 0 stays
                // meaningful.
                this.hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }
    }
}
