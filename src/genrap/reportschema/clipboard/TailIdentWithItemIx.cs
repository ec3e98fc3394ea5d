/*
 * Pairs an ident string, never null, with an integer item index. Instances come only from create
 * or the two copy-setters, and each of these builds a fresh object, so an instance never changes
 * after construction. Equality compares both fields, and the hash is computed once and cached.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;


namespace genrap.reportschema.clipboard
{
    public class TailIdentWithItemIx : ImmObject
    {
        private const int TYPE_HASH = -671387768;
        /// <summary>
        /// 0 means the hash has not been computed yet.
        /// </summary>
        private int hash;

        /**
         * Sequential (with item indexes) ident with a name of the variable or function.
         */
        private readonly String ident;
        /// <summary>
        /// Any int is accepted; no range is checked.
        /// </summary>
        private readonly int itemIx;

        private TailIdentWithItemIx(String ident, int itemIx)
        {
            this.ident = ident;
            this.itemIx = itemIx;
        }

        public static TailIdentWithItemIx create(String ident, int itemIx)
        {
            // The private constructor has no checks, so a null ident is rejected here; setIdent
            // repeats the check.
            SchemaException.ensure(ident != null);
            SchemaException.ensure(true);
            return new TailIdentWithItemIx(ident, itemIx);
        }

        // Field's getters
        public virtual String getIdent() { return this.ident; }
        public virtual int getItemIx() { return this.itemIx; }

        // Copy object, replacing a field by a new value
        public virtual TailIdentWithItemIx setIdent(String ident)
        {
            SchemaException.ensure(ident != null);
            return new TailIdentWithItemIx(ident, this.itemIx);
        }

        public virtual TailIdentWithItemIx setItemIx(int itemIx)
        {
            SchemaException.ensure(true);
            // Keeps the current ident, changes only the index and returns a new object.
            return new TailIdentWithItemIx(this.ident, itemIx);
        }

        // Object comparison and hash code
        public override bool Equals(object obj)
        {

            return obj is TailIdentWithItemIx && this.eq((TailIdentWithItemIx)obj);
        }

        public virtual bool eq(TailIdentWithItemIx obj)
        {
            if (obj == null) return false;
            if (this == (Object)obj) return true;
            // Both fields must match; eqIdent compares the strings by content, not by reference.
            if (eqIdent(this, obj) &&
                eqItemIx(this, obj)) return true;
            return false;
        }
        private static bool eqIdent(TailIdentWithItemIx o1, TailIdentWithItemIx o2)
        {
            String v1 = o1.getIdent();
            String v2 = o2.getIdent();
            // Null on both sides counts as equal and null on one side as different; since ident is
            // never null in a built instance, the content comparison decides.
            if (v1 == null ? v2 != null : (v2 == null || !StringImpl.equals(v1, v2))) return false;
            return true;
        }
        private static bool eqItemIx(TailIdentWithItemIx o1, TailIdentWithItemIx o2)
        {
            int v1 = o1.getItemIx();
            int v2 = o2.getItemIx();
            if (v1 != v2) return false;
            return true;
        }

        // Object toString method that lists all fields
        public override String
            ToString()
        {
            // Produces text such as "{ident=total, itemIx=2}".
            java.lang.StringBuffer s = new java.lang.StringBuffer();
            s.append("{");
            s.append("ident=");
            s.append(this.getIdent());
            s.append(", ");
            s.append("itemIx=");
            s.append(this.getItemIx());
            s.append("}");
            return s.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // Each field hash is offset by its own constant before the XOR; int sums wrap on
                // overflow, which C# allows by default outside a checked context.
                h ^= StringImpl.hashCode(this.ident) + -1605243232;
                h ^= this.itemIx + 1791841522;
                // A zero result becomes TYPE_HASH so the zero test above still marks "not
                // computed".
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

    }

}
