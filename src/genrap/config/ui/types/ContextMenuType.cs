/*
 * Names which context menu an activator set belongs to, as one of six variants in an int: report
 * 0, ufTree 1, filtersTree 2, condSelList 3, linksList 4 and repositoryTree 5. The constructor is
 * private, so each variant exists as a single static instance returned by its create method. The
 * is predicates, match, ToString, eq and GetHashCode all work from that number.
 * ContextMenuActivatorSet relies on eq here to compare its menu part.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.config.ui.types {
    /// variants: report, ufTree, filtersTree, condSelList, linksList, repositoryTree

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ContextMenuType : ImmObject {
        public new virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        private const int TYPE_HASH = -1142258712;

        /// <summary>
        /// Holds one shared instance per menu variant. Adding a menu type needs a new constant plus
        /// matching branches in the predicates, match and ToString, all using the same number.
        /// </summary>
        private static readonly ContextMenuType CONST_REPORT
            = new ContextMenuType(0);
        private static readonly ContextMenuType CONST_UFTREE
            = new ContextMenuType(1);
        private static readonly ContextMenuType CONST_FILTERSTREE
            = new ContextMenuType(2);
        private static readonly ContextMenuType CONST_CONDSELLIST
            = new ContextMenuType(3);
        private static readonly ContextMenuType CONST_LINKSLIST
            = new ContextMenuType(4);
        private static readonly ContextMenuType CONST_REPOSITORYTREE
            = new ContextMenuType(5);

        /// <summary>
        /// The variant number is the instance's whole identity. Everything that tests or compares a
        /// menu type reads only this field.
        /// </summary>
        private readonly int variant;
        private ContextMenuType(int variant) {
            this.variant = variant;
        }

        public static ContextMenuType createReport() {
            return CONST_REPORT;
        }

        public static ContextMenuType createUfTree() {
            return CONST_UFTREE;
        }

        public static ContextMenuType createFiltersTree() {
            return CONST_FILTERSTREE;
        }

        public static ContextMenuType createCondSelList() {
            return CONST_CONDSELLIST;
        }

        public static ContextMenuType createLinksList() {
            return CONST_LINKSLIST;
        }

        public static ContextMenuType createRepositoryTree() {
            return CONST_REPOSITORYTREE;
        }

        /// <summary>
        /// Confirms the variant is one of the six menu types and does nothing else. Any other
        /// number reaches Err.errM with this instance.
        /// </summary>
        public virtual void match() {
            if (isReport()) {
            } else if (isUfTree()) {
            } else if (isFiltersTree()) {
            } else if (isCondSelList()) {
            } else if (isLinksList()) {
            } else if (isRepositoryTree()) {
            } else {
                throw Err.errM(this);
            }
        }

        public virtual bool isReport() {
            return variant == 0;
        }

        public virtual bool isUfTree() {
            return variant == 1;
        }

        public virtual bool isFiltersTree() {
            return variant == 2;
        }

        public virtual bool isCondSelList() {
            return variant == 3;
        }

        public virtual bool isLinksList() {
            return variant == 4;
        }

        public virtual bool isRepositoryTree() {
            return variant == 5;
        }

        /// <summary>
        /// Returns the menu's name, for example "linksList" for 4. An unknown number throws
        /// SchemaException.err.
        /// </summary>
        public override string ToString() {
            if (isReport()) {
                return "report";
            }
            if (isUfTree()) {
                return "ufTree";
            }
            if (isFiltersTree()) {
                return "filtersTree";
            }
            if (isCondSelList()) {
                return "condSelList";
            }
            if (isLinksList()) {
                return "linksList";
            }
            if (isRepositoryTree()) {
                return "repositoryTree";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Returns false for null and otherwise compares the variant numbers.
        /// </summary>
        public virtual bool eq(ContextMenuType obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return ((obj is ContextMenuType) && eq((ContextMenuType)obj));
        }

        /// <summary>
        /// Variant 5 gives 5 * -74 + 1601 = 1231, and variant 1 gives 1523. Each is then XORed with
        /// TYPE_HASH, so the six menu types hash apart.
        /// </summary>
        public override int GetHashCode() {
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }
    }
}
