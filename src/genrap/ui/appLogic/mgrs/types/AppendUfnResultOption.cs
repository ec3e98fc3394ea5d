/*
 * Represents the outcome of an append step as an immutable tagged value with three cases: a result
 * carrying an AppendUfnResultFull, cancel, or none. An integer tag picks the case, and one object
 * field holds the payload, which only the result case sets. Cancel and none are shared instances
 * built once by the static constructor and handed out by createCancel and createNone. createResult
 * and mkResult allocate a new result on each call. Equality compares the tag and then the payload,
 * and the hash is computed on first use and cached in a mutable field.
 */
using StringBuffer = java.lang.StringBuffer;
#pragma warning disable 109
#pragma warning disable 108

namespace genrap.ui.appLogic.mgrs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AppendUfnResultOption : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Mixed into the hash when there is no payload, and stored in place of a computed hash of
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 908187893;
        
        /// <summary>
        /// Cached hash, where zero means not yet computed, which is why GetHashCode never stores
        /// zero.
        /// </summary>
        private int hash;
        
        private static readonly genrap.ui.appLogic.mgrs.types.AppendUfnResultOption CONST_CANCEL;
        
        private static readonly genrap.ui.appLogic.mgrs.types.AppendUfnResultOption CONST_NONE;
        
        /// <summary>
        /// Tag values are 0 for result, 1 for cancel and 2 for none, and the is-methods test
        /// exactly these values.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Null for cancel and none, and a non-null AppendUfnResultFull for result.
        /// </summary>
        private readonly object value;
        
        private AppendUfnResultOption(int variant) {
            hash = 0;
            this.variant = variant;
            value = null;
        }
        
        /// <summary>
        /// A null payload is rejected by SchemaException.ensure, so a result case always carries a
        /// value.
        /// </summary>
        private AppendUfnResultOption(int variant, object value) {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }
        
        public static genrap.ui.appLogic.mgrs.types.AppendUfnResultOption createResult(genrap.ui.appLogic.mgrs.types.AppendUfnResultFull value) {
            return new genrap.ui.appLogic.mgrs.types.AppendUfnResultOption(0, value);
        }
        
        public static genrap.ui.appLogic.mgrs.types.AppendUfnResultOption createCancel() {
            return genrap.ui.appLogic.mgrs.types.AppendUfnResultOption.CONST_CANCEL;
        }
        
        public static genrap.ui.appLogic.mgrs.types.AppendUfnResultOption createNone() {
            return genrap.ui.appLogic.mgrs.types.AppendUfnResultOption.CONST_NONE;
        }
        
        /// <summary>
        /// Builds the AppendUfnResultFull from its four parts and wraps it in a new result case, so
        /// any checks in AppendUfnResultFull.create run first.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.AppendUfnResultOption mkResult(genrap.odl.intf.types.erschema.ODDLSchema oddl, bool changedUfn, bool emptyODDL, genrap.ui.appLogic.mgrs.types.AppendUfnServerOpt serverOpt) {
            return genrap.ui.appLogic.mgrs.types.AppendUfnResultOption.createResult(genrap.ui.appLogic.mgrs.types.AppendUfnResultFull.create(oddl, changedUfn, emptyODDL, serverOpt));
        }
        
        public virtual bool isResult() {
            return variant == 0;
        }
        
        /// <summary>
        /// Fails the ensure check unless this is the result case, so callers should test isResult
        /// first.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.AppendUfnResultFull asResult() {
            schema.runtime.err.SchemaException.ensure(isResult());
            return ((genrap.ui.appLogic.mgrs.types.AppendUfnResultFull)(value));
        }
        
        public virtual bool isCancel() {
            return variant == 1;
        }
        
        public virtual bool isNone() {
            return variant == 2;
        }
        
        /// <summary>
        /// Throws the error built by ocean.common.Err.errM when the tag is not one of the three
        /// known values; the private constructors only ever set 0, 1 or 2.
        /// </summary>
        public virtual void match() {
            if (!isResult() && !isCancel() && !isNone()) {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Works like match, but for the result case it also calls asResult, which checks the tag
        /// again and casts the payload.
        /// </summary>
        public virtual void matchUnpack() {
            if (isResult()) {
                asResult();
            }
            else {
                if (!isCancel() && !isNone()) {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        public override string ToString() {
            if (isResult()) {
                return new StringBuffer().append("result(").append(((object)(asResult()))).append(")")
                        .ToString();
            }
            if (isCancel()) {
                return "cancel";
            }
            if (isNone()) {
                return "none";
            }
            // Reached only for a tag outside 0 to 2.
            throw schema.runtime.err.SchemaException.err();
        }
        
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.AppendUfnResultOption obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Different tags never compare equal, so cancel never equals none even though both
            // have null payloads.
            if (variant != obj.variant) {
                return false;
            }
            if (value == null) {
                return obj.value == null;
            }
            // Result payloads are compared with Equals, so two separately created results that
            // hold equal AppendUfnResultFull values are equal.
            return (obj.value != null) && value.Equals(obj.value);
        }
        
        public override bool Equals(object obj) {
            return (obj is genrap.ui.appLogic.mgrs.types.AppendUfnResultOption) 
                        && eq(((genrap.ui.appLogic.mgrs.types.AppendUfnResultOption)(obj)));
        }
        
        public override int GetHashCode() {
            if (hash == 0) {
                // The tag term is 1601 for tag 0, 1*(-78)+1601 = 1523 for tag 1, and 2*(-77)+1601
                // = 1447 for tag 2.
                int h = ((variant * (variant - 79)) 
                            + 1601);
                if (value == null) {
                    h ^= genrap.ui.appLogic.mgrs.types.AppendUfnResultOption.TYPE_HASH;
                }
                else {
                    // A string payload goes through StringImpl.hashCode, and any other payload
                    // goes through ObjectImpl.hashCode.
                    h ^= (value is string) ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
                }
                // Storing TYPE_HASH instead of zero keeps zero meaning not computed, so the hash
                // is computed at most once per instance.
                hash = ((h == 0) ? genrap.ui.appLogic.mgrs.types.AppendUfnResultOption.TYPE_HASH : h);
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone runs on this instance before the base shallow copy, and the copy
            // keeps the same tag, payload and cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates the shared cancel (tag 1) and none (tag 2) instances once, so createCancel and
        /// createNone return the same objects on every call and eq takes its reference shortcut.
        /// </summary>
        static AppendUfnResultOption() {
            genrap.ui.appLogic.mgrs.types.AppendUfnResultOption.CONST_CANCEL = new genrap.ui.appLogic.mgrs.types.AppendUfnResultOption(1);
            genrap.ui.appLogic.mgrs.types.AppendUfnResultOption.CONST_NONE = new genrap.ui.appLogic.mgrs.types.AppendUfnResultOption(2);
        }
    }
}
