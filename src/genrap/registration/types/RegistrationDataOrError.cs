/*
 * Holds an immutable value that is either a registration data payload (variant 0) or a bare error
 * marker (variant 1). It offers factories, checked accessors, equality, a cached hash and a text
 * form. A nested Constr builds an instance step by step through its bza adapter: the caller picks
 * one variant by name, fills the nested data constructor if "data" was picked, then calls done and
 * dispose. The bzb adapter exposes an existing instance to a generic traverser by variant name and
 * payload. Every error value is the same shared object.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.registration.types {
public class RegistrationDataOrError : schema.runtime.datatypes.ImmObject {
    public readonly static schema.runtime.types.Schema SCHEMA = null;
    public const string TYPE_NAME = "RegistrationDataOrError";
    const int TYPE_HASH = -1725515710;
    int hash = 0;
    /// <summary>
    /// Shared instance returned by every createError call; it carries no value, so it uses the
    /// one-argument constructor.
    /// </summary>
    readonly static RegistrationDataOrError CONST_ERROR = new RegistrationDataOrError(1);
    /// <summary>
    /// 0 means data and 1 means error; every test and switch in this class relies on these two
    /// numbers.
    /// </summary>
    readonly int variant;
    /// <summary>
    /// Holds the RegistrationData for variant 0 and stays null for variant 1.
    /// </summary>
    readonly object value;
    RegistrationDataOrError(int variant) {
        this.variant = variant;
        this.value = null;
    }
    /// <summary>
    /// Used for variants that carry a payload; the check rejects a null value, so a data variant
    /// always has something for asData to cast.
    /// </summary>
    RegistrationDataOrError(int variant, object value) {
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
    /// <summary>
    /// Creates a new object on each call; the null check on the payload happens in the constructor.
    /// </summary>
    public static RegistrationDataOrError createData(RegistrationData value) {
        return new RegistrationDataOrError(0, value);
    }
    public static RegistrationDataOrError createError() {
        return CONST_ERROR;
    }
    public virtual bool isData() {
        return variant == 0;
    }
    /// <summary>
    /// Fails through SchemaException.ensure when called on the error variant, so callers test
    /// isData first.
    /// </summary>
    public virtual RegistrationData asData() {
        SchemaException.ensure(isData());
        return (RegistrationData) value;
    }
    public virtual bool isError() {
        return variant == 1;
    }
    /// <summary>
    /// Only confirms the instance is one of the two known variants; any other variant number
    /// reaches the final throw.
    /// </summary>
    public virtual void match() {
        if (isData()) {
            return;
        }
        if (isError()) {
            return;
        }
        throw ocean.common.Err.errM(this);
    }
    /// <summary>
    /// Same as match, but for data it also calls asData, which runs the variant check and the cast.
    /// </summary>
    public virtual void matchUnpack() {
        if (isData()) {
            asData();
            return;
        }
        if (isError()) {
            return;
        }
        throw ocean.common.Err.errM(this);
    }
    public override string ToString() {
        if (isData()) {
            return new java.lang.StringBuffer().append("data").append("(").append(
                   asData()).append(")").ToString();
        }
        if (isError()) {
            return "error";
        }
        throw SchemaException.err();
    }
    public virtual bool eq(RegistrationDataOrError obj) {
        if (obj == null) return false;
        if (this == obj) return true;
        // Two errors compare equal because both values are null; two data values compare through
        // RegistrationData.Equals.
        return variant == obj.variant && ((value == null)
               ? (obj.value == null)
               : value.Equals(obj.value));
    }
    public override bool Equals(object obj) {
        return ((obj is RegistrationDataOrError)
                && eq((RegistrationDataOrError) obj));
    }
    /// <summary>
    /// Computed once and cached in hash, where 0 means not yet computed.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            // The base is 0*(0-79)+1601 = 1601 for data and 1*(1-79)+1601 = 1523 for error; it is
            // then XORed with the payload's hash, or with TYPE_HASH when there is no payload.
            int res = variant * (variant - 79) + 1601;
            if (value != null) {
                res ^= value is string
                       ? StringImpl.hashCode((string) value)
                       : ObjectImpl.hashCode(value);
            } else {
                res ^= TYPE_HASH;
            }
            // A result of 0 is replaced by TYPE_HASH so the cache does not recompute on every
            // call.
            hash = res != 0 ? res : TYPE_HASH;
        }
        return hash;
    }
    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new RegistrationDataOrError.bzb(this));
    }
    public static RegistrationDataOrError.Constr constructor() {
        return new RegistrationDataOrError.Constr();
    }
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    public class Constr {
        RegistrationData.Constr dataConstr = null;
        /// <summary>
        /// -1 until a variant is picked through bza, then 0 for data or 1 for error.
        /// </summary>
        int chosen = -1;
        RegistrationDataOrError resultOrNull = null;
        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new RegistrationDataOrError.Constr.bza(this));
        }
        /// <summary>
        /// Valid only after bza.done has stored the result; earlier calls fail the ensure.
        /// </summary>
        public virtual RegistrationDataOrError dispose() {
            SchemaException.ensure(resultOrNull != null);
            return resultOrNull;
        }
        public Constr() {
        }
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
        [global::com.ms.vjsharp.cor.InnerAttribute()]
        public class bza : schema.runtime.accessors.constructors.VariantConstr {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RegistrationDataOrError.Constr fgy;
            /// <summary>
            /// Picks the data variant, which needs more input: it creates the nested
            /// RegistrationData constructor and returns it so the caller can fill it before done.
            /// Any other name, or a second pick, fails.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(
                                                                               string variantName) {
                SchemaException.ensure(this.fgy.chosen == -1);
                if (StringImpl.equals(variantName, "data")) {
                    this.fgy.chosen = 0;
                    this.fgy.dataConstr = RegistrationData.constructor();
                    return this.fgy.dataConstr.asUntyped();
                }
                throw SchemaException.err();
            }
            /// <summary>
            /// Picks the error variant, which takes no further input; only "error" is accepted
            /// here.
            /// </summary>
            public virtual void untypedVariantConstr(string variantName) {
                SchemaException.ensure(this.fgy.chosen == -1);
                if (StringImpl.equals(variantName, "error")) {
                    this.fgy.chosen = 1;
                    return;
                }
                throw SchemaException.err();
            }
            /// <summary>
            /// Builds the result once. For data it disposes the nested constructor, so that
            /// constructor must already be complete. With no variant picked, chosen is still -1 and
            /// the final throw is reached.
            /// </summary>
            public virtual void done() {
                SchemaException.ensure(this.fgy.resultOrNull == null);
                switch (this.fgy.chosen) {
                case 0:
                    this.fgy.resultOrNull = RegistrationDataOrError.createData(
                                                                        this.fgy.dataConstr.dispose());
                    return;
                case 1:
                    this.fgy.resultOrNull = RegistrationDataOrError.createError();
                    return;
                }
                throw SchemaException.err();
            }
            public bza(RegistrationDataOrError.Constr a) {
                this.fgy = a;
                if (a == null) ObjectImpl.getClass(a);
            }
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return (bza) base.MemberwiseClone();
            }
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
    [com.ms.vjsharp.cor.JavaFlags(32)]
    [global::com.ms.vjsharp.cor.InnerAttribute()]
    public class bzb : schema.runtime.accessors.traversers.VariantTraverser {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private RegistrationDataOrError fgz;
        /// <summary>
        /// Returns a traverser over the payload for data and null for error, which has nothing to
        /// walk.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue(
                                                                           ) {
            if (this.fgz.isData()) {
                return this.fgz.asData().traverser();
            }
            if (this.fgz.isError()) {
                return null;
            }
            throw SchemaException.err();
        }
        public virtual string getVariantName() {
            if (this.fgz.isData()) {
                return "data";
            }
            if (this.fgz.isError()) {
                return "error";
            }
            throw SchemaException.err();
        }
        public bzb(RegistrationDataOrError a) {
            this.fgz = a;
            if (a == null) ObjectImpl.getClass(a);
        }
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return (bzb) base.MemberwiseClone();
        }
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}
}
