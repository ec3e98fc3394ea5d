/*
 * Represents a calendar choice, Gregorian or Persian, as an immutable value with variant 0 or 1.
 * Values are handed out only as two shared static instances. The tests, ToString, equality and
 * hashing all depend on variant alone.
 */
#pragma warning disable 1591

namespace genrap.reportschema.document
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CalendarKind : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -188600302;

        private static readonly CalendarKind CONST_GREGORIAN = new CalendarKind(0);
        private static readonly CalendarKind CONST_PERSIAN = new CalendarKind(1);

        /// <summary>
        /// 0 is Gregorian and 1 is Persian; the private constructor is only ever called with these
        /// two numbers.
        /// </summary>
        private readonly int variant;

        private CalendarKind(int variant)
            : base()
        {
            this.variant = variant;
        }

        public static CalendarKind createGregorian()
        {
            return CONST_GREGORIAN;
        }

        public static CalendarKind createPersian()
        {
            return CONST_PERSIAN;
        }

        /// <summary>
        /// Returns quietly for either variant and throws the Err.errM error for any other value.
        /// </summary>
        public virtual void match()
        {
            if (isGregorian());
            else if (isPersian());
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual bool isGregorian()
        {
            return variant == 0;
        }

        public virtual bool isPersian()
        {
            return variant == 1;
        }

        public override string ToString()
        {
            if (isGregorian())
            {
                return "gregorian";
            }
            else if (isPersian())
            {
                return "persian";
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        public virtual bool eq(CalendarKind obj)
        {
            return obj != null
                && variant == obj.variant;
        }

        public override bool Equals(object obj)
        {
            return obj is CalendarKind
                && eq((CalendarKind)obj);
        }

        /// <summary>
        /// Gregorian hashes to 1601 XOR TYPE_HASH and Persian to (1*(-78)+1601) = 1523 XOR
        /// TYPE_HASH, so the two hashes always differ.
        /// </summary>
        public override int GetHashCode()
        {
            return (variant * (variant - 79) + 1601 ^ TYPE_HASH);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone runs before the shallow copy, so a failure there stops the copy
            // from being made.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
