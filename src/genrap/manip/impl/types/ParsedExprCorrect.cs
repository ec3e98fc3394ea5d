/*
 * Holds exactly one of three parsed expression forms (a plain ValueExpr, a ForExpr or a
 * ParsedLocalExpr) as an integer tag plus one payload object. The three static factories fix the
 * tag. Callers test the tag with an is method, then read the payload through the matching as
 * method, which checks the tag with SchemaException.ensure before casting. There are no setters.
 * eq, Equals and GetHashCode all work from the tag and the payload, and the hash is computed on
 * first request and then kept in the hash field.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.odl.intf.types.expr;
using genrap.reportschema.document;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParsedExprCorrect : ImmObject
    {
        /// <summary>
        /// Fallback hash, mixed in when the payload is null and used in place of a computed hash of
        /// zero, because zero in the hash field means not yet computed.
        /// </summary>
        private const int TYPE_HASH = -1556709436;
        private int hash;
        /// <summary>
        /// Case tag: 0 for a normal expression, 1 for a for expression, 2 for a local expression;
        /// each factory passes one of these and each is method compares against one.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        
        /// <summary>
        /// Private so that only the three factories choose a tag, keeping the tag and the payload's
        /// runtime type in step for the casts in the as methods.
        /// </summary>
        private ParsedExprCorrect(int variant,object value)
        {
            this.hash = 0;
            SchemaException.ensure(value!=null);
            this.variant = variant;
            this.value = value;
        }
        
        public static ParsedExprCorrect createNormalExpr(ValueExpr value)
        {
            return new ParsedExprCorrect(0,value);
        }
        
        public static ParsedExprCorrect createForExpr(ForExpr value)
        {
            return new ParsedExprCorrect(1,value);
        }
        
        public static ParsedExprCorrect createLocalExpr(ParsedLocalExpr value)
        {
            return new ParsedExprCorrect(2,value);
        }
        
        public virtual bool isNormalExpr()
        {
            return variant==0;
        }
        
        public virtual ValueExpr asNormalExpr()
        {
            // The tag check comes before the cast; without it a payload from another case would
            // reach the cast to ValueExpr and fail there with an InvalidCastException instead.
            SchemaException.ensure(isNormalExpr());
            return (ValueExpr)value;
        }
        
        public virtual bool isForExpr()
        {
            return variant==1;
        }
        
        public virtual ForExpr asForExpr()
        {
            SchemaException.ensure(isForExpr());
            return (ForExpr)value;
        }
        
        public virtual bool isLocalExpr()
        {
            return variant==2;
        }
        
        public virtual ParsedLocalExpr asLocalExpr()
        {
            SchemaException.ensure(isLocalExpr());
            return (ParsedLocalExpr)value;
        }
        
        public virtual void match()
        {
            // Passes for tags 0, 1 and 2, the only ones the factories produce; any other tag goes
            // to Err.errM and its result is thrown.
            if ((isNormalExpr()||isForExpr())||isLocalExpr())
            {
                return ;
            }else
            {
                throw Err.errM(this);
            }
        }
        
        /// <summary>
        /// Tests the cases in tag order and calls the accessor of the one that holds, so its tag
        /// check and cast run; nothing is returned.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isNormalExpr())
            {
                {
                    asNormalExpr();
                }
            }else
            {
                if (isForExpr())
                {
                    {
                        asForExpr();
                    }
                }else
                {
                    if (isLocalExpr())
                    {
                        {
                            asLocalExpr();
                        }
                    }else
                    {
                        throw Err.errM(this);
                    }
                }
            }
        }
        
        public override String ToString()
        {
            // Wraps the payload's own text in the case name, so a local page number expression
            // prints as localExpr(pageNr).
            if (isNormalExpr())
            {
                return new StringBuffer().append("normalExpr(").append(asNormalExpr()).append(")").ToString();
            }else
            {
                if (isForExpr())
                {
                    return new StringBuffer().append("forExpr(").append(asForExpr()).append(")").ToString();
                }else
                {
                    if (isLocalExpr())
                    {
                        return new StringBuffer().append("localExpr(").append(asLocalExpr()).append(")").ToString();
                    }else
                    {
                        throw SchemaException.err();
                    }
                }
            }
        }
        
        public virtual bool eq(ParsedExprCorrect obj)
        {
            if (obj==null)
            {
                return false;
            }
            if (this==obj)
            {
                return true;
            }
            // Needs the same tag and payloads equal by Equals, so a normal and a local case never
            // compare equal even when their payloads would.
            if (variant==obj.variant && (value==null?obj.value==null:obj.value!=null&&value.Equals(obj.value)))
            {
                return true;
            }else
            {
                return false;
            }
        }
        
        public override bool Equals(Object obj)
        {
            return ((obj is ParsedExprCorrect)&&eq((ParsedExprCorrect)obj));
        }
        
        public override int GetHashCode()
        {
            if (hash==0)
            {
                // Seed from the tag alone: tag 0 gives 0*(0-79)+1601 = 1601, tag 1 gives
                // 1*(-78)+1601 = 1523, tag 2 gives 2*(-77)+1601 = 1447, so equal payloads in
                // different cases start from different seeds.
                Int32 h = variant*(variant-79)+1601;
                {
                    Object o = value;
                    if (o!=null)
                    {
                        // Strings hash through StringImpl.hashCode and any other payload through
                        // ObjectImpl.hashCode; the result is XORed into the seed.
                        h ^= (o is String)?StringImpl.hashCode((String)o):ObjectImpl.hashCode(o);
                    }else
                    {
                        h ^= TYPE_HASH;
                    }
                }
                // Zero becomes TYPE_HASH so the cache check above never mistakes a computed hash
                // for an empty one.
                hash = h!=0?h:TYPE_HASH;
            }
            return hash;
        }
        
        [JavaFlags(4227077)]
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // base.MemberwiseClone makes a shallow copy, so the copy has the same tag, the same
            // payload reference and any hash already cached.
            return base.MemberwiseClone();
        }
    }
}
