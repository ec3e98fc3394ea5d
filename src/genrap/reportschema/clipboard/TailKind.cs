/*
 * Represents a closed set of five tail kinds: stack, domainAll, param, iterGroup and function.
 * Each kind is stored as an integer variant from 0 to 4 in a preallocated shared instance. The
 * create methods hand out those shared instances, the is methods test the variant, and ToString
 * gives the name. eq, Equals and GetHashCode depend only on the variant, so two kinds are equal
 * exactly when their variants match.
 */
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using genrap.odl.intf;
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using java.lang;
using genrap.reportschema.clipboard;

namespace genrap.reportschema.clipboard
{
    public class TailKind : ImmObject
    {
        private const int TYPE_HASH = -631136220;
        /// <summary>
        /// The constructor is private and is called only in these five lines, so these are the only
        /// instances that exist.
        /// </summary>
        private static readonly TailKind CONST_STACK = new TailKind(0);
        private static readonly TailKind CONST_DOMAINALL = new TailKind(1);
        private static readonly TailKind CONST_PARAM = new TailKind(2);
        private static readonly TailKind CONST_ITERGROUP = new TailKind(3);
        private static readonly TailKind CONST_FUNCTION = new TailKind(4);

        private readonly int variant;

        private TailKind(int variant)
        {
            this.variant = variant;
        }

        public static TailKind createStack()
        {
            // Returns the shared instance, so repeated calls yield the same object.
            return CONST_STACK;
        }

        public static TailKind createDomainAll()
        {
            return CONST_DOMAINALL;
        }

        public static TailKind createParam()
        {
            return CONST_PARAM;
        }

        public static TailKind createIterGroup()
        {
            return CONST_ITERGROUP;
        }

        public static TailKind createFunction()
        {
            return CONST_FUNCTION;
        }

        public virtual void match()
        {
            {
                // The variants are checked in order from 0 to 4, and the method returns at the
                // first match.
                if (this.isStack())
                {
                    return
                                ;
                }
            }

            {
                if (this.isDomainAll())
                {
                    return
                                ;
                }
            }

            {
                if (this.isParam())
                {
                    return
                                ;
                }
            }

            {
                if (this.isIterGroup())
                {
                    return
                                ;
                }
            }

            {
                if (this.isFunction())
                {
                    return
                                ;
                }
            }

            // Reached only for a variant outside 0 to 4, which the five shared instances never
            // have.
            throw ocean.common.Err.errM(this);
        }

        public virtual bool isStack()
        {
            return this.variant == 0;
        }

        public virtual bool isDomainAll()
        {
            return this.variant == 1;
        }

        public virtual bool isParam()
        {
            return this.variant == 2;
        }

        public virtual bool isIterGroup()
        {
            return this.variant == 3;
        }

        public virtual bool isFunction()
        {
            return this.variant == 4;
        }

        public override string ToString()
        {
            // Each variant maps to one fixed name; for example, variant 1 prints "domainAll".
            if (this.isStack())
            {
                return "stack";
            }

            if (this.isDomainAll())
            {
                return "domainAll";
            }

            if (this.isParam())
            {
                return "param";
            }

            if (this.isIterGroup())
            {
                return "iterGroup";
            }

            if (this.isFunction())
            {
                return "function";
            }

            // Reached only for a variant outside 0 to 4.
            throw SchemaException.err();
        }

        public virtual bool eq(TailKind obj)
        {
            // A null argument gives false rather than an exception.
            if (obj == null)
            {
                return false;
            }

            // Compares variants rather than references, so the result does not depend on whether
            // both objects are the shared instances.
            return this.variant == obj.variant;
        }

        public override bool Equals(object obj)
        {
            return obj is TailKind && this.eq((TailKind)obj);
        }

        public override int GetHashCode()
        {
            // The seed variant*(variant-79)+1601 is XORed with TYPE_HASH. Stack gives 1601,
            // domainAll 1523, param 2*(-77)+1601 = 1447, iterGroup 1373 and function 4*(-75)+1601
            // = 1301, all distinct before the XOR. The hash is recomputed on every call; nothing
            // is cached.
            return (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;
        }
    }
}
