/*
 * Represents an optional string as a tagged union with two cases: yes carries a non-null string
 * and no carries nothing. createNo always returns one shared instance, while createYes builds a
 * new one each time, and the constructor's ensure rejects a null string. Callers test with isYes
 * or isNo and read the string only through asYes, which checks the case first. Equality compares
 * case and string, and the hash combines both and is cached.
 */
namespace seeshell.tree.intf.types
{
    using System;
    using schema.runtime.err;
    using ocean.common;
    public class EditOption : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -479948993;
        private int hash;
        /// <summary>
        /// 0 for yes, 1 for no.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        /// <summary>
        /// The only no instance the factories create, so any two results of createNo are the same
        /// object.
        /// </summary>
        private static readonly seeshell.tree.intf.types.EditOption CONST_NO = new EditOption(1);
        private EditOption(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        private EditOption(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        public static seeshell.tree.intf.types.EditOption createYes(string value)
        {
            return new seeshell.tree.intf.types.EditOption(0, value);
        }
        public static seeshell.tree.intf.types.EditOption createNo()
        {
            return CONST_NO;
        }
        public virtual bool isYes()
        {
            return (this.variant == 0);
        }
        /// <summary>
        /// The ensure fails unless this is the yes case.
        /// </summary>
        public virtual string asYes()
        {
            SchemaException.ensure(this.isYes());
            return ((string)this.value);
        }
        public virtual bool isNo()
        {
            return (this.variant == 1);
        }
        public virtual void match()
        {
            if (this.isYes()) {
                return;
            }
            if (this.isNo()) {
                return;
            }
            // Reached only if the variant is neither 0 nor 1.
            throw Err.errM(this);
        }
        public virtual void matchUnpack()
        {
            if (this.isYes()) {
                // Calls the accessor only for its case check; the string is discarded.
                this.asYes();
            }
            else if (this.isNo()) {
                return;
            }
            else {
                throw Err.errM(this);
            }
        }
        public override string ToString()
        {
            if (this.isYes()) {
                // For example, createYes("x") prints yes(x).
                return new java.lang.StringBuffer().append("yes(").append(this.asYes()).append(")").ToString();
            }
            else if (this.isNo()) {
                return "no";
            }
            throw SchemaException.err();
        }
        public virtual bool eq(seeshell.tree.intf.types.EditOption obj)
        {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // String payloads are compared by content through Equals.
            return ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value))));
        }
        public override bool Equals(object obj)
        {
            return ((obj is seeshell.tree.intf.types.EditOption) && this.eq(((seeshell.tree.intf.types.EditOption)(obj))));
        }
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // The seed comes from the variant: yes gives 0 * (0 - 79) + 1601 = 1601, and no
                // gives 1 * (1 - 79) + 1601 = 1523.
                int h = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null))
                {
                    // For yes, the string's hash from the runtime StringImpl.hashCode is mixed in;
                    // no instance the factories build takes the non-string branch.
                    h = (h ^ ((this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)(this.value)) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)));
                }
                else
                {
                    // Only no reaches this line, which gives 1523 XOR the type constant.
                    h = (h ^ -479948993);
                }
                // A zero result is replaced by the type constant, so the cache sentinel keeps its
                // meaning.
                this.hash = ((h != 0) ? h : -479948993);
            }
            return this.hash;
        }
        
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
