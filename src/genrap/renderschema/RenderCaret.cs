/*
 * Holds an immutable pairing of a caret position and a caret type. Apart from MemberwiseClone, new
 * instances come only from create, setPos and setType. Each of these checks its argument for null
 * and returns a new object rather than changing the receiver. Equality compares both parts through
 * their eq methods. GetHashCode mixes the same two parts and caches the result, so equal carets
 * hash alike.
 */
namespace genrap.renderschema
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RenderCaret : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 13888365;
        /// <summary>
        /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly CaretCoord pos;
        private readonly CaretType type;
        /// <summary>
        /// Private so that every instance built here passes the null checks in create, setPos or
        /// setType.
        /// </summary>
        private RenderCaret(CaretCoord pos, CaretType type)
        {
            this.hash = 0;
            this.pos = pos;
            this.type = type;
        }

        public static RenderCaret create(CaretCoord pos, CaretType type)
        {
            schema.runtime.err.SchemaException.ensure(pos != null);
            schema.runtime.err.SchemaException.ensure(type != null);
            return new RenderCaret(pos, type);
        }

        public virtual CaretCoord getPos()
        {
            return this.pos;
        }

        public virtual CaretType getType()
        {
            return this.type;
        }

        /// <summary>
        /// Returns a copy with the new position and the same type; the receiver is unchanged, so
        /// callers must use the returned value.
        /// </summary>
        public virtual RenderCaret setPos(CaretCoord pos)
        {
            schema.runtime.err.SchemaException.ensure(pos != null);
            return new RenderCaret(pos, this.type);
        }

        public virtual RenderCaret setType(CaretType type)
        {
            schema.runtime.err.SchemaException.ensure(type != null);
            return new RenderCaret(this.pos, type);
        }

        public override bool Equals(object obj)
        {
            return obj is RenderCaret && this.eq((RenderCaret)obj);
        }

        public virtual bool eq(RenderCaret obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Reference identity short-circuits; otherwise position is compared first, and type
            // only if the positions match.
            return this == obj || RenderCaret.eqPos(this, obj) && RenderCaret.eqType(this, obj);
        }

        private static bool eqPos(RenderCaret o1, RenderCaret o2)
        {
            CaretCoord caretCoord = o1.getPos();
            CaretCoord caretCoord2 = o2.getPos();
            // Two null positions count as equal, and null against non-null counts as unequal; with
            // the null checks in create and setPos, both sides are normally set.
            return (caretCoord == null) ? (caretCoord2 == null) : (caretCoord2 != null && caretCoord.eq(caretCoord2));
        }

        private static bool eqType(RenderCaret o1, RenderCaret o2)
        {
            CaretType caretType = o1.getType();
            CaretType caretType2 = o2.getType();
            return (caretType == null) ? (caretType2 == null) : (caretType2 != null && caretType.eq(caretType2));
        }

        public override string ToString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("pos=");
            stringBuffer.append(this.getPos());
            stringBuffer.append(", ");
            stringBuffer.append("type=");
            stringBuffer.append(this.getType());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        public override int GetHashCode()
        {
            // Example: if the XOR below ends at 0, the stored value becomes TYPE_HASH, so the next
            // call finds a non-zero cache and skips recomputing.
            if (this.hash == 0)
            {
                int num = 13888365;
                num ^= this.pos.GetHashCode() + 1227385604;
                num ^= this.type.GetHashCode() + -605623158;
                this.hash = ((num != 0) ? num : 13888365);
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
