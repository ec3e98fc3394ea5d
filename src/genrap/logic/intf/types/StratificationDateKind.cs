/*
 * Represents a two-case value: either no date or a single Datetime, held as a variant tag plus an
 * optional payload. The two static factories are the only callers of the private constructors, so
 * variant is always 0 (none, shared instance, null payload) or 1 (dateTime, non-null payload).
 * Callers test the case with isNone or isDateTime before calling asDateTime, which checks the tag
 * itself. Equality compares the tag and then the payload, and GetHashCode caches its result in a
 * mutable field after the first call.
 */
using System;

namespace genrap.logic.intf.types
{
    public class StratificationDateKind : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1613321380;
        /// <summary>
        /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0
        /// here.
        /// </summary>
        private int hash;
        /// <summary>
        /// Single shared instance for the none case, so createNone never allocates.
        /// </summary>
        private static readonly StratificationDateKind CONST_NONE = new StratificationDateKind(0);

        private readonly int variant;
        /// <summary>
        /// Null for none, a Datetime for dateTime; it is typed as object and cast back in
        /// asDateTime.
        /// </summary>
        private readonly object value;

        private StratificationDateKind(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private StratificationDateKind(int variant, object value)
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static StratificationDateKind createNone()
        {
            return CONST_NONE;
        }

        public static StratificationDateKind createDateTime(genrap.odl.intf.types.datatypes.Datetime value)
        {
            return new StratificationDateKind(1, value);
        }

        public virtual bool isNone()
        {
            return (variant == 0) ? true : false;
        }

        public virtual bool isDateTime()
        {
            return (variant == 1) ? true : false;
        }

        public virtual genrap.odl.intf.types.datatypes.Datetime asDateTime()
        {
            // Guards the cast below with a SchemaException.ensure check on the tag, so callers
            // should test isDateTime first.
            schema.runtime.err.SchemaException.ensure(isDateTime());
            return (genrap.odl.intf.types.datatypes.Datetime)value;
        }

        public virtual void match()
        {
            if (isNone())
            {
                return;
            } //fi
            if (isDateTime())
            {
                return;
            } //fi
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Same case walk as match, but for dateTime it also runs asDateTime, which repeats the tag
        /// check and the cast.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isNone())
            {
                return;
            } //fi
            if (isDateTime())
            {
                asDateTime();
                return;
            } //fi
            throw ocean.common.Err.errM(this);
        }

        public override String ToString()
        {
            if (isNone())
            {
                return "none";
            } //fi
            if (isDateTime())
            {
                return (new java.lang.StringBuffer()).append("dateTime(").append(asDateTime()).append(")").ToString();
            } //fi
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(StratificationDateKind obj)
        {
            if (obj == null)
            {
                return false;
            } //fi
            if (this == obj)
            {
                return true;
            } //fi
            // A matching tag is not enough: the payloads must also match, null with null for none,
            // or by Datetime.Equals for dateTime.
            if (variant == obj.variant)
            {
                if (value == null)
                {
                    if (obj.value != null)
                    {
                    }
                    else
                    {
                        return true;
                    } //fi
                }
                else
                {
                    if ((obj.value == null) || !value.Equals(obj.value))
                    {
                    }
                    else
                    {
                        return true;
                    } //fi
                } //fi
            } //fi
            return false;
        }

        public override bool Equals(Object obj)
        {
            return (obj is StratificationDateKind) && eq((StratificationDateKind)obj) ? true : false;
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Tag mixing: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives
                // 1*(1-79)+1601 = 1523.
                int _hash = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    Object _value = value;
                    // Strings are hashed with StringImpl.hashCode; a Datetime payload takes the
                    // other branch and uses its own GetHashCode.
                    _hash ^= (_value is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)_value) : _value.GetHashCode();
                }
                else
                {
                    // None case: the hash is 1601 ^ TYPE_HASH.
                    _hash ^= TYPE_HASH;
                } //fi
                // A computed 0 is replaced by TYPE_HASH, so the cache check above does not
                // recompute the hash on every call.
                hash = (_hash == 0) ? TYPE_HASH : _hash;
            } //fi
            return hash;
        }
    } //class StratificationDateKind
}
