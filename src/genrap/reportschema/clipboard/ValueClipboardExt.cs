using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using genrap.odl.intf;
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;

namespace genrap.reportschema.clipboard
{
    /// <summary>
    /// Wrapper around a single non-null ValueTail; equality and hash are defined entirely by that
    /// tail.
    /// </summary>
    public class ValueClipboardExt : ImmObject
    {
        private const int TYPE_HASH = 302041244;
        private int hash;

        /**
         * Simple immutable object holding all info needed for a tail.
         * The end of a tail has the same type of something that can be assigned to the selected clipboard tail.
         */
        private readonly ValueTail tail;

        private ValueClipboardExt(ValueTail tail)
        {
            this.tail = tail;
        }

        /// <summary>
        /// Rejects a null tail, which both eq and GetHashCode dereference.
        /// </summary>
        public static ValueClipboardExt create(ValueTail tail)
        {
            SchemaException.ensure(tail != null);
            return new ValueClipboardExt(tail);
        }

        // Field's getters
        public virtual ValueTail getTail() { return this.tail; }

        // Copy object, replacing a field by a new value
        public virtual ValueClipboardExt setTail(ValueTail tail)
        {
            SchemaException.ensure(tail != null);
            return new ValueClipboardExt(tail);
        }

        // Object comparison and hash code
        public override bool Equals(Object obj)
        {

            return obj is ValueClipboardExt && this.eq((ValueClipboardExt)obj);
        }

        public virtual bool eq(ValueClipboardExt obj)
        {
            if (obj == null) return false;
            if (this == (Object)obj) return true;
            if (eqTail(this, obj)) return true;
            return false;
        }
        private static bool eqTail(ValueClipboardExt o1, ValueClipboardExt o2)
        {
            ValueTail v1 = o1.getTail();
            ValueTail v2 = o2.getTail();
            if (v1 == null ? v2 != null : (v2 == null || !v1.eq(v2))) return false;
            return true;
        }

        // Object toString method that lists all fields
        public override String
            ToString()
        {
            java.lang.StringBuffer s = new java.lang.StringBuffer();
            s.append("{");
            s.append("tail=");
            s.append(this.getTail());
            s.append("}");
            return s.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // The per-field offset matches the style of the other types, which keeps this hash
                // different from the tail's own hash.
                h ^= this.tail.GetHashCode() + -605646432;
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
