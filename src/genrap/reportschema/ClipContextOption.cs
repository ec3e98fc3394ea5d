/*
 * Represents one of three clipboard-context choices as an immutable tagged value: an integer
 * variant (0 none, 1 notSelection, 2 context) plus an optional payload. The two payload-free
 * choices are shared instances handed out by their factories, while createContext builds a fresh
 * instance holding a non-null ClipboardDataContext. The is* tests read the variant, and asContext
 * checks the variant before casting. eq, Equals and GetHashCode combine the variant with the
 * payload, so equal choices compare and hash alike.
 */
namespace genrap.reportschema
{

	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;

	using ClipboardDataContext = clipboard.ClipboardDataContext;

    public class ClipContextOption : ImmObject
    {
        /// <summary>
        /// The class name hash. Hashing of a constructor based class uses a different method than a
        /// value class, such that both an object with no value and a constructor of this class will not
        /// share the same hash.
        /// </summary>
        private const int TYPE_HASH = 368187764;
        /// <summary>
        /// Hash cache field.
        /// </summary>
        private int hash;

        /// <summary>
        /// Shared instances for the payload-free variants; repeated createNone calls return the
        /// same reference, so eq succeeds at its reference check.
        /// </summary>
        private static readonly ClipContextOption CONST_NONE = new ClipContextOption(0);
        private static readonly ClipContextOption CONST_NOTSELECTION = new ClipContextOption(1);

        private readonly int variant;
        private readonly object value;

        private ClipContextOption(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private ClipContextOption(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ClipContextOption createNone()
        {
            return CONST_NONE;
        }

        public static ClipContextOption createNotSelection()
        {
            return CONST_NOTSELECTION;
        }

        public static ClipContextOption createContext(ClipboardDataContext value)
        {
            return new ClipContextOption(2, value);
        }

        public virtual bool isNone()
        {
            return this.variant == 0;
        }

        public virtual bool isNotSelection()
        {
            return this.variant == 1;
        }

        public virtual bool isContext()
        {
            return this.variant == 2;
        }

        /// <summary>
        /// Fails through SchemaException.ensure on none or notSelection rather than returning null,
        /// so callers test isContext first.
        /// </summary>
        public virtual ClipboardDataContext asContext()
        {
            SchemaException.ensure(isContext());
            return (ClipboardDataContext)this.value;
        }

        /// <summary>
        /// Checks that the variant is one of the three known cases and does nothing else; the final
        /// branch needs a variant outside 0 to 2, which no factory here produces.
        /// </summary>
        public virtual void match()
        {
            if (isNone())
            {
                //unpacked: none
            }
            else if (isNotSelection())
            {
                //unpacked: notSelection
            }
            else if (isContext())
            {
                //unpacked: context(value)
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Like match, but for the context variant it also calls asContext, which rechecks the
        /// variant and performs the cast; the result is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isNone())
            {
                //unpacked: none
            }
            else if (isNotSelection())
            {
                //unpacked: notSelection
            }
            else if (isContext())
            {
                //unpacked: context(value)
                this.asContext();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public override string ToString()
        {
            if (this.isNone())
            {
                return "none";
            }
            if (this.isNotSelection())
            {
                return "notSelection";
            }
            if (this.isContext())
            {
                return new java.lang.StringBuffer().append("context(").append(this.asContext()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(ClipContextOption obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Variants must match, and the payloads must both be null or be equal by the payload's
            // own Equals, so two contexts that are distinct references but Equals-equal compare
            // equal.
            return this.variant == obj.variant && ((this.value == null) ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)));
        }

        public override bool Equals(object obj)
        {
            return (obj is ClipContextOption) && this.eq((ClipContextOption)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Base hash from the variant: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, 2 gives
                // 2*(-77)+1601 = 1447.
                int hash = (this.variant * (this.variant - 79) + 1601);
                if (this.value != null)
                {
                    hash ^= ((this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value));
                }
                else
                {
                    hash ^= TYPE_HASH;
                }
                // Zero marks an empty cache, so a computed zero is stored as TYPE_HASH; otherwise
                // the hash would be recomputed on every call.
                this.hash = (hash != 0) ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    } // class ClipContextOption

}
