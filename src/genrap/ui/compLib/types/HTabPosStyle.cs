/*
 * Immutable record pairing an HTabPosArray, firstParTabPos, with a boolean flag, equalInAllPar.
 * Values are built through create, and the two setters return copies with one field replaced. The
 * list is checked for null at create and at setFirstParTabPos. Equality compares the list with
 * HTabPosArray.eq and the flag by value. The hash mixes both fields and is cached after the first
 * computation.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.compLib.types;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.compLib.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HTabPosStyle : ImmObject
    {
        private const System.Int32 TYPE_HASH = -2042709750;
        /// <summary>
        /// Cached hash; zero marks it as not computed yet.
        /// </summary>
        private int hash;
        private readonly genrap.ui.compLib.types.HTabPosArray firstParTabPos;
        private readonly System.Boolean equalInAllPar;
        private HTabPosStyle(genrap.ui.compLib.types.HTabPosArray firstParTabPos, System.Boolean equalInAllPar)
            : base()
        {
            this.hash = 0;
            this.firstParTabPos = firstParTabPos;
            this.equalInAllPar = equalInAllPar;
        }
        public static genrap.ui.compLib.types.HTabPosStyle create(genrap.ui.compLib.types.HTabPosArray firstParTabPos, System.Boolean equalInAllPar)
        {
            SchemaException.ensure(null != firstParTabPos);
            SchemaException.ensure(true);
            return new genrap.ui.compLib.types.HTabPosStyle(firstParTabPos, equalInAllPar);
        }
        public virtual genrap.ui.compLib.types.HTabPosArray getFirstParTabPos()
        {
            return this.firstParTabPos;
        }
        public virtual System.Boolean getEqualInAllPar()
        {
            return this.equalInAllPar;
        }
        /// <summary>
        /// Returns a copy with a new list and the same flag; a null list fails the ensure.
        /// </summary>
        public virtual genrap.ui.compLib.types.HTabPosStyle setFirstParTabPos(genrap.ui.compLib.types.HTabPosArray firstParTabPos)
        {
            SchemaException.ensure(null != firstParTabPos);
            return new genrap.ui.compLib.types.HTabPosStyle(firstParTabPos, this.equalInAllPar);
        }
        public virtual genrap.ui.compLib.types.HTabPosStyle setEqualInAllPar(System.Boolean equalInAllPar)
        {
            SchemaException.ensure(true);
            return new genrap.ui.compLib.types.HTabPosStyle(this.firstParTabPos, equalInAllPar);
        }
        public override System.Boolean Equals(System.Object obj)
        {
            return (obj is genrap.ui.compLib.types.HTabPosStyle && eq((genrap.ui.compLib.types.HTabPosStyle)obj));
        }
        public virtual System.Boolean eq(genrap.ui.compLib.types.HTabPosStyle obj)
        {
            if (null == obj)
                return false;
            if (this == obj)
                return true;
            return eqFirstParTabPos(this, obj) && eqEqualInAllPar(this, obj);
        }
        private static System.Boolean eqFirstParTabPos(genrap.ui.compLib.types.HTabPosStyle o1, genrap.ui.compLib.types.HTabPosStyle o2)
        {
            genrap.ui.compLib.types.HTabPosArray _f1 = o1.getFirstParTabPos();
            genrap.ui.compLib.types.HTabPosArray _f2 = o2.getFirstParTabPos();
            // Handles null lists, although create and the setter keep both lists non-null;
            // HTabPosArray.eq then decides.
            return null == _f1 ? null == _f2 : null != _f2 && _f1.eq(_f2);
        }
        private static System.Boolean eqEqualInAllPar(genrap.ui.compLib.types.HTabPosStyle o1, genrap.ui.compLib.types.HTabPosStyle o2)
        {
            System.Boolean _e1 = o1.getEqualInAllPar();
            System.Boolean _e2 = o2.getEqualInAllPar();
            return _e1 == _e2;
        }
        /// <summary>
        /// The text form looks like {firstParTabPos=[...], equalInAllPar=true}, with the list
        /// printed by HTabPosArray.ToString.
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("firstParTabPos=");
            buf.append(getFirstParTabPos());
            buf.append(", ");
            buf.append("equalInAllPar=");
            buf.append(getEqualInAllPar());
            buf.append("}");
            return buf.ToString();
        }
        public override int GetHashCode()
        {
            if (0 == this.hash)
            {
                System.Int32 _h = TYPE_HASH;
                // The list's hash, which comes from its wrapped ObjectArray, is offset by a
                // constant and folded into the seed.
                _h ^= this.firstParTabPos.GetHashCode() + 1147798272;
                // The flag adds one of two different constants, so styles with the same list but
                // opposite flags get different contributions here.
                _h ^= this.equalInAllPar ? -958264119 : 958264118;
                // Zero is swapped for TYPE_HASH so that a computed hash is never mistaken for the
                // empty cache.
                this.hash = 0 != _h ? _h : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
