/*
 * Represents a two-case result: ok, carrying a non-null string, or cancel, carrying nothing. It
 * uses the same layout as FolderDialogResultOption: an int variant (0 for ok, 1 for cancel), an
 * object payload and one shared cancel instance. Callers inspect it with isOk, isCancel and asOk.
 */
using System;
using ocean.common;
using schema.runtime.err;

namespace genrap.ui.appLogic.ufscomp.types
{
    /// <summary>
    /// Immutable. Use createX instead of constructor.
    ///
    /// Members:
    ///	 - ok (string)
    ///	 - cancel
    /// </summary>
    public class NameDialogResult : schema.runtime.datatypes.ImmObject
    {
        private static readonly NameDialogResult CONST_CANCEL = new NameDialogResult(1);

        private readonly int variant;

        private readonly object value;

        private NameDialogResult(int variant) : base()
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Rejects a null string, so every ok value holds a non-null string.
        /// </summary>
        private NameDialogResult(int variant, object value) : base()
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static NameDialogResult createOk(string value)
        {
            return new NameDialogResult(0, value);
        }

        /// <summary>
        /// Returns the shared cancel instance.
        /// </summary>
        public static NameDialogResult createCancel()
        {
            // Always returns the same object, so two cancel results are equal by reference as well
            // as by eq.
            return NameDialogResult.CONST_CANCEL;
        }

        public virtual bool isOk()
        {
            return this.variant == 0;
        }

        /// <summary>
        /// If isOk() is false or exception is raised.
        /// Returning the component of the option.
        /// For a nullary variant the return value is undefined.
        /// </summary>
        public virtual string asOk()
        {
            // Fails for cancel, whose payload is null, rather than handing null back to the
            // caller.
            SchemaException.ensure(this.isOk());
            return (string)this.value;
        }

        public virtual bool isCancel()
        {
            return this.variant == 1;
        }

        public virtual void match()
        {
            if (this.isOk()) {
            }
            else if (this.isCancel()) {
            }
            else {
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (this.isOk()) {
                this.asOk();
            }
            else if (this.isCancel()) {
            }
            else {
                throw Err.errM(this);
            }
        }

        public override string ToString()
        {
            if (this.isOk()) {
                // Inserts the string unchanged, e.g. a value created with createOk("report")
                // prints as ok(report).
                return "ok(" + this.asOk() + ")";
            }
            else if (this.isCancel()) {
                return "cancel";
            }
            else {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(NameDialogResult obj)
        {
            // Ok values compare their strings through string.Equals, which is an ordinal,
            // case-sensitive match. Cancel values match because both payloads are null.
            return obj != null && (object.ReferenceEquals(this, obj) || this.variant == obj.variant && (this.value != null ? this.value.Equals(obj.value) : obj.value == null));
        }

        public override bool Equals(object obj)
        {
            return obj is NameDialogResult && this.eq((NameDialogResult)obj);
        }

        private const int TYPE_HASH = 710686160; // warning: race condition, unimportant
        private int hash;

        public override int GetHashCode()
        {
            if (this.hash == 0) {
                // Variant seed: 1601 for ok and 1523 for cancel; cancel has no payload, so its
                // seed is XORed with TYPE_HASH instead.
                int result = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    // The payload is always a string here, so stringHash is used; e.g. ok("ab")
                    // gives 1601 ^ 3105 = 2656.
                    result ^= this.value is string ? stringHash((string)this.value) : this.value.GetHashCode();
                }
                else {
                    result ^= TYPE_HASH;
                }

                // Zero is mapped to TYPE_HASH, so the cached value always shows that the hash has
                // been computed.
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            return this.hash;
        }

        private static int stringHash(string s)
        {
            int h = 0;
            foreach (char ch in s) {
                // unchecked lets 31*h + ch wrap around on long strings instead of throwing when
                // the build checks arithmetic overflow.
                h = unchecked(31 * h + ch);
            }
            return h;
        }
    }
}
