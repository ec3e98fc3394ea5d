/*
 * Models a keyboard event as a tagged union. Variant 0 holds a string from createOrdinary, and
 * variant 1 holds an ELSpecialKey from createSpecial or from mkSpecial, which builds that key from
 * modifier flags and a SpecialKey. Callers test the tag with isOrdinary or isSpecial before
 * calling the matching accessor, because asOrdinary and asSpecial fail their ensure check on the
 * other variant. Equality compares the tag and the payload, and the hash is computed once and kept
 * in a field.
 */
using System;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	public class ELKeyboardEvent : ImmObject
	{
	    private const int TYPE_HASH = -153676404;
	    /// <summary>
	    /// Cached hash. A value of 0 means it has not been computed yet, which is why GetHashCode
	    /// never stores 0.
	    /// </summary>
	    private int hash;

	    private readonly int variant;
	    private readonly object value;

	    private ELKeyboardEvent(int variant, object value)
	    {
	        this.hash = 0;
	        // Both factories pass a payload, and this check rejects null so the payload is always
	        // set.
	        SchemaException.ensure(value != null);
	        this.variant = variant;
	        this.value = value;
	    }
	    public static ELKeyboardEvent createOrdinary(string value)
	    {
	        return new ELKeyboardEvent(0, value);
	    }
	    public static ELKeyboardEvent createSpecial(ELSpecialKey value)
	    {
	        return new ELKeyboardEvent(1, value);
	    }

	    public static ELKeyboardEvent mkSpecial(bool alt, bool ctrl, bool shift, SpecialKey key)
	    {
	        return createSpecial(ELSpecialKey.create(alt, ctrl, shift, key));
	    }

	    public virtual bool isOrdinary()
	    {
	        return this.variant == 0;
	    }
	    public virtual string asOrdinary()
	    {
	        SchemaException.ensure(isOrdinary());
	        return (string) value;
	    }

	    public virtual bool isSpecial()
	    {
	        return this.variant == 1;
	    }
	    public virtual ELSpecialKey asSpecial()
	    {
	        SchemaException.ensure(isSpecial());
	        return (ELSpecialKey) value;
	    }

	    /// <summary>
	    /// Returns quietly for either known tag without reading the payload, and throws the error
	    /// built by Err.errM for any other tag.
	    /// </summary>
	    public virtual void match()
	    {
	        if (isOrdinary())
	        {
	        } 
	        else
	        {
	            if (isSpecial())
	            {
	                return;
	            }
	            throw Err.errM(this);
	        }
	    }
	    /// <summary>
	    /// Same tag dispatch as match, but it also calls the accessor for the current tag and
	    /// discards the result.
	    /// </summary>
	    public virtual void matchUnpack()
	    {
	        if (isOrdinary())
	        {
	            asOrdinary();
	        }
	        else if (isSpecial())
	        {
	            asSpecial();
	        }
	        else
	        {
	            throw Err.errM(this);
	        }
	    }

	    public override string ToString()
	    {
	        if (isOrdinary())
	        {
	            // For createOrdinary("a") this yields ordinary(a). A special payload prints
	            // through ELSpecialKey.ToString, for example special({alt=false, ...}).
	            return new StringBuffer().append("ordinary(").append(asOrdinary()).append(")").ToString();
	        }
	        if (isSpecial())
	        {
	            return new StringBuffer().append("special(").append(asSpecial()).append(")").ToString();
	        }
	        throw SchemaException.err();
	    }

	    public virtual bool eq(ELKeyboardEvent obj)
	    {
	        if (obj == null)
	            return false;
	        if (this == obj)
	            return true;
	        return variant == obj.variant && (value != null ? value.Equals(obj.value) : obj.value == null);
	    }

	    public override bool Equals(object obj)
	    {
	        return (obj is ELKeyboardEvent) && eq((ELKeyboardEvent) obj);
	    }

	    public override int GetHashCode()
	    {
	        if (this.hash == 0) {
	            // Seeds the hash from the tag. Variant 0 gives 0*(0-79)+1601 = 1601 and variant 1
	            // gives 1*(1-79)+1601 = 1523, so the two variants start apart before the payload
	            // hash is mixed in.
	            int h = variant * (variant - 79) + 1601;
	            if (value != null) {
	                object o = value;
	                // String payloads use StringImpl.hashCode and other payloads use
	                // ObjectImpl.hashCode.
	                h ^= !(o is string) ? ObjectImpl.hashCode(o) : StringImpl.hashCode((string) o);
	            } else {
	                h ^= TYPE_HASH;
	            }
	            // A computed 0 would look uncomputed on the next call, so it is stored as
	            // TYPE_HASH instead.
	            this.hash = h != 0 ? h : TYPE_HASH;
	        }
	        return this.hash;
	    }

	    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	    public new virtual object MemberwiseClone()
	    {
	        ObjectImpl.clone(this);
	        // The returned object is the shallow copy from base.MemberwiseClone, which shares the
	        // payload and carries over the cached hash.
	        return base.MemberwiseClone();
	    }
	}
}
