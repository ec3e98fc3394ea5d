/*
 * Bundles a Headers value and a ContentData value into one immutable record, both of which must be
 * non-null. Construction goes through create, and setHeaders or setContent return a new record
 * with one field replaced while the other is carried over. Equality and hashing are built from the
 * two parts, with the hash computed on first request and cached.
 */
using StringBuffer = java.lang.StringBuffer;
namespace ZennoRio.types {
    using System;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ListControlData : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -275016951;
        
        /// <summary>
        /// Lazily filled hash cache; 0 marks it as empty.
        /// </summary>
        private int hash;
        
        private readonly Headers headers;
        
        private readonly ContentData content;
        
        private ListControlData(Headers headers, ContentData content) {
            this.hash = 0;
            this.headers = headers;
            this.content = content;
        }
        
        /// <summary>
        /// Both arguments are checked before the private constructor runs, so every record
        /// reachable from outside has two non-null parts.
        /// </summary>
        public static ListControlData create(Headers headers, ContentData content) {
            schema.runtime.err.SchemaException.ensure((Object)headers != null);
            schema.runtime.err.SchemaException.ensure((Object)content != null);
            return new ListControlData(headers, content);
        }
        
        public virtual Headers getHeaders() {
            return this.headers;
        }
        
        public virtual ContentData getContent() {
            return this.content;
        }
        
        /// <summary>
        /// Produces a new record sharing the existing content; the original is left as it was.
        /// </summary>
        public virtual ListControlData setHeaders(Headers headers) {
            schema.runtime.err.SchemaException.ensure((Object)headers != null);
            return new ListControlData(headers, this.content);
        }
        
        public virtual ListControlData setContent(ContentData content) {
            schema.runtime.err.SchemaException.ensure((Object)content != null);
            return new ListControlData(this.headers, content);
        }
        
        public override bool Equals(object obj) {
            return obj is ListControlData && this.eq(((ListControlData)(obj))) ? true : false;
        }
        
        /// <summary>
        /// A null argument is unequal, the same reference is equal, and otherwise headers and
        /// content must each match by their own eq.
        /// </summary>
        public virtual bool eq(ListControlData obj) {
            return (Object)obj == null? false: (Object)this == (Object)obj? true: ListControlData.eqHeaders(this, obj) && ListControlData.eqContent(this, obj)? true: false;
        }
        
        /// <summary>
        /// Treats two null headers as equal and one null as unequal before calling eq; since create
        /// and the set methods reject nulls, records built through them only reach the eq
        /// comparison.
        /// </summary>
        private static bool eqHeaders(ListControlData o1, ListControlData o2) {
            return (Object)o1.getHeaders() == null? (Object)o2.getHeaders() == null? true: false: (Object)o2.getHeaders() == null || !o1.getHeaders().eq(o2.getHeaders())? false: true;
        }
        
        private static bool eqContent(ListControlData o1, ListControlData o2) {
            return (Object)o1.getContent() == null? (Object)o2.getContent() == null? true: false: (Object)o2.getContent() == null || !o1.getContent().eq(o2.getContent())? false: true;
        }
        
        /// <summary>
        /// Yields text of the form {headers=..., content=...}, using each part's own string
        /// conversion.
        /// </summary>
        public override string ToString() {
            StringBuffer _t = new StringBuffer();
            _t.append("{");
            _t.append("headers=");
            _t.append(this.getHeaders());
            _t.append(", ");
            _t.append("content=");
            _t.append(this.getContent());
            _t.append("}");
            return _t.ToString();
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                int _s = ListControlData.TYPE_HASH;
                // Calls GetHashCode on both parts directly, depending on the non-null rule
                // enforced at creation.
                _s ^= -1608363978 + this.headers.GetHashCode();
                _s ^= -1452141271 + this.content.GetHashCode();
                // Substitutes TYPE_HASH for a zero result so the cache is not mistaken for empty
                // and recomputed each time.
                this.hash = _s != 0? _s: ListControlData.TYPE_HASH;
            }
            int _t = this.hash;
            return _t;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
