/*
 * Holds the payload of FolderDialogResultOption's ok variant: an optional target FolderOption and
 * a UFFolderArray of new folders. It follows the same immutable pattern as FolderDialogInputs,
 * with create, copy-on-write setters, field-wise equality and a lazily cached hash. Unlike
 * FolderDialogInputs, it has no list of available options.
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
    public class FolderDialogResult : schema.runtime.datatypes.ImmObject
    {
        private readonly FolderOption target;

        private readonly UFFolderArray newFolders;

        private FolderDialogResult(FolderOption target, UFFolderArray newFolders) : base()
        {
            this.hash = 0;
            this.target = target;
            this.newFolders = newFolders;
        }

        /// <summary>
        /// newFolders must not be null, while targetOrNull may be null and is stored unchanged.
        /// </summary>
        public static FolderDialogResult create(FolderOption targetOrNull, UFFolderArray newFolders)
        {
            SchemaException.ensure(newFolders != null);
            return new FolderDialogResult(targetOrNull, newFolders);
        }

        /// <summary>
        /// Returns null when the result has no target.
        /// </summary>
        public virtual FolderOption tryGetTarget()
        {
            return this.target;
        }

        public virtual UFFolderArray getNewFolders()
        {
            return this.newFolders;
        }

        /// <summary>
        /// Accepts null without a check, producing a result that has no target.
        /// </summary>
        public virtual FolderDialogResult setTarget(FolderOption targetOrNull)
        {
            return new FolderDialogResult(targetOrNull, this.newFolders);
        }

        public virtual FolderDialogResult setNewFolders(UFFolderArray newFolders)
        {
            SchemaException.ensure(newFolders != null);
            return new FolderDialogResult(this.target, newFolders);
        }

        public override bool Equals(object obj)
        {
            return obj is FolderDialogResult && this.eq((FolderDialogResult)obj);
        }

        public virtual bool eq(FolderDialogResult obj)
        {
            if (obj == null) {
                return false;
            }

            if (object.ReferenceEquals(this, obj)) {
                return true;
            }

            // Target is compared before newFolders, and the first mismatch ends the comparison.
            if (!eqTarget(this, obj) || !eqNewFolders(this, obj)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Treats two null targets as equal and a single null as a difference before delegating to
        /// FolderOption.eq.
        /// </summary>
        private static bool eqTarget(FolderDialogResult o1, FolderDialogResult o2)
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

        private static bool eqNewFolders(FolderDialogResult o1, FolderDialogResult o2)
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
        /// A null target leaves nothing after "target=", since StringBuilder.Append ignores a null
        /// object.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("{");
            sb.Append("target=");
            sb.Append(this.tryGetTarget());
            sb.Append(", ");
            sb.Append("newFolders=");
            sb.Append(this.getNewFolders());
            sb.Append("}");
            return sb.ToString();
        }
        private const int TYPE_HASH = 1850381107; // warning: race condition, unimportant
        private int hash;

        public override int GetHashCode()
        {
            // The hash is computed once and cached; a zero result is stored as TYPE_HASH so this
            // test does not keep failing.
            if (hash == 0) {
                int result = TYPE_HASH;
                // The null check keeps a missing target from throwing a NullReferenceException.
                // newFolders needs no check because create and setNewFolders reject null.
                result ^= this.target == null ? 2089597665 : (this.target.GetHashCode() + 2089597665);
                result ^= this.newFolders.GetHashCode() + 2111991125;
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
