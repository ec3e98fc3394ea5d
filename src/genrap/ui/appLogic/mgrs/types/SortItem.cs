/*
 * Immutable pair of a position ix and an optional OrderText expression. expr may be null: create
 * and setExpr accept exprOrNull without a check, and tryGetExpr returns it as stored, so callers
 * must handle null. The setters return a new item with one field changed. eq compares ix as a
 * number and expr through OrderText.eq, with two null expressions counting as equal.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using com.ms.vjsharp.cor;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SortItem : ImmObject
    {
        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// Zero-based position; the code places no range check on it.
        /// </summary>
        private readonly int ix;
        /// <summary>
        /// May be null when the item has no expression.
        /// </summary>
        private readonly genrap.odl.intf.types.query.OrderText expr;
        private SortItem(int ix, genrap.odl.intf.types.query.OrderText expr
            )
        {
            this.ix = ix;
            this.expr = expr;
        }
        public static SortItem create(int ix, genrap.odl.intf.types.query.OrderText exprOrNull)
        {
            SchemaException.ensure(true);
            return new SortItem(ix, exprOrNull);
        }
        /// <summary>
        /// zero based index of item in the sortOrder
        /// </summary>
        public virtual int getIx()
        {
            return this.ix;
        }
        /// <summary>
        /// Returns null when the item has no expression.
        /// </summary>
        public virtual genrap.odl.intf.types.query.OrderText tryGetExpr()
        {
            return this.expr;
        }
        public virtual SortItem setIx(int ix)
        {
            SchemaException.ensure(true);
            return new SortItem(ix, this.expr);
        }
        /// <summary>
        /// Passing null clears the expression; ix is kept.
        /// </summary>
        public virtual SortItem setExpr(genrap.odl.intf.types.query.OrderText exprOrNull)
        {
            return new SortItem(this.ix, exprOrNull);
        }
        public override bool Equals(Object obj)
        {
            if (obj is SortItem && this.eq((SortItem)obj))
            {
                return true;
            }
            return false;
        }
        public virtual bool eq(SortItem obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (SortItem.eqIx(this, obj) &&
                SortItem.eqExpr(this, obj))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private static bool eqIx(SortItem o1, SortItem o2)
        {
            int a = o1.getIx();
            int b = o2.getIx();
            return ((a == b ? true : false));
        }
        private static bool eqExpr(SortItem o1, SortItem o2)
        {
            genrap.odl.intf.types.query.OrderText a = o1.tryGetExpr();
            genrap.odl.intf.types.query.OrderText b = o2.tryGetExpr();
            // Null on one side only gives false, and both null gives true; otherwise OrderText.eq
            // decides.
            return ((a == null ? b == null : b != null && a.eq(b) ? true : false));
        }
        public override String ToString()
        {
            java.lang.StringBuffer t = new java.lang.StringBuffer();
            t.append("{");
            t.append("ix=");
            t.append(this.getIx());
            t.append(", ");
            t.append("expr=");
            // The cast picks the Object overload, so the expression is printed through its own
            // text form.
            t.append((Object)this.tryGetExpr());
            t.append("}");
            return t.ToString();
        }
        public override int GetHashCode()
        {
            const int TYPE_HASH = 1726171633;
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= this.ix + -1345880449;
                // A null expr adds only the constant. For example, ix 0 with no expression gives
                // TYPE_HASH ^ (0 + -1345880449) ^ -606070971.
                h ^= this.expr == null ? -606070971 : this.expr.GetHashCode() + -606070971;
                // A result of 0 is stored as TYPE_HASH, so 0 keeps meaning "not computed".
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            // Runs the runtime's clone step, then returns a shallow copy that shares the
            // expression object.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
