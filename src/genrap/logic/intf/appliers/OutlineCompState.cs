/*
 * Holds the outline component's state as an immutable record of five required parts: an ExprDict,
 * the expanded nodes, the tree-view nodes, the selected node pointer and the full view. create
 * checks that none of them is null. Each set method returns a new record with one part replaced
 * and shares the other four references with the original, so earlier states stay unchanged.
 * Equality compares the five parts with their own eq methods, and the hash mixes their hashes and
 * is computed once per instance.
 */
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers
{
    public class OutlineCompState : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1252375744;

        /// <summary>
        /// Cache for GetHashCode, where zero means not yet computed; TYPE_HASH stands in when the
        /// mixed result itself is zero.
        /// </summary>
        private int hash;

        #region Constructors

        private readonly genrap.odl.intf.types.query.ExprDict exprDict;
        private readonly genrap.outlinecomp.types.ExpandedNodes expanded;
        private readonly genrap.outlinecomp.types.TreeViewNodes nodes;
        private readonly genrap.outlinecomp.types.TreeNodePtr selection;
        private readonly genrap.outlinecomp.types.OutlineFullView fullView;
        /// <summary>
        /// Stores its arguments without checks. create and every set method run the null checks
        /// before reaching it, so all five fields are non-null on any instance.
        /// </summary>
        private OutlineCompState(genrap.odl.intf.types.query.ExprDict exprDict, genrap.outlinecomp.types.ExpandedNodes expanded, genrap.outlinecomp.types.TreeViewNodes nodes, genrap.outlinecomp.types.TreeNodePtr selection, genrap.outlinecomp.types.OutlineFullView fullView) {
            this.hash = 0;
            this.exprDict = exprDict;
            this.expanded = expanded;
            this.nodes = nodes;
            this.selection = selection;
            this.fullView = fullView;
        }

        #endregion


        #region Creator methods

        /// <summary>
        /// Each argument must be non-null. The first null found fails SchemaException.ensure, and
        /// no state is built.
        /// </summary>
        public static OutlineCompState create(genrap.odl.intf.types.query.ExprDict exprDict, genrap.outlinecomp.types.ExpandedNodes expanded, genrap.outlinecomp.types.TreeViewNodes nodes, genrap.outlinecomp.types.TreeNodePtr selection, genrap.outlinecomp.types.OutlineFullView fullView) {
            schema.runtime.err.SchemaException.ensure((exprDict != null));
            schema.runtime.err.SchemaException.ensure((expanded != null));
            schema.runtime.err.SchemaException.ensure((nodes != null));
            schema.runtime.err.SchemaException.ensure((selection != null));
            schema.runtime.err.SchemaException.ensure((fullView != null));
            return new OutlineCompState(exprDict, expanded, nodes, selection, fullView);
        }

        #endregion

        #region Accessor methods

        public virtual genrap.odl.intf.types.query.ExprDict getExprDict() {
            return this.exprDict;
        }

        public virtual genrap.outlinecomp.types.ExpandedNodes getExpanded() {
            return this.expanded;
        }

        public virtual genrap.outlinecomp.types.TreeViewNodes getNodes() {
            return this.nodes;
        }

        public virtual genrap.outlinecomp.types.TreeNodePtr getSelection() {
            return this.selection;
        }

        public virtual genrap.outlinecomp.types.OutlineFullView getFullView() {
            return this.fullView;
        }

        #endregion

        #region Updating methods

        /// <summary>
        /// Like the other set methods, this checks only the replaced part, because the four
        /// carried-over parts were checked when this instance was made. The new instance starts
        /// with an empty hash cache.
        /// </summary>
        public virtual OutlineCompState setExprDict(genrap.odl.intf.types.query.ExprDict exprDict) {
            schema.runtime.err.SchemaException.ensure((exprDict != null));
            return new OutlineCompState(exprDict, this.expanded, this.nodes, this.selection, this.fullView);
        }

        public virtual OutlineCompState setExpanded(genrap.outlinecomp.types.ExpandedNodes expanded) {
            schema.runtime.err.SchemaException.ensure((expanded != null));
            return new OutlineCompState(this.exprDict, expanded, this.nodes, this.selection, this.fullView);
        }

        public virtual OutlineCompState setNodes(genrap.outlinecomp.types.TreeViewNodes nodes) {
            schema.runtime.err.SchemaException.ensure((nodes != null));
            return new OutlineCompState(this.exprDict, this.expanded, nodes, this.selection, this.fullView);
        }

        public virtual OutlineCompState setSelection(genrap.outlinecomp.types.TreeNodePtr selection) {
            schema.runtime.err.SchemaException.ensure((selection != null));
            return new OutlineCompState(this.exprDict, this.expanded, this.nodes, selection, this.fullView);
        }

        public virtual OutlineCompState setFullView(genrap.outlinecomp.types.OutlineFullView fullView) {
            schema.runtime.err.SchemaException.ensure((fullView != null));
            return new OutlineCompState(this.exprDict, this.expanded, this.nodes, this.selection, fullView);
        }

        #endregion

        #region Equality
        public override bool Equals(object obj) {
            return obj is OutlineCompState && this.eq((OutlineCompState) obj);
        }

        /// <summary>
        /// The same reference returns true at once. Otherwise the five parts are compared in
        /// declaration order, and the &amp;&amp; chain stops at the first difference, so later eq
        /// calls are skipped. The leading true only anchors the chain.
        /// </summary>
        public virtual bool eq(OutlineCompState obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }

            return true
                && eqExprDict(this, obj)
                && eqExpanded(this, obj)
                && eqNodes(this, obj)
                && eqSelection(this, obj)
                && eqFullView(this, obj)
                ;
        }

        /// <summary>
        /// Delegates to ExprDict.eq, so two states count as equal when their parts compare equal by
        /// value, not only when they share the same objects.
        /// </summary>
        private static bool eqExprDict(OutlineCompState o1, OutlineCompState o2) {
            genrap.odl.intf.types.query.ExprDict a1 = o1.getExprDict();
            genrap.odl.intf.types.query.ExprDict a2 = o2.getExprDict();
            return a1 == null && a2 == null || a1 != null && a2 != null && a1.eq(a2);
        }

        private static bool eqExpanded(OutlineCompState o1, OutlineCompState o2) {
            genrap.outlinecomp.types.ExpandedNodes a1 = o1.getExpanded();
            genrap.outlinecomp.types.ExpandedNodes a2 = o2.getExpanded();
            return a1 == null && a2 == null || a1 != null && a2 != null && a1.eq(a2);
        }

        private static bool eqNodes(OutlineCompState o1, OutlineCompState o2) {
            genrap.outlinecomp.types.TreeViewNodes a1 = o1.getNodes();
            genrap.outlinecomp.types.TreeViewNodes a2 = o2.getNodes();
            return a1 == null && a2 == null || a1 != null && a2 != null && a1.eq(a2);
        }

        private static bool eqSelection(OutlineCompState o1, OutlineCompState o2) {
            genrap.outlinecomp.types.TreeNodePtr a1 = o1.getSelection();
            genrap.outlinecomp.types.TreeNodePtr a2 = o2.getSelection();
            return a1 == null && a2 == null || a1 != null && a2 != null && a1.eq(a2);
        }

        private static bool eqFullView(OutlineCompState o1, OutlineCompState o2) {
            genrap.outlinecomp.types.OutlineFullView a1 = o1.getFullView();
            genrap.outlinecomp.types.OutlineFullView a2 = o2.getFullView();
            return a1 == null && a2 == null || a1 != null && a2 != null && a1.eq(a2);
        }

        #endregion

        #region ToString method

        /// <summary>
        /// Builds text of the form {exprDict=…, expanded=…, nodes=…, selection=…, fullView=…}, with
        /// each part printed through its own text form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("exprDict=");
            sb.append(this.getExprDict());
            sb.append(", ");
            sb.append("expanded=");
            sb.append(this.getExpanded());
            sb.append(", ");
            sb.append("nodes=");
            sb.append(this.getNodes());
            sb.append(", ");
            sb.append("selection=");
            sb.append(this.getSelection());
            sb.append(", ");
            sb.append("fullView=");
            sb.append(this.getFullView());
            sb.append("}");
            return sb.ToString();
        }
        #endregion

        #region hashCode
        /// <summary>
        /// Starts from TYPE_HASH and XORs in each part's hash after adding that part's own
        /// constant. The offsets keep two parts with the same hash from cancelling each other out
        /// under XOR. GetHashCode is called directly on the fields, which works because of the
        /// non-null rule. The hash is computed on the first call and then reused.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int result = TYPE_HASH;
                result ^= this.exprDict.GetHashCode() + 870935707;
                result ^= this.expanded.GetHashCode() + 856482313;
                result ^= this.nodes.GetHashCode() + -1600299167;
                result ^= this.selection.GetHashCode() + -952244676;
                result ^= this.fullView.GetHashCode() + -168286428;
                this.hash = result == 0 ? TYPE_HASH : result;
            }

            return this.hash;
        }
        #endregion

        /// <summary>
        /// Runs ObjectImpl.clone on this and returns the base shallow copy, which shares all five
        /// part references and the cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
