/*
 * Represents how the entity editor dialog closed, as a value with two cases: "OK", carrying the
 * final EntityEditorDialogState, or "cancel", carrying nothing. variant holds 0 for OK and 1 for
 * cancel, and value holds the payload. The two-argument constructor rejects a null payload.
 * createCancel returns one shared instance, while createOK and mkOK allocate a new one, with mkOK
 * first assembling the state from its parts. asOK, matchUnpack and ToString check the case before
 * touching the payload.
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
    public class EntityEditorDialogResult : ImmObject {
        
        private const int TYPE_HASH = 369428213;
        
        private int hash;
        
        /// <summary>
        /// Cancel carries no data, so one shared instance stands for every cancel result.
        /// </summary>
        private static readonly EntityEditorDialogResult CONST_CANCEL = new EntityEditorDialogResult(1);
        
        private readonly int variant;
        
        /// <summary>
        /// The payload: the edited state for OK, and null for cancel.
        /// </summary>
        private readonly object value;
        
        private EntityEditorDialogResult(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// A null payload fails ensure, so every OK result carries a state.
        /// </summary>
        private EntityEditorDialogResult(int variant, object value) {
            this.hash = 0;
            int condVal = value == null ? 0 : 1;
            SchemaException.ensure(condVal != 0);
            this.variant = variant;
            this.value = value;
        }
        
        public static EntityEditorDialogResult createOK(EntityEditorDialogState value) {
            return new EntityEditorDialogResult(0, value);
        }
        
        public static EntityEditorDialogResult createCancel() {
            return EntityEditorDialogResult.CONST_CANCEL;
        }
        
        /// <summary>
        /// Assembles the dialog state from its eight parts and wraps it as an OK result. Which
        /// parts may be null is decided by the state's create.
        /// </summary>
        public static EntityEditorDialogResult mkOK(StringInput erName, StringInput mappingName, StringInput namedDriverName, EntitySQLMapping mapping, Entity entity, string selectedAttrOrNull, RelsSQLMapping rels, RemovedAttrs removedAttrs) {
            return EntityEditorDialogResult.createOK(EntityEditorDialogState.create(erName, mappingName, namedDriverName, mapping, entity, selectedAttrOrNull, rels, removedAttrs));
        }

        public virtual bool isOK() {
            int condVal = this.variant == 0 ? 1 : 0;
            return condVal != 0;
        }
        
        public virtual EntityEditorDialogState asOK() {
            EntityEditorDialogResult thiz = this;
            // Calling this on a cancel result fails SchemaException.ensure, so check isOK first.
            SchemaException.ensure(thiz.isOK());
            return ((EntityEditorDialogState)(this.value));
        }

        public virtual bool isCancel() {
            return (this.variant == 1 ? 1 : 0) != 0;
        }
        
        public virtual void match() {
            EntityEditorDialogResult thiz = this;
            if (thiz.isOK()) {
                return;
            }
            if (thiz.isCancel()) {
                return;
            }
            // Err.errM reports a variant outside 0 and 1.
            throw Err.errM(thiz);
        }
        
        public virtual void matchUnpack() {
            EntityEditorDialogResult thiz = this;
            if (thiz.isOK()) {
                // Runs asOK so that its case check applies before matchUnpack returns.
                thiz.asOK();
                return;
            }
            if (thiz.isCancel()) {
                return;
            }
            throw Err.errM(thiz);
        }
        
        public override string ToString() {
            EntityEditorDialogResult thiz = this;
            if (thiz.isOK()) {
                return new StringBuffer().append("OK(").append(thiz.asOK()).append(")").ToString();
            }
            if (thiz.isCancel()) {
                return "cancel";
            }
            // Reached only when the variant is neither OK nor cancel.
            throw SchemaException.err();
        }

        public virtual bool eq(EntityEditorDialogResult obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((this.variant != obj.variant)) {
                return false;
            }
            // Same variant at this point. Payloads compare with Equals, and two null payloads, as
            // in cancel, are equal.
            int condVal = this.value == null ? (obj.value != null ? 0 : 1) : ((obj.value != null) && this.value.Equals(obj.value) ? 1 : 0);
            return condVal != 0;
        }
        
        public override bool Equals(object obj) {
            int condVal = obj is EntityEditorDialogResult && this.eq(((EntityEditorDialogResult)(obj))) ? 1 : 0;
            return condVal != 0;
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Seed from the variant: OK (0) gives 1601, and cancel (1) gives 1*(1-79)+1601 =
                // 1523.
                int h = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null)) {
                    h = (h ^ ((this.value is string) ? StringImpl.hashCode(((string)(this.value))) : ObjectImpl.hashCode(this.value)));
                }
                else {
                    // Cancel has no payload, so TYPE_HASH is mixed in instead, giving 1523 XOR
                    // TYPE_HASH.
                    h = (h ^ EntityEditorDialogResult.TYPE_HASH);
                }
                // A zero result is stored as TYPE_HASH, because zero marks the cache as empty.
                this.hash = (h != 0) ? h : EntityEditorDialogResult.TYPE_HASH;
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
