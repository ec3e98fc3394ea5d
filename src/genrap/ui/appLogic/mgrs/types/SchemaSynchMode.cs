/*
 * Describes how a schema synchronization runs, as one of three immutable variants: user-driven
 * (0), quiet appending (1) with a QuietAppendingParams payload, or forced adding (2). The two
 * payload-less variants are shared instances, while quiet appending is built per call, directly or
 * through mkQuietAppending from a single flag. Callers test with the is* methods and read the
 * parameters with asQuietAppending, which checks the variant first.
 */
namespace genrap.ui.appLogic.mgrs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.ui.appLogic;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    /// <summary>
    /// Packet: genrap.ui.appLogic.mgrs
    /// Ast: SchemaSynchMode
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SchemaSynchMode : ImmObject {
        private const int TYPE_HASH = -205066321;
        private int hash;
        /// <summary>
        /// Only variants 0 and 2 have constants; variant 1 always needs its parameters and is never
        /// shared.
        /// </summary>
        private static readonly SchemaSynchMode CONST_USERDRIVENMODE = new SchemaSynchMode(0);
        private static readonly SchemaSynchMode CONST_FORCEDADDING = new SchemaSynchMode(2);
        private readonly int variant;
        /// <summary>
        /// Null for the two payload-less variants; otherwise a non-null QuietAppendingParams, as
        /// the two-argument constructor requires.
        /// </summary>
        private readonly Object value;

        private SchemaSynchMode(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private SchemaSynchMode(int variant, Object value) {
            this.hash = 0;
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }

        public static SchemaSynchMode createUserDrivenMode() {
            return SchemaSynchMode.CONST_USERDRIVENMODE;
        }

        /// <summary>
        /// Passing null fails the constructor's check.
        /// </summary>
        public static SchemaSynchMode createQuietAppending(QuietAppendingParams value) {
            return new SchemaSynchMode(1, value);
        }

        public static SchemaSynchMode createForcedAdding() {
            return SchemaSynchMode.CONST_FORCEDADDING;
        }

        /// <summary>
        /// Builds the parameters from the single flag and wraps them as variant 1.
        /// </summary>
        public static SchemaSynchMode mkQuietAppending(bool addOnlyNew) {
            return SchemaSynchMode.createQuietAppending(QuietAppendingParams.create(addOnlyNew));
        }

        public virtual bool isUserDrivenMode() {
            return (this.variant == 0);
        }

        public virtual bool isQuietAppending() {
            return (this.variant == 1);
        }

        public virtual QuietAppendingParams asQuietAppending() {
            // Fails for user-driven or forced-adding modes rather than returning a null payload.
            SchemaException.ensure(this.isQuietAppending());
            return ((QuietAppendingParams) this.value);
        }

        public virtual bool isForcedAdding() {
            return (this.variant == 2);
        }

        public virtual void match() {
            if (this.isUserDrivenMode()) {
                return;
            } else if (this.isQuietAppending()) {
                return;
            } else if (this.isForcedAdding()) {
                return;
            } else {
                // Any variant outside 0 to 2 ends here and throws.
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack() {
            if (this.isUserDrivenMode()) {
                return;
            } else if (this.isQuietAppending()) {
                // Called only for its variant check and cast; the parameters are discarded.
                this.asQuietAppending();
                return;
            } else if (this.isForcedAdding()) {
                return;
            } else {
                throw Err.errM(this);
            }
        }

        public override string ToString() {
            if (this.isUserDrivenMode()) {
                return "userDrivenMode";
            } else if (this.isQuietAppending()) {
                return new java.lang.StringBuffer().append(((Object) "quietAppending(")).append(this.asQuietAppending()).append(((Object) ")")).ToString();
            } else if (this.isForcedAdding()) {
                return "forcedAdding";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(SchemaSynchMode obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (this.variant == obj.variant) {
                // Quiet-appending modes are equal when their parameters are equal by Equals. The
                // other two modes match on variant alone, because both payloads are null.
                return ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value)));
            }
            return false;
        }

        public override bool Equals(object obj) {
            return ((obj is SchemaSynchMode) && this.eq(((SchemaSynchMode) obj)));
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // Seeds from the variant: 0 gives 1601, 1 gives 1523 and 2 gives 1447. Quiet
                // appending then XORs in the parameters' hash from ObjectImpl.hashCode, and the
                // other modes XOR in TYPE_HASH.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    h = (h ^ ((this.value is string) ? StringImpl.hashCode((string) this.value) : ObjectImpl.hashCode(this.value)));
                } else {
                    h = (h ^ TYPE_HASH);
                }
                // Storing TYPE_HASH in place of 0 keeps the zero check above a reliable "not yet
                // computed" marker.
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
