/*
 * Immutable node pairing a required UF expression and attribute reference with an optional folder
 * and an optional name. Instances come only from create or from the set methods. Each set method
 * builds a fresh node with one field replaced, so an existing node keeps its values and its cached
 * hash stays valid. Equality compares all four fields through their own eq methods, with two nulls
 * counting as equal for the optional ones. GetHashCode mixes the same four fields, so equal nodes
 * hash alike.
 */
using System;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.expr;

namespace genrap.ufscomp.types
{
    // ---
    // Reprezentuje węzeł wyrażenia jako:  (expr, attr) 
    // lub  (expr, attr, UFTFolder.EMPTY)
    // lub  (expr, attr, UFTFolder.EMPTY, UFN-name)
    //
    // requires [
    //     ufExpr != null
    //     ufAttrRef != null
    // ]
    // ---
    
    public class UFExprNd : schema.runtime.datatypes.ImmObject 
   
    {
        // === private ===
        private const int TYPE_HASH = 1900421244;
        
        /// <summary>
        /// Cached hash, where 0 means not computed yet; this is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
		
        /// <summary>
        /// Private, so every instance passes through create or a setter, where the non-null checks
        /// on expr and attr are made; folder and name are stored as given, null included.
        /// </summary>
        private UFExprNd(UFExpr expr, AttrRef attr, UFFolder folder, string ufnName)
       
        {

            this.hash = 0;
			this.expr = expr;
			this.attr = attr;
			this.folder = folder;
			this.ufnName = ufnName;
        }
        
        public static UFExprNd create(UFExpr expr, AttrRef attr, UFFolder folderOrNull, string ufnNameOrNull)
        {
            // Fails through SchemaException instead of building a node without an expression;
            // GetHashCode relies on expr and attr being non-null and calls them without a check.
            schema.runtime.err.SchemaException.ensure(expr != null);
            schema.runtime.err.SchemaException.ensure(attr != null);
            return new UFExprNd(expr, attr, folderOrNull, ufnNameOrNull);
        }

        public virtual UFExpr getExpr()
        {
            return  expr;
        }

        public virtual AttrRef getAttr()
        {
            return  attr;
        }

        public virtual UFFolder tryGetFolder()
        {
            return  folder;
        }

        public virtual string tryGetUfnName()
        {
            return  ufnName;
        }

        /// <summary>
        /// Returns a new node and leaves the receiver unchanged; the new node starts with hash 0,
        /// so its hash is computed again for the new values.
        /// </summary>
        public virtual UFExprNd setExpr(UFExpr expr)
        {
            schema.runtime.err.SchemaException.ensure(expr != null);
            return new UFExprNd(expr, this.attr, this.folder, this.ufnName);
        }

        public virtual UFExprNd setAttr(AttrRef attr)
        {
            schema.runtime.err.SchemaException.ensure(attr != null);
            return new UFExprNd(this.expr, attr, this.folder, this.ufnName);
        }

        /// <summary>
        /// Passing null removes the folder; there is no check because the folder is optional.
        /// </summary>
        public virtual UFExprNd setFolder(UFFolder folderOrNull)
        {
            return new UFExprNd(this.expr, this.attr, folderOrNull, this.ufnName);
        }

        public virtual UFExprNd setUfnName(string ufnNameOrNull)
        {
            return new UFExprNd(this.expr, this.attr, this.folder, ufnNameOrNull);
        }

        public override bool Equals(object obj)
       
        {
            // Anything that is not a UFExprNd, null included, is unequal; otherwise the field-wise
            // eq decides.
            return ((obj is UFExprNd) && eq((UFExprNd)obj));
        }

        public virtual bool eq(UFExprNd obj)
        {
            if (obj == null)
                return false;
            
            // The same-instance shortcut skips the comparison of the four fields.
            if (this == obj)
                return true;
                
            // All four fields must match; the && chain stops at the first mismatch, so the
            // expression is compared first.
            return eqExpr(this, obj) && eqAttr(this, obj) && eqFolder(this, obj) && eqUfnName(this, obj);
        }
        
        private static bool eqExpr(UFExprNd o1, UFExprNd o2)
        {
            UFExpr a = o1.getExpr();
            UFExpr b = o2.getExpr();
            // Null-safe comparison: two nulls match, a single null does not, and otherwise the
            // field's own eq decides.
            return (a == null) ? (b == null) : (b != null && a.eq(b));            
        }

        private static bool eqAttr(UFExprNd o1, UFExprNd o2)
        {
            AttrRef a = o1.getAttr();
            AttrRef b = o2.getAttr();
            return (a == null) ? (b == null) : (b != null && a.eq(b));            
        }

        private static bool eqFolder(UFExprNd o1, UFExprNd o2)
        {
            UFFolder a = o1.tryGetFolder();
            UFFolder b = o2.tryGetFolder();
            return (a == null) ? (b == null) : (b != null && a.eq(b));            
        }

        private static bool eqUfnName(UFExprNd o1, UFExprNd o2)
        {
            string a = o1.tryGetUfnName();
            string b = o2.tryGetUfnName();
            // Names are compared by string value, not by reference.
            return (a == null) ? (b == null) : (b != null && String.Empty+a == b);            
        }

        public override string ToString()
        {
            System.Text.StringBuilder res = new System.Text.StringBuilder();

            res.Append("{");

            res.Append("expr=");
            res.Append(getExpr());
            res.Append(", ");

            res.Append("attr=");
            res.Append(getAttr());
            res.Append(", ");

            res.Append("folder=");
            // The cast to object lets ?? print the text null when there is no folder; the name
            // below is handled the same way.
            res.Append((object)tryGetFolder() ?? "null");
            res.Append(", ");

            res.Append("ufnName=");
            res.Append(tryGetUfnName() ?? "null");

            res.Append("}");

            return res.ToString();
        }

        public override int GetHashCode()
        {
            // Computed on the first call and then reused, which holds because every field is
            // readonly.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Each field's hash is offset by its own constant before the XOR, so two fields
                // with equal hashes do not cancel each other out.
                h ^= expr.GetHashCode() + -606070971;
				h ^= attr.GetHashCode() + -606193855;
				// An absent folder contributes the bare constant; unchecked lets the sum wrap
				// around instead of throwing in a checked context.
				h ^= (folder == null) ? 1701537214 : unchecked(folder.GetHashCode() + 1701537214);
				h ^= (ufnName == null) ? 1379224792 : unchecked(com.ms.vjsharp.lang.StringImpl.hashCode(ufnName) + 1379224792);
				// If the XOR yields 0, TYPE_HASH is stored instead, so the cache does not look
				// empty and is not recomputed on every call.
				hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        // === Auto-generated infrastructure ===

        //  PRIVATE FIELDS  //
		private readonly UFExpr expr = null;
		private readonly AttrRef attr = null;
		private readonly UFFolder folder;
		private readonly string ufnName;
        //  ------------------------------------  //
    }
}
