/*
 * Represents a context menu as closed, opening or opened; the last two carry an
 * OpenContextMenuState built from a point and a ContextAction. A variant tag selects the state and
 * an untyped value field holds the payload. Closed is a shared singleton with no payload, while
 * each opening or opened call builds a fresh instance. The as-methods check the tag before
 * casting, and equality, ToString and the cached hash depend on the tag plus the payload.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.logic.intf.types;
using System.Runtime.CompilerServices;
using ocean.common;

namespace genrap.logic.intf.types {
    public class ContextMenuInternalState : ImmObject {
        private const int TYPE_HASH = 866200294;
        private int hash;
        private static readonly ContextMenuInternalState CONST_CLOSED = new ContextMenuInternalState(0);
        private readonly int variant;
        private readonly object value;
        /// <summary>
        /// Only used for the payload-free closed state, so value stays null.
        /// </summary>
        private ContextMenuInternalState(int variant){
            hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Payload states must carry a value, and the null check runs before any field is set.
        /// </summary>
        private ContextMenuInternalState(int variant, object value){
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static ContextMenuInternalState createClosed(){
            return CONST_CLOSED;
        }
        public static ContextMenuInternalState createOpening(OpenContextMenuState value){
            return new ContextMenuInternalState(1, value);
        }
        public static ContextMenuInternalState createOpened(OpenContextMenuState value){
            return new ContextMenuInternalState(2, value);
        }
        /// <summary>
        /// Builds the payload from the location and action, then wraps it as opening; mkOpened does
        /// the same for opened.
        /// </summary>
        public static ContextMenuInternalState mkOpening(Pnt loc, ContextAction contextAction){
            return ContextMenuInternalState.createOpening(OpenContextMenuState.create(loc, contextAction));
        }
        public static ContextMenuInternalState mkOpened(Pnt loc, ContextAction contextAction){
            return ContextMenuInternalState.createOpened(OpenContextMenuState.create(loc, contextAction));
        }
        public virtual bool isClosed(){
            return variant == 0;
        }
        public virtual bool isOpening(){
            return variant == 1;
        }
        /// <summary>
        /// The tag check keeps this from handing out an opened state's payload as if it were
        /// opening, even though both payloads have the same type.
        /// </summary>
        public virtual OpenContextMenuState asOpening(){
            SchemaException.ensure(this.isOpening());
            return (OpenContextMenuState)value;
        }
        public virtual bool isOpened(){
            return variant == 2;
        }
        public virtual OpenContextMenuState asOpened(){
            SchemaException.ensure(this.isOpened());
            return (OpenContextMenuState)value;
        }
        public virtual void match(){
            if (this.isClosed()){
            } else if (this.isOpening()){
            } else if (this.isOpened()){
            } else {
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Like match, but for opening and opened it also reads the payload through the checked
        /// accessor.
        /// </summary>
        public virtual void matchUnpack(){
            if (this.isClosed()){
            } else if (this.isOpening()){
                this.asOpening();
            } else if (this.isOpened()){
                this.asOpened();
            } else {
                throw Err.errM(this);
            }
        }
        public override string ToString(){
            if (isClosed()){
                return "closed";
            }
            if (isOpening()){
                return new StringBuilder().Append("opening(").Append(asOpening()).Append(")").ToString();
            }
            if (isOpened()){
                return new StringBuilder().Append("opened(").Append(asOpened()).Append(")").ToString();
            }
            throw SchemaException.err();
        }
        public virtual bool eq(ContextMenuInternalState obj){
            if (obj == null){
                return false;
            }
            if (this==obj){
                return true;
            }
            // Requires the same tag and payloads that are either both null or Equal. An opening
            // and an opened state with equal payloads therefore still differ by tag.
            if (this.variant == obj.variant && (value != null?(obj.value != null && (value.Equals(obj.value))):obj.value == null)){
                {
                    return true;
                }
            }
            return false;
        }
        public override bool Equals(object obj){
            return obj is ContextMenuInternalState && eq((ContextMenuInternalState)obj);
        }
        /// <summary>
        /// The tag term v*(v-79)+1601 gives 1601, 1523 and 1447 for closed, opening and opened.
        /// Closed XORs in TYPE_HASH; the others XOR in the payload's hash, read through StringImpl
        /// for a string and ObjectImpl otherwise. A result of 0 is stored as TYPE_HASH so the cache
        /// check still works.
        /// </summary>
        public override int GetHashCode(){
            if (hash == 0){
                int h = (variant * (variant - 0x4F) + 0x641);
                if (value != null){
                    object v = value;
                    h = h ^ (!(v is string)?com.ms.vjsharp.lang.ObjectImpl.hashCode(v):com.ms.vjsharp.lang.StringImpl.hashCode((string)v));
                } else {
                    {
                        h = h ^ TYPE_HASH;
                    }
                }
                hash = h != 0?h:TYPE_HASH;
            }
            return hash;
        }
        public new virtual object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
