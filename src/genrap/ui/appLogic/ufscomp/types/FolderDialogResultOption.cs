/*
 * Represents the outcome of a folder dialog as one of two variants: ok, which carries a non-null
 * FolderDialogResult, or cancel, which carries nothing. The variant number picks the case, 0 for
 * ok and 1 for cancel, and value holds the payload only for ok. Callers test the case with isOk or
 * isCancel and unpack it with asOk, which fails on cancel. Every cancel value is one shared
 * instance, and equality and hashing combine the variant with the payload.
 */
using System;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
using ocean.common;
using schema.runtime.err;

namespace genrap.ui.appLogic.ufscomp.types
{
    /// <summary>
    /// Immutable. Use createX instead of constructor.
    ///
    /// Members:
    ///	 - ok (FolderDialogResult)
    ///	 - cancel
    /// </summary>
    public class FolderDialogResultOption : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// The single cancel instance returned by createCancel, so cancel values can also be
        /// matched by reference.
        /// </summary>
        private static readonly FolderDialogResultOption CONST_CANCEL = new FolderDialogResultOption(1);

        /// <summary>
        /// Holds 0 for ok and 1 for cancel; the private constructors are only called with these two
        /// numbers here.
        /// </summary>
        private readonly int variant;

        private readonly object value;

        private FolderDialogResultOption(int variant) : base()
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Payload constructor: ensure rejects a null value, so createOk(null) throws instead of
        /// building an ok without a result.
        /// </summary>
        private FolderDialogResultOption(int variant, object value) : base()
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static FolderDialogResultOption createOk(FolderDialogResult value)
        {
            return new FolderDialogResultOption(0, value);
        }

        /// <summary>
        /// Returns the shared cancel instance.
        /// </summary>
        public static FolderDialogResultOption createCancel()
        {
            return FolderDialogResultOption.CONST_CANCEL;
        }

        /// <summary>
        /// Syntaxic sugar that creates ok variant instead of full constructor.
        /// </summary>
        public static FolderDialogResultOption mkOk(FolderOption targetOrNull, UFFolderArray newFolders)
        {
            // Builds the FolderDialogResult first, so a null newFolders is rejected by
            // FolderDialogResult.create before any option exists.
            return FolderDialogResultOption.createOk(FolderDialogResult.create(targetOrNull, newFolders));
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
        public virtual FolderDialogResult asOk()
        {
            // Guards the cast below: for cancel the value is null, and ensure fails instead of
            // returning it.
            SchemaException.ensure(this.isOk());
            return (FolderDialogResult)this.value;
        }

        public virtual bool isCancel()
        {
            return this.variant == 1;
        }

        /// <summary>
        /// Checks only that the variant is one of the two known cases; any other number throws
        /// through Err.errM.
        /// </summary>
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

        /// <summary>
        /// Works like match, but also calls asOk for an ok value, which runs the variant check
        /// inside asOk.
        /// </summary>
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
                return "ok(" + this.asOk() + ")";
            }
            else if (this.isCancel()) {
                return "cancel";
            }
            else {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(FolderDialogResultOption obj)
        {
            // Equal when both are the same object, or when they share a variant and have equal
            // payloads. For ok, FolderDialogResult.Equals compares the payloads; for cancel, both
            // payloads are null.
            return obj != null && (object.ReferenceEquals(this, obj) || this.variant == obj.variant && (this.value != null ? this.value.Equals(obj.value) : obj.value == null));
        }

        public override bool Equals(object obj)
        {
            return obj is FolderDialogResultOption && this.eq((FolderDialogResultOption)obj);
        }

        private const int TYPE_HASH = 1507693960; // warning: race condition, unimportant
        private int hash;

        public override int GetHashCode()
        {
            if (this.hash == 0) {
                // Seeds the hash by variant: 0 gives 1601, and 1 gives 1*(1-79)+1601 = 1523, so
                // cancel hashes to 1523 ^ TYPE_HASH.
                int result = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    result ^= this.value is string ? stringHash((string)this.value) : this.value.GetHashCode();
                }
                else {
                    result ^= TYPE_HASH;
                }

                // A zero result is stored as TYPE_HASH, so the cache test never sees 0 after the
                // first call.
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Hashes only the characters, as h = 31*h + ch with wraparound on overflow, so the result
        /// does not depend on the runtime's string hashing; e.g. "ab" gives 31*97+98 = 3105.
        /// </summary>
        private static int stringHash(string s)
        {
            int h = 0;
            foreach (char ch in s) {
                h = unchecked(31 * h + ch);
            }
            return h;
        }
    }
}
