/*
 * Holds four optional settings (title, expr, modifier and gridCells) as an immutable record in
 * which any field may be null. create and each set* method build a new instance and copy the
 * untouched fields from the current one, so a change never alters an existing object. Equality
 * goes field by field, with null matching only null. The hash combines every field, including the
 * null ones, and is cached after the first call.
 */
namespace genrap.reportschema
{

	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;

	using RSStyleModifier = document.RSStyleModifier;

    public class CondSelModifierInfo : ImmObject
    {
        /// <summary>
        /// The class name hash. Hashing of a constructor based class uses a different method than a
        /// value class, such that both an object with no value and a constructor of this class will not
        /// share the same hash.
        /// </summary>
        private const int TYPE_HASH = -1744938499;
        /// <summary>
        /// Hash cache field.
        /// </summary>
        private int hash;

        /// <summary>
        /// None of these fields is checked for null; the readers, the equality helpers and the hash
        /// each handle null explicitly.
        /// </summary>
        private readonly string title;
        private readonly string expr;
        private readonly RSStyleModifier modifier;
        private readonly java.lang.Boolean gridCells;

        private CondSelModifierInfo(string title, string expr, RSStyleModifier modifier, java.lang.Boolean gridCells)
        {
            this.hash = 0;
            this.title = title;
            this.expr = expr;
            this.modifier = modifier;
            this.gridCells = gridCells;
        }

        /// <summary>
        /// No argument is validated, so an instance with all four fields null is allowed.
        /// </summary>
        public static CondSelModifierInfo create(string titleOrNull, string exprOrNull, RSStyleModifier modifierOrNull, java.lang.Boolean gridCellsOrNull)
        {
            return new CondSelModifierInfo(titleOrNull, exprOrNull, modifierOrNull, gridCellsOrNull);
        }

        public virtual string tryGetTitle()
        {
            return this.title;
        }

        public virtual string tryGetExpr()
        {
            return this.expr;
        }

        public virtual RSStyleModifier tryGetModifier()
        {
            return this.modifier;
        }

        public virtual java.lang.Boolean tryGetGridCells()
        {
            return this.gridCells;
        }

        /// <summary>
        /// Returns a copy with only the title replaced; the receiver is unchanged, so callers must
        /// keep the returned value, and the other set* methods work the same way.
        /// </summary>
        public virtual CondSelModifierInfo setTitle(string titleOrNull)
        {
            return new CondSelModifierInfo(titleOrNull, this.expr, this.modifier, this.gridCells);
        }

        public virtual CondSelModifierInfo setExpr(string exprOrNull)
        {
            return new CondSelModifierInfo(this.title, exprOrNull, this.modifier, this.gridCells);
        }

        public virtual CondSelModifierInfo setModifier(RSStyleModifier modifierOrNull)
        {
            return new CondSelModifierInfo(this.title, this.expr, modifierOrNull, this.gridCells);
        }

        public virtual CondSelModifierInfo setGridCells(java.lang.Boolean gridCellsOrNull)
        {
            return new CondSelModifierInfo(this.title, this.expr, this.modifier, gridCellsOrNull);
        }

        public override bool Equals(object obj)
        {
            return (obj is CondSelModifierInfo) && this.eq((CondSelModifierInfo)obj);
        }

        public virtual bool eq(CondSelModifierInfo obj)
        {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
            // Stops at the first differing field, checking title, expr, modifier and gridCells in
            // that order.
            return CondSelModifierInfo.eqTitle(this, obj) && CondSelModifierInfo.eqExpr(this, obj) && CondSelModifierInfo.eqModifier(this, obj) && CondSelModifierInfo.eqGridCells(this, obj);
        }

        private static bool eqTitle(CondSelModifierInfo o1, CondSelModifierInfo o2)
        {
            string v1 = o1.tryGetTitle();
            string v2 = o2.tryGetTitle();
            // Null equals only null; otherwise string Equals applies, which is an ordinal,
            // case-sensitive comparison.
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.Equals(v2));
        }

        private static bool eqExpr(CondSelModifierInfo o1, CondSelModifierInfo o2)
        {
            string v1 = o1.tryGetExpr();
            string v2 = o2.tryGetExpr();
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.Equals(v2));
        }

        private static bool eqModifier(CondSelModifierInfo o1, CondSelModifierInfo o2)
        {
            RSStyleModifier v1 = o1.tryGetModifier();
            RSStyleModifier v2 = o2.tryGetModifier();
            // Modifiers are compared with RSStyleModifier.eq rather than by reference.
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
        }

        private static bool eqGridCells(CondSelModifierInfo o1, CondSelModifierInfo o2)
        {
            java.lang.Boolean v1 = o1.tryGetGridCells();
            java.lang.Boolean v2 = o2.tryGetGridCells();
            // The casts to object make the null tests plain reference checks, whatever operators
            // the Boolean type may define.
            return ((object)v1 == null) ? ((object)v2 == null) : ((object)v2 != null && v1.Equals(v2));
        }

        /// <summary>
        /// Builds text of the form {title=..., expr=..., modifier=..., gridCells=...}, passing each
        /// field, null or not, straight to StringBuffer.append.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("title=");
            sb.append(this.tryGetTitle());
            sb.append(", ");
            sb.append("expr=");
            sb.append(this.tryGetExpr());
            sb.append(", ");
            sb.append("modifier=");
            sb.append((object)this.tryGetModifier());
            sb.append(", ");
            sb.append("gridCells=");
            sb.append((object)this.tryGetGridCells());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int hash = TYPE_HASH;
                // Each field adds its own constant, so a null field still changes the hash.
                // Because the constants differ, equal values in two fields do not cancel out under
                // XOR the way h ^ h would.
                hash ^= (this.title != null) ? (com.ms.vjsharp.lang.StringImpl.hashCode(this.title) + -1594921208) : -1594921208;
                hash ^= (this.expr != null) ? (com.ms.vjsharp.lang.StringImpl.hashCode(this.expr) + -606070971) : -606070971;
                hash ^= (this.modifier != null) ? (this.modifier.GetHashCode() + -2114897881) : -2114897881;
                hash ^= ((object)this.gridCells != null) ? (this.gridCells.GetHashCode() + 2017900635) : 2017900635;
                // Zero is kept as the empty-cache marker, so a zero result is stored as TYPE_HASH
                // instead.
                this.hash = (hash != 0) ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    } // class CondSelModifierInfo

}
