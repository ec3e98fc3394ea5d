/*
 * Holds one colour as a string key, an int value and an int index in an immutable value object.
 * The set methods return new instances, and equality covers all three fields. The hash is computed
 * once from the three fields and kept.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.host.@base.images.types
{
    public class Color : ImmObject
    {
        private string key;
        private int value;
        private int index;
        /// <summary>
        /// Kept hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private Color(string key, int value, int index) : base()
        {
            this.hash = 0;
            this.key = key;
            this.value = value;
            this.index = index;
        }

        /// <summary>
        /// Only key is checked. The two ensure(true) calls put no limit on value or index, so any
        /// ints, negatives included, pass.
        /// </summary>
        public static Color create(string key, int value, int index)
        {
            SchemaException.ensure(!ReferenceEquals(key, null));
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new Color(key, value, index);
        }

        public virtual string getKey()
        {
            return this.key;
        }

        public virtual int getValue()
        {
            return this.value;
        }

        public virtual int getIndex()
        {
            return this.index;
        }

        public virtual Color setKey(string key)
        {
            // Keeps the non-null key rule, which GetHashCode relies on when it hashes key.
            SchemaException.ensure(!ReferenceEquals(key, null));
            return new Color(key, value, index);
        }

        /// <summary>
        /// Any int is accepted, and the copy keeps the current key and index.
        /// </summary>
        public virtual Color setValue(int value)
        {
            SchemaException.ensure(true);
            return new Color(key, value, index);
        }

        public virtual Color setIndex(int index)
        {
            SchemaException.ensure(true);
            return new Color(key, value, index);
        }

        public override bool Equals(object obj)
        {
            return obj is Color && eq((Color)obj);
        }

        public virtual bool eq(Color obj)
        {
            if (ReferenceEquals(obj, null))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Compares key first, then value, then index, and stops at the first mismatch. Keys
            // compare by string content through StringImpl.equals.
            return eqKey(this, obj) && eqValue(this, obj) && eqIndex(this, obj);
        }

        private static bool eqKey(Color o1, Color o2)
        {
            string p1 = o1.getKey();
            string p2 = o2.getKey();
            return ReferenceEquals(p1, null) ? ReferenceEquals(p2, null) : (!ReferenceEquals(p2, null) && com.ms.vjsharp.lang.StringImpl.equals(p1, (object)p2));
        }

        private static bool eqValue(Color o1, Color o2)
        {
            int p1 = o1.getValue();
            int p2 = o2.getValue();
            return p1 == p2;
        }

        private static bool eqIndex(Color o1, Color o2)
        {
            int p1 = o1.getIndex();
            int p2 = o2.getIndex();
            return p1 == p2;
        }

        /// <summary>
        /// Produces text such as {key=k, value=255, index=3}.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer ret = new java.lang.StringBuffer();
            ret.append("{");
            ret.append("key=");
            ret.append(getKey());
            ret.append(", ");
            ret.append("value=");
            ret.append(getValue());
            ret.append(", ");
            ret.append("index=");
            ret.append(getIndex());
            ret.append("}");
            return ret.ToString();
        }

        private const int TYPE_HASH = 65290051;
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Each field, shifted by its own constant, is XORed into TYPE_HASH; for example, a
                // value of 0 contributes the constant itself. A total of 0 is replaced by
                // TYPE_HASH so the 0 marker is never stored.
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
                h ^= value + -1593319903;
                h ^= index + -1604946558;
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }


    }
}
