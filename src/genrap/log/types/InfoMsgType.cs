/*
 * Represents a closed set of four message kinds as shared immutable values, each identified by an
 * int variant from 0 to 3. The factory methods return one preallocated instance per kind, so
 * values obtained from them can be compared by reference as well as through Equals, which compares
 * the variant. The is-methods, match, ToString and GetHashCode all branch on that variant.
 */
using System;
using ocean.common;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace genrap.log.types
{
    public class InfoMsgType : ImmObject
    {
        private const int TYPE_HASH = 1039981997;
        /// <summary>
        /// Preallocated singletons; since the constructor is private, no other variant number can
        /// be created outside this class.
        /// </summary>
        private static readonly InfoMsgType CONST_QUERY = new InfoMsgType(0);
        private static readonly InfoMsgType CONST_APPINFO = new InfoMsgType(1);
        private static readonly InfoMsgType CONST_EXPRERROR = new InfoMsgType(2);
        private static readonly InfoMsgType CONST_MNEMONICCOLLISION = new InfoMsgType(3);
        private readonly int variant;
        private  InfoMsgType(int variant)
        {
            this.variant = variant;
        }
        //### fragment create 0 begin
        //constructor createQuery
        public static InfoMsgType createQuery()
        {
            return InfoMsgType.CONST_QUERY;
        }
        //constructor createAppInfo
        public static InfoMsgType createAppInfo()
        {
            return InfoMsgType.CONST_APPINFO;
        }
        //constructor createExprError
        public static InfoMsgType createExprError()
        {
            return InfoMsgType.CONST_EXPRERROR;
        }
        //constructor createMnemonicCollision
        public static InfoMsgType createMnemonicCollision()
        {
            return InfoMsgType.CONST_MNEMONICCOLLISION;
        }
        //### fragment create 0 end
        //### fragment match 0 begin
        public virtual void match()
        {
            // Returns quietly for each of the four variants and throws through Err.errM only when
            // the variant lies outside 0 to 3.
            if (this.isQuery())
            {
                return;
            }
            if (this.isAppInfo())
            {
                return;
            }
            if (this.isExprError())
            {
                return;
            }
            if (this.isMnemonicCollision())
            {
                return;
            }
            throw Err.errM(this);
        }
        //### fragment match 0 end
        //### fragment is 0 begin
        //implements InfoMsgType.isQuery()
        public virtual bool isQuery()
        {
            return (this.variant == 0);
        }
        //implements InfoMsgType.isAppInfo()
        public virtual bool isAppInfo()
        {
            return (this.variant == 1);
        }
        //implements InfoMsgType.isExprError()
        public virtual bool isExprError()
        {
            return (this.variant == 2);
        }
        //implements InfoMsgType.isMnemonicCollision()
        public virtual bool isMnemonicCollision()
        {
            return (this.variant == 3);
        }
        //### fragment is 0 end
        //### fragment String 0 begin
        public override String ToString()
        {
            // Checks run in variant order, and an unknown variant throws instead of falling back
            // to a default name.
            if (this.isQuery())
            {
                return "query";
            }
            if (this.isAppInfo())
            {
                return "appInfo";
            }
            if (this.isExprError())
            {
                return "exprError";
            }
            if (this.isMnemonicCollision())
            {
                return "mnemonicCollision";
            }
            throw SchemaException.err();
        }
        //### fragment String 0 end
        //### fragment eq 0 begin
        public virtual bool eq(InfoMsgType obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Comparing variants instead of references keeps any two instances with the same
            // variant equal.
            return (this.variant == obj.variant);
        }
        //equals from java.lang.Object
        public override bool Equals(System.Object obj)
        {
            return (obj is InfoMsgType) && this.eq((InfoMsgType) obj);
        }
        //### fragment eq 0 end
        //### fragment HashCode 0 begin
        public override int GetHashCode()
        {
            // + binds tighter than ^, so this is (v*(v-79)+1601) XOR TYPE_HASH; the bracketed part
            // is 1601, 1523, 1447 and 1373 for variants 0 to 3, so the four hashes are distinct.
            return (this.variant * (this.variant - 79) + 1601 ^ InfoMsgType.TYPE_HASH);
        }
        //### fragment HashCode 0 end
    }
    //### fragment InfoMsgType 0 end
}
