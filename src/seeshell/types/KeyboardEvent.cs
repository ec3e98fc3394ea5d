/*
 * Bundles a KeyEvent with the Key it concerns into one immutable value. create and both setters
 * reject null parts, so every instance holds two non-null fields. Each setter returns a new event
 * with one part swapped. Equality delegates to KeyEvent.eq and Key.eq, and GetHashCode mixes the
 * two part hashes with fixed offsets and caches the result.
 */
namespace seeshell.types{
    using System;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class KeyboardEvent : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = unchecked((int)(-1327786285));
        /// <summary>
        /// Zero until GetHashCode first runs; each new copy starts again at zero.
        /// </summary>
        private int hash;
        private readonly KeyEvent @event;
        private readonly Key key;
        /// <summary>
        /// Private, so the null checks in create and the setters guard every instance.
        /// </summary>
        private KeyboardEvent(KeyEvent @event,Key key){
            this.hash = 0;
            this.@event = @event;
            this.key = key;
        }
        /// <summary>
        /// Both parts are required; a null event or key fails the ensure check.
        /// </summary>
        public static KeyboardEvent create(KeyEvent @event,Key key){
            schema.runtime.err.SchemaException.ensure(!(@event == (KeyEvent)null));
            schema.runtime.err.SchemaException.ensure(!(key == (Key)null));
            return new KeyboardEvent(@event, key);
        }
        public virtual KeyEvent getEvent(){
            return @event;
        }
        public virtual Key getKey(){
            return key;
        }
        /// <summary>
        /// The key is carried over, so the receiver and the result differ only in their event.
        /// </summary>
        public virtual KeyboardEvent setEvent(KeyEvent @event){
            schema.runtime.err.SchemaException.ensure(!(@event == (KeyEvent)null));
            return new KeyboardEvent(@event, key);
        }
        public virtual KeyboardEvent setKey(Key key){
            schema.runtime.err.SchemaException.ensure(!(key == (Key)null));
            return new KeyboardEvent(@event, key);
        }
        public override bool Equals(Object obj){
            return (obj is KeyboardEvent) && eq((KeyboardEvent)obj);
        }
        /// <summary>
        /// Equal when both the event and the key compare equal through their own eq methods.
        /// </summary>
        public virtual bool eq(KeyboardEvent obj){
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Evaluation stops at the first mismatch, so the key is compared only when the events
            // match.
            return eqEvent(this, obj) && eqKey(this, obj);
        }
        private static bool eqEvent(KeyboardEvent o1,KeyboardEvent o2){
            {KeyEvent v1 = o1.getEvent();
            KeyEvent v2 = o2.getEvent();
            // Both events are non-null by construction, so the result comes from KeyEvent.eq.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
            }
        }
        private static bool eqKey(KeyboardEvent o1,KeyboardEvent o2){
            {Key v1 = o1.getKey();
            Key v2 = o2.getKey();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
            }
        }
        public override string ToString(){
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("event=");
            // Each part prints through its own ToString, for example "{event=...,
            // key=ordinary(a)}".
            sb.Append((System.Object)(this.getEvent()));
            sb.Append(", ");
            sb.Append("key=");
            sb.Append((System.Object)(this.getKey()));
            sb.Append("}");
            return (sb.ToString());
        }
        /// <summary>
        /// Both fields are non-null by construction. A computed zero is stored as TYPE_HASH so that
        /// the cache check on zero still works.
        /// </summary>
        public override int GetHashCode(){
            if (hash == 0) {
                int hashCode = TYPE_HASH;
                hashCode ^= this.@event.GetHashCode() + unchecked((int)(-1608401078));
                // The key offset is the same constant ELSpecialKey uses for its key field; the
                // event gets its own, different offset.
                hashCode ^= this.key.GetHashCode() + unchecked((int)(1227380495));
                this.hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return (this.hash);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Shallow copy that shares the event and key objects and the cached hash.
            return base.MemberwiseClone();
        }
    }
}
