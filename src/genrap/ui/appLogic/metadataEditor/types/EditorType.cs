/*
 * Two-case value type whose variant field picks the case. Variant 0 ("edit") carries a non-null
 * RelationData, and variant 1 ("new") carries nothing and is served as one shared instance. isEdit
 * and isNew test the variant, and asEdit returns the payload after checking for the edit case.
 * match, matchUnpack and ToString branch on the same two cases and fail for any other variant.
 * Equality needs the same variant and equal payloads, and the hash is derived from both and
 * cached.
 */
using System;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using genrap.ui.appLogic.dialog.types;
using genrap.odl.intf.types.erschema;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.odl.intf.types.expr;
namespace genrap.ui.appLogic.metadataEditor.types {
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EditorType : ImmObject {
        
        private const int TYPE_HASH = 437092967;
        
        private int hash;
        
        /// <summary>
        /// The one instance of variant 1, built with no payload; createNew always hands out this
        /// object.
        /// </summary>
        private static readonly EditorType CONST_NEW = new EditorType(1);
        
        private readonly int variant;
        
        /// <summary>
        /// Holds the RelationData for variant 0 and is null for variant 1.
        /// </summary>
        private readonly object value;
        
        private EditorType(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Rejects a null payload, so createEdit(null) fails here rather than producing an edit
        /// with nothing to edit.
        /// </summary>
        private EditorType(int variant, object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static EditorType createEdit(RelationData value) {
            return new EditorType(0, value);
        }
        
        public static EditorType createNew() {
            return CONST_NEW;
        }
        
        /// <summary>
        /// Builds the RelationData from the three parts and wraps it as the edit case.
        /// </summary>
        public static EditorType mkEdit(string relRef, Relationship rel, EqConds eqConds) {
            return EditorType.createEdit(RelationData.create(relRef, rel, eqConds));
        }
        
        public virtual bool isEdit() {
            if (this.variant == 0) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Fails its ensure check when called on the new case, so test with isEdit first.
        /// </summary>
        public virtual RelationData asEdit() {
            SchemaException.ensure(this.isEdit());
            return ((RelationData)(this.value));
        }
        
        public virtual bool isNew() {
            return (this.variant == 1);
        }
        
        /// <summary>
        /// Checks that the value is one of the two known cases and throws Err.errM for any other
        /// variant. matchUnpack below also calls asEdit for the edit case.
        /// </summary>
        public virtual void match() {
            if (this.isEdit()) {
            }
            else {
                if (this.isNew()) {
                }
                else {
                    throw Err.errM(this);
                }
            }
        }
        
        public virtual void matchUnpack() {
            if (this.isEdit()) {
                this.asEdit();
            }
            else {
                if (this.isNew()) {
                }
                else {
                    throw Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// The edit case prints as "edit(…)" with the payload's ToString inside, and the new case
        /// prints as "new".
        /// </summary>
        public override string ToString() {
            if (this.isEdit()) {
                return ((StringBuffer)(new StringBuffer().append("edit(").append(this.asEdit()).append(")"))).ToString();
            }
            else {
                if (this.isNew()) {
                    return "new";
                }
                else {
                    throw SchemaException.err();
                }
            }
        }
        
        /// <summary>
        /// Requires equal variants, and then either both payloads null or both non-null and equal
        /// by Equals. Two separately created edits over equal RelationData are therefore equal.
        /// </summary>
        public virtual bool eq(EditorType obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if ((this.variant == obj.variant) 
                        && (((this.value == null) 
                        && (obj.value == null)) 
                        || ((this.value != null) 
                        && (obj.value != null) 
                        && this.value.Equals(obj.value)))) {
                return true;
            }
            else {
                return false;
            }
        }
        
        public override bool Equals(object obj) {
            if ((obj is EditorType) 
                        && this.eq(((EditorType)(obj)))) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// The seed is variant*(variant-79)+1601: 1601 for edit and 1*(-78)+1601 = 1523 for new. An
        /// edit XORs in the payload's hash; new has no payload and XORs in TYPE_HASH. A zero result
        /// is replaced by TYPE_HASH so the cached 0 still means "not computed".
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int a = ((this.variant * (this.variant - 79)) + 1601);
                if (this.value != null) {
                    object c = this.value;
                    a = (a ^ ((!(c is string)) 
                                    ? ObjectImpl.hashCode(c) 
                                    : StringImpl.hashCode(((string)(c)))));
                }
                else {
                    a = (a ^ TYPE_HASH);
                }
                this.hash = (a != 0) ? a : TYPE_HASH;
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
