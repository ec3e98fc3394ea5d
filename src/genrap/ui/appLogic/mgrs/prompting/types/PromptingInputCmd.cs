using System;
using com.ms.vjsharp.cor;
namespace genrap.ui.appLogic.mgrs.prompting.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingInputCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = unchecked((int) (1882914574));
        private int hash;
        private readonly int variant;
        private readonly Object value;

        /// Variant constructor. 
        private PromptingInputCmd(int variant, Object value) {
            hash = 0;
            // The constructor rejects a null payload for every variant, so the as* accessors never
            // return null.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static PromptingInputCmd createEntity(EntityInputExtCmd value) {
            return new PromptingInputCmd(0, value);
        }

        public static PromptingInputCmd createEditableList(ValueFromStaticListInputCmd value) {
            return new PromptingInputCmd(1, value);
        }

        /// <summary>
        /// Asks for focus to move to the given control kind; the payload is the control identifier,
        /// not a command.
        /// </summary>
        public static PromptingInputCmd createRequestFocus(PromptingInputCtrlId value) {
            return new PromptingInputCmd(2, value);
        }

        /// Is Variant entity constructed? 
        public virtual bool isEntity() {
            return this.variant == 0;
        }

        /// Obtain value for Variant entity. 
        public virtual EntityInputExtCmd asEntity() {
            // Each accessor checks the variant first, so calling the wrong one fails instead of
            // producing a bad cast.
            schema.runtime.err.SchemaException.ensure(isEntity());
            return ((EntityInputExtCmd) this.value);
        }

        /// Is Variant editableList constructed? 
        public virtual bool isEditableList() {
            return this.variant == 1;
        }

        /// Obtain value for Variant editableList. 
        public virtual ValueFromStaticListInputCmd asEditableList() {
            schema.runtime.err.SchemaException.ensure(isEditableList());
            return ((ValueFromStaticListInputCmd) this.value);
        }

        /// Is Variant requestFocus constructed? 
        public virtual bool isRequestFocus() {
            return this.variant == 2;
        }

        /// Obtain value for Variant requestFocus. 
        public virtual PromptingInputCtrlId asRequestFocus() {
            schema.runtime.err.SchemaException.ensure(isRequestFocus());
            return ((PromptingInputCtrlId) this.value);
        }

        /// Branching construct according to Variant; unit/void version, without null variant body. 
        public virtual void match() {
            if ((this.isEntity())) {
            }
            else {
                if ((this.isEditableList())) {
                }
                else {
                    if ((this.isRequestFocus())) {
                    }
                    else {
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }

        /// Branching construct according to Variant; unit/void version, without null variant body. 
        public virtual void matchUnpack() {
            if ((this.isEntity())) {
                // Calling the accessors here only confirms that the payload has the expected type
                // for its variant; the results are thrown away.
                this.asEntity();
            }
            else if ((this.isEditableList())) {
                this.asEditableList();
            }
            else if ((this.isRequestFocus())) {
                this.asRequestFocus();
            }
            else {
                // Reached only if variant lies outside 0..2, which the factory methods never
                // produce.
                throw ocean.common.Err.errM(this);
            }
        }

        /// Used for debugging etc. 
        public override string ToString() {
            String r;
            if (this.isEntity()) {
                r = new java.lang.StringBuffer().append("entity(").append((Object) this.asEntity()).append(")").ToString();
            }
            else {
                if (this.isEditableList()) {
                    r = new java.lang.StringBuffer().append("editableList(").append((Object) this.asEditableList()).append(")").ToString();
                }
                else {
                    if (this.isRequestFocus()) {
                        r = new java.lang.StringBuffer().append("requestFocus(").append((Object) this.asRequestFocus()).append(")").ToString();
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            return r;
        }

        /// Primary flavor for toplevel. 
        public virtual bool eq(PromptingInputCmd obj) {
            if (obj == null) {
                return false;
            }
            else if (((Object)this == (Object)obj)) {
                return true;
            }
            if ((this.variant == obj.variant)) {
                // The payload comparison uses Equals, so the payload type's own equality decides
                // whether two commands match.
                if (((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value)))) {
                    return true;
                }
            }
            return false;
        }

        /// Alternative 'Equals' function which uses specialized 'eq' function. 
        public override bool Equals(Object obj) {
            bool r;
            if ((((obj == null) || !(obj is PromptingInputCmd))) || !this.eq(((PromptingInputCmd) obj))) {
                r = false;
            }
            else {
                r = true;
            }
            return r;
        }

        /// Default hashCode flavor. 
        public override int GetHashCode() {
            int r;
            // First get copy of 'hash' variable, which is meant as an
            // "approximation" if the value, in a multiprocessor environment,
            // is concurrently written by another thread. We intentionally do not
            // use locking here since the worst thing that can happen is a race
            // condition resulting in several computations of the same,
            // not-yet-cached, hash code.
            if ((r = this.hash) == 0) {
                int extend;
                // Same per-variant seed as the other unions: 1601, 1523 and 1447 for variants 0, 1
                // and 2.
                r = (((this.variant * (this.variant - 79)) + 1601));
                if (this.value != null) {
                    extend = r;
                    r = (((((this.value is String)) ? (com.ms.vjsharp.lang.StringImpl.hashCode((String) this.value)) : (com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value))) ^ extend));
                }
                else {
                    r ^= TYPE_HASH;
                }
                // Zero stays reserved as the "not cached" marker in the hash field.
                this.hash = ((r != 0) ? r : TYPE_HASH);
            }
            return this.hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
