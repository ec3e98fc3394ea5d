/*
 * Represents the commands a scroll bar sends outward (redraw, set content, set size and scroll) as
 * immutable tagged values. Redraw carries no payload and is shared as a single constant; the other
 * three hold a non-null value picked by variant number. Equality, hashing and text output all work
 * from the tag and the payload. ScrollBarExternalCmds collects these values into lists.
 */
using System;
using seeshell.types;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace seeshell.scrollbar.intf.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ScrollBarExternalCmd : ImmObject
    {
        private const int TYPE_HASH = 1571978153;
        private int hash;
        /// <summary>
        /// Single shared redraw instance; redraw is the only variant with a null payload, so
        /// createRedraw never allocates.
        /// </summary>
        private static readonly ScrollBarExternalCmd CONST_REDRAW = new ScrollBarExternalCmd(0);
        private readonly int variant;
        private readonly Object value;

        /// <summary>
        /// Payload-less constructor, used only to build CONST_REDRAW.
        /// </summary>
        private ScrollBarExternalCmd(int variant)
        {
            this.hash = 0;

            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Payload constructor for variants 1 to 3. It rejects null, so redraw remains the only
        /// variant whose value is null.
        /// </summary>
        private ScrollBarExternalCmd(int variant, Object value)
        {
            this.hash = 0;

            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ScrollBarExternalCmd createRedraw()
        {
            return CONST_REDRAW;
        }

        public static ScrollBarExternalCmd createSetContent(seeshell.scrollbar.intf.types.ScrollContent value)
        {
            return new ScrollBarExternalCmd(1, value);
        }

        public static ScrollBarExternalCmd createSetSize(seeshell.types.Size value)
        {
            return new ScrollBarExternalCmd(2, value);
        }

        public static ScrollBarExternalCmd createScroll(seeshell.scrollbar.intf.types.ExtScrollCmd value)
        {
            return new ScrollBarExternalCmd(3, value);
        }

        /// <summary>
        /// Redraw has no as* accessor because it carries nothing to read.
        /// </summary>
        public virtual bool isRedraw()
        {
            return variant == 0;
        }

        public virtual bool isSetContent()
        {
            return variant == 1;
        }

        public virtual seeshell.scrollbar.intf.types.ScrollContent asSetContent()
        {
            SchemaException.ensure(isSetContent());
            return (ScrollContent) value;
        }

        public virtual bool isSetSize()
        {
            return variant == 2;
        }

        public virtual seeshell.types.Size asSetSize()
        {
            SchemaException.ensure(isSetSize());
            return (Size) value;
        }

        public virtual bool isScroll()
        {
            return variant == 3;
        }

        public virtual seeshell.scrollbar.intf.types.ExtScrollCmd asScroll()
        {
            SchemaException.ensure(isScroll());
            return (ExtScrollCmd) value;
        }

        public virtual void match()
        {
            if (!isRedraw() && !isSetContent() && !isSetSize() && !isScroll())
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Redraw reads nothing; the other variants read their payload through the checked
        /// accessor, and an unknown tag throws Err.errM.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isRedraw())
            {
            }
            else
            {
                if (isSetContent())
                {
                    ScrollContent tmp1 = asSetContent();
                }
                else
                {
                    if (isSetSize())
                    {
                        Size tmp1 = asSetSize();
                    }
                    else
                    {
                        if (isScroll())
                        {
                            ExtScrollCmd tmp1 = asScroll();
                        }
                        else
                        {
                            throw ocean.common.Err.errM(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Redraw prints as the bare word redraw; the others print as name(payload), for example
        /// setSize followed by the Size's own text in parentheses.
        /// </summary>
        public override String ToString()
        {
            if (isRedraw())
            {
                return "redraw";
            }
            else
            {
                if (isSetContent())
                {
                    return "setContent(" + asSetContent() + ")";
                }
                else
                {
                    if (isSetSize())
                    {
                        return "setSize(" + asSetSize() + ")";
                    }
                    else
                    {
                        if (isScroll())
                        {
                            return "scroll(" + asScroll() + ")";
                        }
                        else
                        {
                            throw SchemaException.err();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same rule as ScrollBarCmd.eq. Two redraws match through the both-null
        /// branch, and createRedraw returns the same instance anyway.
        /// </summary>
        public virtual bool eq(ScrollBarExternalCmd obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            if (variant == obj.variant
                    && (value == null ? (obj.value != null ? false : true) : (obj.value != null && (value.Equals(obj.value)) ? true : false)))
            {
                return true;
            }

            return false;
        }

        public override bool Equals(Object obj)
        {
            if (obj is ScrollBarExternalCmd && eq((ScrollBarExternalCmd) obj))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For redraw the payload is null, so the seed 1601 (0 * -79 + 1601) is XORed with
        /// TYPE_HASH. Other variants XOR in the payload hash instead, and a zero result becomes
        /// TYPE_HASH so the cache stays nonzero.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int res = (variant * (variant - 79) + 1601);
                if (value != null)
                {
                    res ^= (value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
                }
                else
                {
                    res ^= TYPE_HASH;
                }

                hash = (res != 0) ? res : TYPE_HASH;
            }

            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
