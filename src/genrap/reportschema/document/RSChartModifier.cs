/*
 * Groups a title string, an Expr, an RSChartCondSel and an RSStyleModifier into one immutable
 * chart modifier value, with all four parts required. create rejects any null part, and each of
 * the four setters does the same for its field. Each setter then builds a new instance that
 * carries over the other three fields. Equality walks title, expression, selection and modifier in
 * that order and stops at the first mismatch. The hash mixes all four once and then caches the
 * result.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
    public class RSChartModifier : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -785442796;
        /// <summary>
        /// Hash filled on first use; it is not readonly because GetHashCode writes it after
        /// construction.
        /// </summary>
        private int hash;
        private readonly string title;
        private readonly Expr expr;
        private readonly RSChartCondSel selection;
        private readonly RSStyleModifier modifier;
        private RSChartModifier(string title, Expr expr, RSChartCondSel selection, RSStyleModifier modifier)
        {
            hash = 0;
            this.title = title;
            this.expr = expr;
            this.selection = selection;
            this.modifier = modifier;
        }
        public static RSChartModifier create(string title, Expr expr, RSChartCondSel selection, RSStyleModifier modifier)
        {
            // All four fields are mandatory, but an empty title still passes because only null is
            // tested.
            SchemaException.ensure(title != null);
            SchemaException.ensure(expr != null);
            SchemaException.ensure(selection != null);
            SchemaException.ensure(modifier != null);
            return new RSChartModifier(title, expr, selection, modifier);
        }
        public virtual string getTitle()
        {
            return title;
        }
        public virtual Expr getExpr()
        {
            return expr;
        }
        public virtual RSChartCondSel getSelection()
        {
            return selection;
        }
        public virtual RSStyleModifier getModifier()
        {
            return modifier;
        }
        public virtual RSChartModifier setTitle(string title)
        {
            SchemaException.ensure(title != null);
            return new RSChartModifier(title, expr, selection, modifier);
        }
        /// <summary>
        /// Replaces only the expression; title, selection and modifier are reused by reference in
        /// the new object.
        /// </summary>
        public virtual RSChartModifier setExpr(Expr expr)
        {
            SchemaException.ensure(expr != null);
            return new RSChartModifier(title, expr, selection, modifier);
        }
        public virtual RSChartModifier setSelection(RSChartCondSel selection)
        {
            SchemaException.ensure(selection != null);
            return new RSChartModifier(title, expr, selection, modifier);
        }
        public virtual RSChartModifier setModifier(RSStyleModifier modifier)
        {
            SchemaException.ensure(modifier != null);
            return new RSChartModifier(title, expr, selection, modifier);
        }
        public override bool Equals(object obj)
        {
            return obj is RSChartModifier && eq((RSChartModifier)obj);
        }
        /// <summary>
        /// A null argument yields false and the same reference yields true before any field is
        /// read.
        /// </summary>
        public virtual bool eq(RSChartModifier obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            // The && short-circuits, so the title string comparison runs first, and a differing
            // title skips the three eq calls on the nested objects.
            return eqTitle(this, obj) && eqExpr(this, obj) && eqSelection(this, obj) && eqModifier(this, obj);
        }
        private static bool eqTitle(RSChartModifier o1, RSChartModifier o2)
        {
            string title1 = o1.getTitle();
            string title2 = o2.getTitle();
            // Ordinal, case-sensitive string comparison.
            return (title1 == null) ? title2 == null : (title2 != null && title1.Equals(title2));
        }
        private static bool eqExpr(RSChartModifier o1, RSChartModifier o2)
        {
            Expr expr1 = o1.getExpr();
            Expr expr2 = o2.getExpr();
            return (expr1 == null) ? expr2 == null : (expr2 != null && expr1.eq(expr2));
        }
        private static bool eqSelection(RSChartModifier o1, RSChartModifier o2)
        {
            RSChartCondSel selection1 = o1.getSelection();
            RSChartCondSel selection2 = o2.getSelection();
            return (selection1 == null) ? selection2 == null : (selection2 != null && selection1.eq(selection2));
        }
        private static bool eqModifier(RSChartModifier o1, RSChartModifier o2)
        {
            RSStyleModifier modifier1 = o1.getModifier();
            RSStyleModifier modifier2 = o2.getModifier();
            return (modifier1 == null) ? modifier2 == null : (modifier2 != null && modifier1.eq(modifier2));
        }
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("title=");
            // The title is appended as text, while the three objects go through the object
            // overload of append.
            sb.append(getTitle());
            sb.append(", ");
            sb.append("expr=");
            sb.append((object)getExpr());
            sb.append(", ");
            sb.append("selection=");
            sb.append((object)getSelection());
            sb.append(", ");
            sb.append("modifier=");
            sb.append((object)getModifier());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hash1 = TYPE_HASH;
                // The title is hashed with the J# StringImpl.hashCode routine; expr uses the same
                // offset as the expr term in RSChartLabels, so both types mix an Expr the same way
                // before their TYPE_HASH values differ.
                hash1 ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208;
                hash1 ^= expr.GetHashCode() + -606070971;
                hash1 ^= selection.GetHashCode() + -952244676;
                hash1 ^= modifier.GetHashCode() + -2114897881;
                // A zero outcome is replaced with TYPE_HASH, since a stored zero would make the
                // check above recompute on every call.
                hash = (hash1 != 0) ? hash1 : TYPE_HASH;
            }
            return hash;
        }
    }
}
