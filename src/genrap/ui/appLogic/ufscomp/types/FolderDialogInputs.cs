/*
 * Bundles three inputs for a folder dialog: an optional target FolderOption, a FolderOptionArray
 * named available and a UFFolderArray of new folders. The type is immutable: create builds it,
 * each setX returns a modified copy, and equality and hashing cover all three fields. Only target
 * may be null, and every member that reads it copes with that.
 */
using System.Text;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
using schema.runtime.err;

namespace genrap.ui.appLogic.ufscomp.types
{
    /// <summary>
    /// Immutable. Use create instead of constructor.
    /// </summary>
    public class FolderDialogInputs : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// May be null, because create and setTarget both store it without any check.
        /// </summary>
        private readonly FolderOption target;

        private readonly FolderOptionArray available;

        private readonly UFFolderArray newFolders;

        /// <summary>
        /// Performs no checks, so the non-null rule for available and newFolders is enforced only
        /// in create and the setters.
        /// </summary>
        private FolderDialogInputs(FolderOption target, FolderOptionArray available, UFFolderArray newFolders) : base()
        {
            this.hash = 0;
            this.target = target;
            this.available = available;
            this.newFolders = newFolders;
        }

        /// <summary>
        /// Only available and newFolders are checked; targetOrNull is stored as given, null
        /// included.
        /// </summary>
        public static FolderDialogInputs create(FolderOption targetOrNull, FolderOptionArray available, UFFolderArray newFolders)
        {
            SchemaException.ensure(available != null);
            SchemaException.ensure(newFolders != null);
            return new FolderDialogInputs(targetOrNull, available, newFolders);
        }

        /// <summary>
        /// Returns null when no target was given, so callers must test the result before using it.
        /// </summary>
        public virtual FolderOption tryGetTarget()
        {
            return this.target;
        }

        public virtual FolderOptionArray getAvailable()
        {
            return this.available;
        }

        public virtual UFFolderArray getNewFolders()
        {
            return this.newFolders;
        }

        /// <summary>
        /// Unlike the other setters it has no null check, which lets a caller clear the target by
        /// passing null.
        /// </summary>
        public virtual FolderDialogInputs setTarget(FolderOption targetOrNull)
        {
            return new FolderDialogInputs(targetOrNull, this.available, this.newFolders);
        }

        /// <summary>
        /// Copy-on-write: builds a new instance and leaves this one unchanged.
        /// </summary>
        public virtual FolderDialogInputs setAvailable(FolderOptionArray available)
        {
            SchemaException.ensure(available != null);
            return new FolderDialogInputs(this.target, available, this.newFolders);
        }

        public virtual FolderDialogInputs setNewFolders(UFFolderArray newFolders)
        {
            SchemaException.ensure(newFolders != null);
            return new FolderDialogInputs(this.target, this.available, newFolders);
        }

        public override bool Equals(object obj)
        {
            return obj is FolderDialogInputs && this.eq((FolderDialogInputs)obj);
        }

        public virtual bool eq(FolderDialogInputs obj)
        {
            if (obj == null) {
                return false;
            }

            if (object.ReferenceEquals(this, obj)) {
                return true;
            }

            // Compares target first, then available, then newFolders, and stops at the first
            // mismatch.
            if (!eqTarget(this, obj) || !eqAvailable(this, obj) || !eqNewFolders(this, obj)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Two null targets compare equal and a null against a non-null target differs; otherwise
        /// FolderOption.eq decides.
        /// </summary>
        private static bool eqTarget(FolderDialogInputs o1, FolderDialogInputs o2)
        {
            FolderOption v1 = o1.tryGetTarget();
            FolderOption v2 = o2.tryGetTarget();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            }
            else {
                if (v2 == null || !v1.eq(v2)) {
                    return false;
                }
            }

            return true;
        }

        private static bool eqAvailable(FolderDialogInputs o1, FolderDialogInputs o2)
        {
            FolderOptionArray v1 = o1.getAvailable();
            FolderOptionArray v2 = o2.getAvailable();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            }
            else {
                if (v2 == null || !v1.eq(v2)) {
                    return false;
                }
            }

            return true;
        }

        private static bool eqNewFolders(FolderDialogInputs o1, FolderDialogInputs o2)
        {
            UFFolderArray v1 = o1.getNewFolders();
            UFFolderArray v2 = o2.getNewFolders();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            }
            else {
                if (v2 == null || !v1.eq(v2)) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// StringBuilder.Append(object) writes nothing for null, so a missing target shows as an
        /// empty text, e.g. {target=, available=[...], newFolders=...}.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("{");
            sb.Append("target=");
            sb.Append(this.tryGetTarget());
            sb.Append(", ");
            sb.Append("available=");
            sb.Append(this.getAvailable());
            sb.Append(", ");
            sb.Append("newFolders=");
            sb.Append(this.getNewFolders());
            sb.Append("}");
            return sb.ToString();
        }
        private const int TYPE_HASH = 1600941311; // warning: race condition, unimportant
        private int hash;

        public override int GetHashCode()
        {
            // Lazy hash: 0 means not yet computed, and a computed 0 is replaced by TYPE_HASH below
            // so the cached value sticks.
            if (hash == 0) {
                int result = TYPE_HASH;
                // A null target contributes its constant alone, so the hash stays defined;
                // available and newFolders need no such check because they are never null.
                result ^= this.target == null ? 2089597665 : (this.target.GetHashCode() + 2089597665);
                result ^= this.available.GetHashCode() + 29818745;
                result ^= this.newFolders.GetHashCode() + 2111991125;
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
