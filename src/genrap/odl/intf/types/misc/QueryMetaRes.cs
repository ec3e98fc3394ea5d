/*
 * Represents the outcome of a query metadata request as a tagged value with five cases: an SQL
 * error carrying DataErrorInfo, a connection error, a result carrying SPResultColArray, a
 * query-spec error carrying QuerySpecErr, and a cancellation. The integer variant selects the case
 * and value holds its payload. The payload-free cases are shared singletons, and the others go
 * through the constructor that demands a non-null value. Callers test a case with its is* method
 * before calling the matching as* accessor, which fails through SchemaException.ensure on the
 * wrong case. Instances never change, so the hash is computed lazily once and then cached.
 */
namespace genrap.odl.intf.types.misc { 
/*
* Using JavaThrownExceptions
*/
using System;

using SchemaException = schema.runtime.err.SchemaException;
using Err = ocean.common.Err;
using StringBuffer = java.lang.StringBuffer;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using VerifierFix = com.ms.vjsharp.lang.VerifierFix;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class QueryMetaRes: schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = - 1731882349;
        /// <summary>
        /// Cached hash; zero means not yet computed, which is why GetHashCode never stores zero.
        /// </summary>
        private int hash;
        /// <summary>
        /// Variants 1 and 4 carry no data, so one instance each is reused and value stays null for
        /// them.
        /// </summary>
        private static readonly QueryMetaRes CONST_CONNERROR = new QueryMetaRes(1);
        private static readonly QueryMetaRes CONST_CANCEL = new QueryMetaRes(4);
        /// <summary>
        /// 0 is sqlError, 1 connError, 2 result, 3 queryErr and 4 cancel; only the factories below
        /// set it.
        /// </summary>
        private readonly int variant;
        private readonly Object value;
        private  QueryMetaRes(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        private  QueryMetaRes(int variant, Object value)
        {
            // Payload-carrying variants must have a value, which keeps null reserved for the two
            // singleton cases that eq and GetHashCode handle separately.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static QueryMetaRes createSqlError(genrap.odl.intf.types.datatypes.DataErrorInfo value)
        {
            return new QueryMetaRes(0, value);
        }
        public static QueryMetaRes createConnError()
        {
            return CONST_CONNERROR;
        }
        public static QueryMetaRes createResult(genrap.odl.intf.types.erschema.SPResultColArray value)
        {
            return new QueryMetaRes(2, value);
        }
        public static QueryMetaRes createQueryErr(genrap.odl.intf.types.misc.QuerySpecErr value)
        {
            return new QueryMetaRes(3, value);
        }
        public static QueryMetaRes createCancel()
        {
            return CONST_CANCEL;
        }
        
        public virtual bool isSqlError()
        {
            return ((variant == 0)?1:0) != 0;
        }
        public virtual genrap.odl.intf.types.datatypes.DataErrorInfo asSqlError()
        {
            schema.runtime.err.SchemaException.ensure(isSqlError());
            return ((genrap.odl.intf.types.datatypes.DataErrorInfo)value);
        }
        public virtual bool isConnError()
        {
            return ((variant == 1)?1:0) != 0;
        }
        public virtual bool isResult()
        {
            return ((variant == 2)?1:0) != 0;
        }
        public virtual genrap.odl.intf.types.erschema.SPResultColArray asResult()
        {
            schema.runtime.err.SchemaException.ensure(isResult());
            return ((genrap.odl.intf.types.erschema.SPResultColArray)value);
        }
        public virtual bool isQueryErr()
        {
            return ((variant == 3)?1:0) != 0;
        }
        public virtual genrap.odl.intf.types.misc.QuerySpecErr asQueryErr()
        {
            schema.runtime.err.SchemaException.ensure(isQueryErr());
            return ((genrap.odl.intf.types.misc.QuerySpecErr)value);
        }
        public virtual bool isCancel()
        {
            return ((variant == 4)?1:0) != 0;
        }
        /// <summary>
        /// Checks that the variant is one of the five known cases; the throw is reached only for a
        /// variant outside 0 to 4, which the shown factories never create.
        /// </summary>
        public virtual void match()
        {
            if (((isSqlError())
                    || (isConnError())
                    || (isResult())
                    || (isQueryErr())
                    || (isCancel())))
            {}
            else
            {
                
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Also runs each payload accessor, so an ensure or cast failure in the matching as* method
        /// surfaces here; the returned values are discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isSqlError())
                this.asSqlError();
            else if (isConnError())
                {}
            else if (isResult())
                this.asResult();
            else if (isQueryErr())
                this.asQueryErr();
            else if (isCancel())
                {}
            else
                
                throw ocean.common.Err.errM(this);
        }
        
        public override String ToString()
        {
            if (isSqlError())
                return "sqlError(" + this.asSqlError() + ")";
            else if (isConnError())
                return "connError";
            else if (isResult())
                return "result(" + this.asResult() + ")";
            else if (isQueryErr())
                return "queryErr(" + this.asQueryErr() + ")";
            else if (isCancel())
                return "cancel";
            else
                throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Identity short-circuits; otherwise the variants must match and the payloads must be both
        /// null or equal by their own Equals.
        /// </summary>
        public virtual bool eq(QueryMetaRes obj)
        {
            return ((obj != null)
                     && ((((object)this) == ((object)obj))
                     || (Equals(variant, obj.variant)
                     && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value))))));
        }
        public override bool Equals(object obj)
        {
            return ((obj is QueryMetaRes) && eq(((QueryMetaRes)obj)));
        }
        public override int GetHashCode()
        {
            { if (this.hash == 0) {
                        // The seed depends only on the variant, e.g. variant 2 gives 2 * (2 - 79)
                        // + 1601 = 1447 and variant 0 gives 1601.
                        int h = this.variant * (this.variant - 79) + 1601;
                        if (this.value != null) {
                            Object v = this.value;
                            // String payloads use the string hash helper, and all other payloads
                            // use the general object hash helper.
                            h ^= (((v is String))?com.ms.vjsharp.lang.StringImpl.hashCode(((String)v)):com.ms.vjsharp.lang.ObjectImpl.hashCode(v));
                        }
                        else
                            h ^= TYPE_HASH;
                        // A computed zero is replaced by TYPE_HASH so the cache check at the top
                        // does not keep recomputing.
                        this.hash = ((h != 0)?h:TYPE_HASH); }
                return this.hash; }  }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
