/*
 * Describes a cursor movement as a character count plus a relative flag, held in an immutable
 * value. create and both setters accept any int and bool and return new instances, leaving the
 * receiver unchanged. Equality compares both fields by value, and the hash is computed once and
 * then cached.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.compLib.types
{
    public class CursorMove : ImmObject
    {
        const int TYPE_HASH = 2080834663;
        int hash;
        /// <summary>
        /// No sign or range check applies, so negative and zero counts are stored as given.
        /// </summary>
        readonly int chars;
        readonly bool relative;
        CursorMove(int chars, bool relative)
        {
            hash = 0;
            this.chars = chars;
            this.relative = relative;
        }
        /// <summary>
        /// Neither argument carries a condition, so the ensure calls always pass and every int and
        /// bool combination yields an instance.
        /// </summary>
        public static CursorMove create(int chars, bool relative)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new CursorMove(chars, relative);
        }
        public int getChars() { return chars; }
        public bool getRelative() { return relative; }
        public CursorMove setChars(int chars)
        {
            SchemaException.ensure(true);
            return new CursorMove(chars, this.relative);
        }
        public CursorMove setRelative(bool relative)
        {
            SchemaException.ensure(true);
            return new CursorMove(this.chars, relative);
        }
        public override bool Equals(Object obj) { return obj is CursorMove && eq((CursorMove)obj); }
        /// <summary>
        /// An instance compared with itself is equal at once; otherwise chars is compared first,
        /// and relative only if chars matches.
        /// </summary>
        public bool eq(CursorMove obj)
        {
			if (obj == null) return false;
			if (this == obj) return true;
            return eqChars(this, obj) && eqRelative(this, obj);
        }
        static bool eqChars(CursorMove o1, CursorMove o2)
        {
            int v1 = o1.getChars();
            int v2 = o2.getChars();
            return v1 == v2;
        }
        static bool eqRelative(CursorMove o1, CursorMove o2)
        {
            bool v1 = o1.getRelative();
            bool v2 = o2.getRelative();
            return v1 == v2;
        }
        public override String ToString()
        {
            StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("chars=");
            buf.Append(getChars());
            buf.Append(", ");
            buf.Append("relative=");
            // Writes the flag in lowercase, giving for example "{chars=-3, relative=true}", rather
            // than the capitalised "True" that Append(bool) would produce.
            buf.Append(getRelative() ? "true" : "false");
            buf.Append("}");
            return buf.ToString();
        }
        /// <summary>
        /// Caches the hash on the first call. chars enters as its value plus a constant, and the
        /// flag picks one of two constants that are bitwise complements of each other. For the same
        /// chars, the two flag settings therefore always yield different hashes, even after a zero
        /// result is replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
				h ^= chars + -1610668915;
				h ^= !relative ? 2053820387 : -2053820388;
                hash = (h != 0 ? h : TYPE_HASH);
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
