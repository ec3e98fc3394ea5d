/*
 * Holds either a ForEntitiesWithPos (variant 0) or an error description (variant 1) as an
 * immutable tagged value with a required payload. createForEntities and createError are the plain
 * factories. mkForEntities first builds the ForEntitiesWithPos from a ForEntities value and an
 * index, then wraps it. Callers test with isForEntities or isError and unwrap with the matching
 * accessor, which fails through SchemaException.ensure on the other variant. Printing, equality
 * and the cached hash all branch on the variant number.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using _root_ = genrap.manip.impl.types;
using _intf_ = genrap.manip.intf.types;

namespace genrap.manip.impl.types
{

    /// <summary>
    /// The ic $ForEntitiesOption has been derived from:
    /// 
    /// <pre>
    /// data ForEntitiesOption
    ///   variants
    /// 	  ForEntities(ForEntitiesWithPos forEntities)
    /// 	 |Error(ExprErrorDescr error)
    /// </pre>
    /// 
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ForEntitiesOption : ImmObject
    {

        //----------------------------------- constructors


        private ForEntitiesOption(int variant, object value)
        {
            // Zero marks the hash as not yet computed.
            this.Hash = 0;
            // Both variants carry a payload, so Value is never null once constructed.
            SchemaException.ensure(value != null);
            this.Variant = variant;
            this.Value = value;
        }

        //----------------------------------- methods

        // -- Metode 'createForEntities' -- 

        // -- Metode 'createError' --


        public static genrap.manip.impl.types.ForEntitiesOption createForEntities(genrap.manip.impl.types.ForEntitiesWithPos value)
        {
            return new genrap.manip.impl.types.ForEntitiesOption(0, value);
        }

        public static genrap.manip.impl.types.ForEntitiesOption createError(genrap.manip.intf.types.ExprErrorDescr value)
        {
            return new genrap.manip.impl.types.ForEntitiesOption(1, value);
        }
    
        public static genrap.manip.impl.types.ForEntitiesOption mkForEntities(genrap.odl.intf.types.expr.ForEntities forEntities, int ix)
        {
            // Builds the positioned value with ForEntitiesWithPos.create(forEntities, ix) and
            // wraps it as variant 0.
            return createForEntities(ForEntitiesWithPos.create(forEntities, ix));
        }

        // -- Metode 'isForEntities' --

        // -- Metode 'asForEntities' --

        // -- Metode 'isError' --

        // -- Metode 'asError' --


        public virtual bool isForEntities()
        {
            return ( (Variant == 0) ? 1 : 0 ) != 0;
        }

        public virtual genrap.manip.impl.types.ForEntitiesWithPos asForEntities()
        {
            // Asking an error value for its entities fails this ensure instead of reaching the
            // cast.
            SchemaException.ensure(isForEntities());
            return (ForEntitiesWithPos)Value;
        }

        public virtual bool isError()
        {
            return ( (Variant == 1) ? 1 : 0 ) != 0;
        }

        public virtual genrap.manip.intf.types.ExprErrorDescr asError()
        {
            SchemaException.ensure(isError());
            return (genrap.manip.intf.types.ExprErrorDescr)Value;
        }
        // -- Metode 'match' --

        // -- Metode 'matchUnpack' --


public virtual void match()
{
    // Only confirms that the variant is 0 or 1; the factories pass nothing else, so the throw is
    // not reached through them.
    if (isForEntities())
        return;
    else if (isError())
        return;
    else
        throw ocean.common.Err.errM(this);
}

public virtual void matchUnpack()
{
    if (isForEntities()) {
        // Called for its variant check alone; the result is discarded, as with asError below.
        asForEntities();
    }
    else if (isError()) {
        asError();
    }
    else
        throw ocean.common.Err.errM(this);
}

// -- Outputters

        public override string ToString()
        {
            if (isForEntities())
            {
                // Prints as forEntities(...) or error(...), using the payload's own ToString.
                return "forEntities(" + asForEntities() + ")";
            }
            else if (isError())
            {
                return "error(" + asError() + ")";
            }
            else
            {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(genrap.manip.impl.types.ForEntitiesOption obj)
        {
            // The same reference is equal at once. Otherwise the variants must match and the
            // payloads must be Equals-equal.
            if (obj == null)
                return false;
            else if (object.ReferenceEquals(this, obj))
                return true;
            else
                return (Variant==obj.Variant) && ( ((Value==null) ? (obj.Value==null) : ((obj.Value!=null && Value.Equals(obj.Value))) )?1:0 ) !=0;
        }

        public override bool Equals(object obj)
        {
            return  (((obj is ForEntitiesOption) && eq((ForEntitiesOption)obj)) ? 1 : 0) !=0;
        }

        public override int GetHashCode()
        {
            if (Hash == 0)
            {
                // Seeds the hash from the variant (1601 for variant 0, 1523 for variant 1) before
                // the payload's hash is XORed in.
                int tmp=Variant*(Variant-79)+1601;
                if (Value!=null)
                {
                    object tmp_v=Value;
                    tmp ^= (((tmp_v is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)tmp_v) : com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp_v)));
                }
                else
                {
                    tmp ^= TYPE_HASH;
                }

                // A result of 0 becomes TYPE_HASH so that the cache marker keeps its meaning.
                Hash = tmp!=0 ? tmp : TYPE_HASH;
            }
            return Hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
		    // Calls the vjsharp clone helper and drops its result, then returns a shallow copy
		    // sharing the payload and the cached hash.
		    com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        //----------------------------------- local data

        private const int TYPE_HASH = (-1718408033);
        private int Hash;
        private readonly int Variant;
        private readonly object Value;
    } // class


} // package
