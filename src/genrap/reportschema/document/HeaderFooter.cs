/*
 * Pairs a header RSContent with a footer RSContent as an immutable value. create and the setters
 * require both parts to be non-null. Each setter returns a new HeaderFooter that keeps the
 * untouched part and leaves the receiver unchanged. Equality compares both parts through
 * RSContent.eq, and the hash mixes both parts' hashes into TYPE_HASH once, then caches it.
 */
using ocean.common;

using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;


namespace genrap.reportschema.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HeaderFooter : ImmObject
    {
        private const int TYPE_HASH = 1793129128;
        /// <summary>
        /// Lazily computed hash, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly RSContent header;
        private readonly RSContent footer;
        
        /// <summary>
        /// Does no checks itself. Only create and the setters call it, each after a null check,
        /// which lets GetHashCode call header.GetHashCode and footer.GetHashCode without guards.
        /// </summary>
        private HeaderFooter(RSContent header, RSContent footer)
        {
            hash = 0;
			
            this.header = header;
            this.footer = footer;
        }
        
        public static HeaderFooter create(RSContent header, RSContent footer)
        {
            SchemaException.ensure(header != null);
            SchemaException.ensure(footer != null);
            return new HeaderFooter(header, footer);
        }
        
        public /*virtual*/ RSContent getHeader()
        {
            return this.header;
        }
        
        public /*virtual*/ RSContent getFooter()
        {
            return this.footer;
        }
        
        public /*virtual*/ HeaderFooter setHeader(RSContent header)
        {
            SchemaException.ensure(header != null);
            // Keeps the current footer and swaps in the new header; the receiver is unchanged.
            return new HeaderFooter(header, this.footer);
        }
        
        public /*virtual*/ HeaderFooter setFooter(RSContent footer)
        {
            SchemaException.ensure(footer != null);
            return new HeaderFooter(this.header, footer);
        }
        
        public override bool Equals(Object obj)
        {
            return ((obj is HeaderFooter) && eq((HeaderFooter)obj)) ? true : false;
        }

        public /*virtual*/ bool eq(HeaderFooter obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((Object)this == (Object)obj)
            {
                return true;
            }
            // The header is checked first, and the footer comparison is skipped once the headers
            // differ.
            return (eqHeader(this, obj) && eqFooter(this, obj)) ? true : false;
        }

        private static bool eqHeader(HeaderFooter o1, HeaderFooter o2)
        {
            RSContent e1 = o1.getHeader();
            RSContent e2 = o2.getHeader();
            return ((e1 == null) ? (e2 == null) : ((e2 == null) ? false : e1.eq(e2))) ? true : false;
        }

        private static bool eqFooter(HeaderFooter o1, HeaderFooter o2)
        {
            RSContent e1 = o1.getFooter();
            RSContent e2 = o2.getFooter();
            return ((e1 == null) ? (e2 == null) : ((e2 == null) ? false : e1.eq(e2))) ? true : false;
        }
        
        public override String ToString()
        {
            StringBuffer result = new StringBuffer();
            
            result.append("{");
            result.append("header=");
            // Parts are rendered with their own ToString inside {header=..., footer=...}.
            result.append((Object)getHeader());
            result.append(", ");
            result.append("footer=");
            result.append((Object)getFooter());
            result.append("}");
            
            return result.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result1 = TYPE_HASH;
                // Each part gets its own offset before the XOR, so a header and footer with equal
                // hashes give different terms that do not cancel.
                result1 ^= this.header.GetHashCode() + 1749232605;
                result1 ^= this.footer.GetHashCode() + 1701641963;
                // Caches the hash, replacing a zero with TYPE_HASH so the zero check still means
                // not yet computed.
                this.hash = (result1 == 0) ? TYPE_HASH : result1;
            }
            return this.hash;
        }

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public /*virtual*/ Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// Returns a shallow copy with the cached hash, which stays valid because both parts
			// are readonly.
			return base.MemberwiseClone();
		}
	}
}
