/*
 * Immutable singly linked stack of booleans, where each node holds a value and a next node that is
 * null at the bottom. Pushing is create(value, top), and setValue and setNext copy only the head
 * node while sharing the rest of the chain. Equality, hashing and ToString all walk the chain
 * recursively through next.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using com.ms.vjsharp.lang;
using java.util;
using java.text;

namespace genrap.manip.impl.types
{
    public class BoolStack : ImmObject
    {
        private BoolStack(bool value, BoolStack next)
        {
            this.hash = 0;
            this.value = value;
            this.next = next;
        }

        public static BoolStack create(bool value, BoolStack nextOrNull)
        {
            SchemaException.ensure(true);
            return new BoolStack(value, nextOrNull);
        }

        public virtual bool getValue()
        {
            return value;
        }

        public virtual BoolStack tryGetNext()
        {
            return next;
        }

        public virtual BoolStack setValue(bool value)
        {
            SchemaException.ensure(true);
            return new BoolStack(value, next);
        }

        public virtual BoolStack setNext(BoolStack nextOrNull)
        {
            return new BoolStack(value, nextOrNull);
        }

        public override bool Equals(Object obj)
        {
            return (obj is BoolStack) && eq((BoolStack)obj);
        }

        /// <summary>
        /// Two stacks are equal when their values match node by node and both chains end together.
        /// A null next on only one side gives false.
        /// </summary>
        public virtual bool eq(BoolStack obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return
                eqValue(this, obj)
                && eqNext(this, obj);
        }

        private static bool eqValue(BoolStack o1, BoolStack o2)
        {
            bool a1 = o1.getValue();
            bool a2 = o2.getValue();
            return a1 == a2;
        }

        private static bool eqNext(BoolStack o1, BoolStack o2)
        {
            BoolStack a1 = o1.tryGetNext();
            BoolStack a2 = o2.tryGetNext();
            if (a1 == null) return a2 == null;
            return a2 != null && a1.eq(a2);
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();

            sb.append("{");
            sb.append("value=");
            sb.append(getValue());
            sb.append(", ");
            sb.append("next=");
            // Prints the rest of the stack nested, for example {value=true, next={value=false,
            // next=null}}.
            sb.append(tryGetNext());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;

                // false and true contribute different constants, so the head value always changes
                // the hash.
                h = h ^ (!value ? 1593319902 : -1593319903);
                // A null next contributes the bare constant, while a present next adds its own
                // hash, computed recursively and cached.
                h = h ^ (next != null ? next.GetHashCode() + -605820861 : -605820861);

                // Zero marks an empty cache, so a zero result is stored as TYPE_HASH.
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }

        private const int TYPE_HASH = -248645218;

        private int hash;

        private readonly bool value;

        private readonly BoolStack next;
    }
}
