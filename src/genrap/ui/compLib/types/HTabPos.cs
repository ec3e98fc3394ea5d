/*
 * Immutable value pairing an HPosType kind with an integer position. Instances come only from
 * create or from the setKind and setPos copies, and create and setKind reject a null kind through
 * SchemaException.ensure. Equality, the text form and the hash all work field by field over the
 * same two values. The hash is computed lazily on first use and then cached in a mutable field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.compLib.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.ui.compLib.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HTabPos : ImmObject
    {
        /// <summary>
        /// Seed for every hash, and also the value stored in place of a mixed result that comes out
        /// as zero.
        /// </summary>
        private const System.Int32 TYPE_HASH = 1973185767;
        /// <summary>
        /// Lazy hash cache; zero means not yet computed, so GetHashCode never stores zero here.
        /// </summary>
        private int hash;
        private readonly HPosType kind;
        private readonly System.Int32 pos;
        private HTabPos(HPosType kind, System.Int32 pos)
            : base()
        {
            this.hash = 0;
            this.kind = kind;
            this.pos = pos;
        }
        public static HTabPos create(HPosType kind, System.Int32 pos)
        {
            SchemaException.ensure(null != kind);
            SchemaException.ensure(true);
            return new HTabPos(kind, pos);
        }
        public virtual HPosType getKind()
        {
            return this.kind;
        }
        public virtual System.Int32 getPos()
        {
            return this.pos;
        }
        /// <summary>
        /// Returns a new instance with the given kind and the current position; the receiver is
        /// left unchanged.
        /// </summary>
        public virtual HTabPos setKind(HPosType kind)
        {
            SchemaException.ensure(null != kind);
            return new HTabPos(kind, this.pos);
        }
        public virtual HTabPos setPos(System.Int32 pos)
        {
            SchemaException.ensure(true);
            return new HTabPos(this.kind, pos);
        }
        public override System.Boolean Equals(System.Object obj)
        {
            return (obj is genrap.ui.compLib.types.HTabPos && eq((genrap.ui.compLib.types.HTabPos)obj));
        }
        public virtual System.Boolean eq(genrap.ui.compLib.types.HTabPos obj)
        {
            if (null == obj)
                return false;
            if (this == obj)
                return true;
            // Reference equality short-circuits; otherwise the kind, compared with its own eq, and
            // the position must both match.
            return eqKind(this, obj) && eqPos(this, obj);
        }
        private static System.Boolean eqKind(genrap.ui.compLib.types.HTabPos o1, genrap.ui.compLib.types.HTabPos o2)
        {
            HPosType _k1 = o1.getKind();
            HPosType _k2 = o2.getKind();
            return null == _k1 ? null == _k2 : null != _k2 && _k1.eq(_k2);
        }
        private static System.Boolean eqPos(genrap.ui.compLib.types.HTabPos o1, genrap.ui.compLib.types.HTabPos o2)
        {
            System.Int32 _p1 = o1.getPos();
            System.Int32 _p2 = o2.getPos();
            return _p1 == _p2;
        }
        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("kind=");
            buf.append(getKind());
            buf.append(", ");
            buf.append("pos=");
            buf.append(getPos());
            buf.append("}");
            return buf.ToString();
        }
        public override int GetHashCode()
        {
            if (0 == this.hash)
            {
                System.Int32 _h = TYPE_HASH;
                _h ^= this.kind.GetHashCode() + -605906716;
                _h ^= this.pos + 1227385604;
                // A zero result is replaced by TYPE_HASH so that the zero check above does not
                // recompute on every call.
                this.hash = 0 != _h ? _h : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
