/*
 * Represents the input to the entity editor dialog as a value with two cases: "new", which carries
 * nothing, or "edit", which carries an EntityEditorDialogState. The variant field selects the
 * case, 0 for new and 1 for edit, and value holds the payload. The two-argument constructor
 * requires the payload to be non-null. createNew returns one shared instance, while createEdit and
 * mkEdit allocate a new one, with mkEdit first building the state from its parts. asEdit,
 * matchUnpack and ToString read the payload only after checking the case.
 */
namespace genrap.ui.appLogic.metadataEditor.types {
    using System;
    using com.ms.vjsharp.lang;
    using java.lang;
    using genrap.odl.intf.types.erschema;
    using genrap.ui.appLogic.dialog.types;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityEditorDialogInput : ImmObject {
        
        private const int TYPE_HASH = -411771406;
        
        private int hash;
        
        /// <summary>
        /// The "new" case has no payload, so createNew hands out this single instance every time.
        /// </summary>
        private static readonly EntityEditorDialogInput CONST_NEW = new EntityEditorDialogInput(0);
        
        private readonly int variant;
        
        /// <summary>
        /// The payload: null for the new case, and the EntityEditorDialogState for edit.
        /// </summary>
        private readonly object value;
        
        private EntityEditorDialogInput(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        private EntityEditorDialogInput(int variant, object value) {
            this.hash = 0;
            int condVal = value == null ? 0 : 1;
            SchemaException.ensure(condVal != 0);
            this.variant = variant;
            this.value = value;
        }
        
        public static EntityEditorDialogInput createNew() {
            return EntityEditorDialogInput.CONST_NEW;
        }
        
        public static EntityEditorDialogInput createEdit(EntityEditorDialogState value) {
            return new EntityEditorDialogInput(1, value);
        }
        
        /// <summary>
        /// Builds the dialog state from its eight parts and wraps it as an edit input. The state's
        /// own create decides which parts are accepted.
        /// </summary>
        public static EntityEditorDialogInput mkEdit(StringInput erName, StringInput mappingName, StringInput namedDriverName, EntitySQLMapping mapping, Entity entity, string selectedAttrOrNull, RelsSQLMapping rels, RemovedAttrs removedAttrs) {
            return EntityEditorDialogInput.createEdit(EntityEditorDialogState.create(erName, mappingName, namedDriverName, mapping, entity, selectedAttrOrNull, rels, removedAttrs));
        }

        public virtual bool isNew() {
            int condVal = this.variant == 0 ? 1 : 0;
            return condVal != 0;
        }

        public virtual bool isEdit() {
            return (this.variant == 1 ? 1 : 0) != 0;
        }
        
        public virtual EntityEditorDialogState asEdit() {
            EntityEditorDialogInput thiz = this;
            // Calling this on the new case fails SchemaException.ensure, so callers check isEdit
            // first.
            SchemaException.ensure(thiz.isEdit());
            return ((EntityEditorDialogState)(this.value));
        }
        
        public virtual void match() {
            EntityEditorDialogInput thiz = this;
            if (thiz.isNew()) {
                return;
            }
            if (thiz.isEdit()) {
                return;
            }
            // Err.errM reports a variant that is neither 0 nor 1.
            throw Err.errM(thiz);
        }
        
        public virtual void matchUnpack() {
            EntityEditorDialogInput thiz = this;
            if (thiz.isNew()) {
                return;
            }
            if (thiz.isEdit()) {
                // Calling asEdit runs its case check before matchUnpack returns.
                thiz.asEdit();
                return;
            }
            throw Err.errM(thiz);
        }
        
        public override string ToString() {
            EntityEditorDialogInput thiz = this;
            if (thiz.isNew()) {
                return "new";
            }
            if (thiz.isEdit()) {
                return new StringBuffer().append("edit(").append(thiz.asEdit()).append(")").ToString();
            }
            // Falls through to SchemaException.err when the variant is neither known case.
            throw SchemaException.err();
        }

        public virtual bool eq(EntityEditorDialogInput obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((this.variant != obj.variant)) {
                return false;
            }
            // The variants already match here. Payloads compare with Equals, and two null
            // payloads, as in the new case, count as equal.
            int condVal = this.value == null ? (obj.value != null ? 0 : 1) : ((obj.value != null) && this.value.Equals(obj.value) ? 1 : 0);
            return condVal != 0;
        }
        
        public override bool Equals(object obj) {
            int condVal = obj is EntityEditorDialogInput && this.eq(((EntityEditorDialogInput)(obj))) ? 1 : 0;
            return condVal != 0;
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Seed from the variant: 0 gives 0*(0-79)+1601 = 1601, and 1 gives 1*(1-79)+1601 =
                // 1523.
                int h = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null)) {
                    h = (h ^ ((this.value is string) ? StringImpl.hashCode(((string)(this.value))) : ObjectImpl.hashCode(this.value)));
                }
                else {
                    // With no payload, the new case mixes in TYPE_HASH instead, giving 1601 XOR
                    // TYPE_HASH.
                    h = (h ^ EntityEditorDialogInput.TYPE_HASH);
                }
                // A zero result is stored as TYPE_HASH, so the cache check does not keep
                // recomputing it.
                this.hash = (h != 0) ? h : EntityEditorDialogInput.TYPE_HASH;
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
