/*
 * Holds one of two cases: focusedNode with no payload, or ptr carrying a non-null TreeNodePtr,
 * encoded as a tagged union. createFocusedNode always returns one shared instance, while createPtr
 * builds a new one on each call, and the constructor rejects a null pointer. Callers test with
 * isFocusedNode or isPtr and read the pointer only through asPtr, which checks the case first.
 * Equality compares the case and the pointer, and the hash is cached.
 */
namespace seeshell.tree.intf.types
{
    using System;
    using schema.runtime.err;
    using ocean.common;
    public class FocusOpt : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 117176027;
        private int hash;
        /// <summary>
        /// 0 for focusedNode, 1 for ptr.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        private static readonly seeshell.tree.intf.types.FocusOpt CONST_FOCUSEDNODE = new FocusOpt(0);
        private FocusOpt(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// The ensure keeps a ptr case from holding null, so asPtr does not return null for an
        /// instance built here.
        /// </summary>
        private FocusOpt(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        public static seeshell.tree.intf.types.FocusOpt createFocusedNode()
        {
            return CONST_FOCUSEDNODE;
        }
        public static seeshell.tree.intf.types.FocusOpt createPtr(seeshell.tree.intf.types.TreeNodePtr value)
        {
            return new seeshell.tree.intf.types.FocusOpt(1, value);
        }
        public virtual bool isFocusedNode()
        {
            return (this.variant == 0);
        }
        public virtual bool isPtr()
        {
            return (this.variant == 1);
        }
        /// <summary>
        /// The ensure fails unless this is the ptr case.
        /// </summary>
        public virtual seeshell.tree.intf.types.TreeNodePtr asPtr()
        {
            SchemaException.ensure(this.isPtr());
            return ((seeshell.tree.intf.types.TreeNodePtr)(this.value));
        }
        public virtual void match()
        {
            if (this.isFocusedNode()) {
                return;
            }
            if (this.isPtr()) {
                return;
            }
            // Reached only for a variant other than 0 or 1.
            throw Err.errM(this);
        }
        public virtual void matchUnpack()
        {
            if (this.isFocusedNode()) {
                return;
            }
            else if (this.isPtr()) {
                // Calls asPtr only for its case check; the pointer is discarded.
                this.asPtr();
            }
            else {
                throw Err.errM(this);
            }
        }
        public override string ToString()
        {
            if (this.isFocusedNode()) {
                return "focusedNode";
            }
            else if (this.isPtr()) {
                // Prints ptr(...) around the pointer's own ToString.
                return new java.lang.StringBuffer().append("ptr(").append((object)this.asPtr()).append(")").ToString();
            }
            throw SchemaException.err();
        }
        public virtual bool eq(seeshell.tree.intf.types.FocusOpt obj)
        {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // The pointer payload is compared with its Equals override, not with TreeNodePtr.eq.
            return ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value))));
        }
        public override bool Equals(object obj)
        {
            return ((obj is seeshell.tree.intf.types.FocusOpt) && this.eq(((seeshell.tree.intf.types.FocusOpt)(obj))));
        }
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // The seed comes from the variant: focusedNode gives 1601, and ptr gives 1 * (1 -
                // 79) + 1601 = 1523.
                int h = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null))
                {
                    // For ptr, the pointer's hash from ObjectImpl.hashCode is mixed in; the string
                    // branch is not taken, because the payload is a TreeNodePtr.
                    h = (h ^ ((this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)(this.value)) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)));
                }
                else
                {
                    // Only focusedNode reaches this line, which gives 1601 XOR the type constant.
                    h = (h ^ 117176027);
                }
                // A zero result is replaced by the type constant, so the cache sentinel holds.
                this.hash = ((h != 0) ? h : 117176027);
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
