/*
 * Bundles a LinkSpec, a ReportRepository root and a TreeView into one value. create and each set
 * method check that their argument is non-null and return a new instance that copies the other two
 * fields, so all three fields are set on every instance. eq compares the fields in order using
 * null-safe helpers that call each type's eq. GetHashCode mixes the three field hashes once and
 * caches the result.
 */
using System;
using System.Text;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.logic.intf.appliers;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace genrap.ui.appLogic.portal.repository.impl.types
{
    public class CreateLinkWizardState : ImmObject
    {
        const int TYPE_HASH = -1333780272;
        /// <summary>
        /// Cached hash; 0 marks it as not yet computed.
        /// </summary>
        int hash;

        readonly LinkSpec linkSpec;
        readonly genrap.reportschema.repository.ReportRepository root;
        readonly genrap.ui.compLib.types.TreeView treeView;

        CreateLinkWizardState(LinkSpec linkSpec, genrap.reportschema.repository.ReportRepository root, genrap.ui.compLib.types.TreeView treeView): 
            base()
        {
            hash = 0;
            this.linkSpec = linkSpec;
            this.root = root;
            this.treeView = treeView;
        }

        /// <summary>
        /// All three arguments are required, since GetHashCode later calls GetHashCode on each
        /// field without null checks.
        /// </summary>
        public static CreateLinkWizardState create(LinkSpec linkSpec, genrap.reportschema.repository.ReportRepository root, genrap.ui.compLib.types.TreeView treeView)
        {
            SchemaException.ensure(linkSpec != null);
            SchemaException.ensure(root != null);
            SchemaException.ensure(treeView != null);

            return new CreateLinkWizardState(linkSpec, root, treeView);
        }

        public virtual LinkSpec getLinkSpec()
        {
            return linkSpec;
        }

        public virtual genrap.reportschema.repository.ReportRepository getRoot()
        {
            return root;
        }

        public virtual genrap.ui.compLib.types.TreeView getTreeView()
        {
            return treeView;
        }

        /// <summary>
        /// Replaces linkSpec and keeps root and treeView. The receiver does not change, so callers
        /// must keep the returned state.
        /// </summary>
        public virtual CreateLinkWizardState setLinkSpec(LinkSpec linkSpec)
        {
            SchemaException.ensure(linkSpec != null);
            return new CreateLinkWizardState(linkSpec, root, treeView);
        }
        public virtual CreateLinkWizardState setRoot(genrap.reportschema.repository.ReportRepository root)
        {
            SchemaException.ensure(root != null);
            return new CreateLinkWizardState(linkSpec, root, treeView);
        }
        public virtual CreateLinkWizardState setTreeView(genrap.ui.compLib.types.TreeView treeView)
        {
            SchemaException.ensure(treeView != null);
            return new CreateLinkWizardState(linkSpec, root, treeView);
        }

        #region Adapter Code

        // Methods for Object
        public override bool Equals(Object obj)
        { return (obj is CreateLinkWizardState && eq((CreateLinkWizardState)obj)); }


        /// <summary>
        /// Short-circuits on null and on the same reference, then requires linkSpec, root and
        /// treeView to match, in that order.
        /// </summary>
        public virtual bool eq(CreateLinkWizardState obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }
            bool res = (
                (eqLinkSpec(this, obj) &&
                    (eqRoot(this, obj) &&
                        eqTreeView(this, obj))));
            return res;
        }
        /// <summary>
        /// Null-safe: two nulls give true, a single null gives false, and otherwise LinkSpec.eq
        /// decides.
        /// </summary>
        static bool eqLinkSpec(CreateLinkWizardState o1, CreateLinkWizardState o2)
        {
            LinkSpec f1 = (LinkSpec)o1.getLinkSpec();
            LinkSpec f2 = (LinkSpec)o2.getLinkSpec();
            bool cres = (
                (f1 == null) ?
                (f2 == null) :
                (f2 != null && f1.eq(f2)));

            return cres;
        }
        /// <summary>
        /// Follows the eqLinkSpec pattern with ReportRepository.eq; eqTreeView below does the same
        /// with TreeView.eq.
        /// </summary>
        static bool eqRoot(CreateLinkWizardState o1, CreateLinkWizardState o2)
        {
            genrap.reportschema.repository.ReportRepository f1 = (genrap.reportschema.repository.ReportRepository)o1.getRoot();
            genrap.reportschema.repository.ReportRepository f2 = (genrap.reportschema.repository.ReportRepository)o2.getRoot();
            bool cres = (
                (f1 == null) ?
                (f2 == null) :
                (f2 != null && f1.eq(f2)));

            return cres;
        }
        static bool eqTreeView(CreateLinkWizardState o1, CreateLinkWizardState o2)
        {
            genrap.ui.compLib.types.TreeView f1 = (genrap.ui.compLib.types.TreeView)o1.getTreeView();
            genrap.ui.compLib.types.TreeView f2 = (genrap.ui.compLib.types.TreeView)o2.getTreeView();
            bool cres = (
                (f1 == null) ?
                (f2 == null) :
                (f2 != null && f1.eq(f2)));

            return cres;
        }
        /// <summary>
        /// Produces {linkSpec=..., root=..., treeView=...} using each field's own ToString.
        /// </summary>
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("linkSpec=");
            buf.Append(getLinkSpec());
            buf.Append(", ");
            buf.Append("root=");
            buf.Append(getRoot());
            buf.Append(", ");
            buf.Append("treeView=");
            buf.Append(getTreeView()); buf.Append("}");
            return buf.ToString();
        }

        // Methods for Object
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Each field hash is offset by its own constant before the XOR, so two fields with
                // equal hashes do not cancel each other out.
                h ^= (linkSpec.GetHashCode() + unchecked((int)0xEDCEC425));
                h ^= (root.GetHashCode() + unchecked((int)0xDBE5DE32));
                h ^= (treeView.GetHashCode() + unchecked((int)0xF94158B3));
                // Falls back to TYPE_HASH when the mix is 0, so the cache marker stays distinct
                // from a real value.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }
        #endregion
    }
}
