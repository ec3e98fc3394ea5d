/*
 * Holds an immutable modifier record of four parts: a title, an Expr, an RSCondSel selection and
 * an RSStyleModifier. create checks that all four are non-null and builds the instance. Each
 * setter checks its one argument and returns a copy with that part replaced, leaving the receiver
 * untouched. Equality walks the four parts in declaration order through static helpers, and
 * GetHashCode folds the same four parts into a value cached after its first computation.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal;
using ocean.common;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.reportschema.document {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSContentModifier: schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Written again as a literal in GetHashCode, where it serves as the seed and as the
        /// replacement for a zero result.
        /// </summary>
        private const int TYPE_HASH = 688707055;

        /// <summary>
        /// Hash cache, 0 until GetHashCode first runs. Each copy made by a setter starts again at
        /// 0.
        /// </summary>
        private int hash;

        private readonly string title;

        private readonly genrap.reportschema.document.Expr expr;

        private readonly genrap.reportschema.document.RSCondSel selection;

        private readonly genrap.reportschema.document.RSStyleModifier modifier;

        /// <summary>
        /// Assigns without checking, because create and every setter have already passed their
        /// argument through SchemaException.ensure.
        /// </summary>
        private RSContentModifier(string title, genrap.reportschema.document.Expr expr, genrap.reportschema.document.RSCondSel selection, genrap.reportschema.document.RSStyleModifier modifier) {
            this.hash = 0;
            this.title = title;
            this.expr = expr;
            this.selection = selection;
            this.modifier = modifier;
        }

        /// <summary>
        /// The four arguments are checked for null in parameter order, before the constructor runs.
        /// </summary>
        public static genrap.reportschema.document.RSContentModifier create(string title, genrap.reportschema.document.Expr expr, genrap.reportschema.document.RSCondSel selection, genrap.reportschema.document.RSStyleModifier modifier) {
            schema.runtime.err.SchemaException.ensure(title != null);
            schema.runtime.err.SchemaException.ensure(expr != null);
            schema.runtime.err.SchemaException.ensure(selection != null);
            schema.runtime.err.SchemaException.ensure(modifier != null);
            return new genrap.reportschema.document.RSContentModifier(title, expr, selection, modifier);
        }

        public virtual string getTitle() {
            return this.title;
        }

        public virtual genrap.reportschema.document.Expr getExpr() {
            return this.expr;
        }

        public virtual genrap.reportschema.document.RSCondSel getSelection() {
            return this.selection;
        }

        public virtual genrap.reportschema.document.RSStyleModifier getModifier() {
            return this.modifier;
        }

        /// <summary>
        /// Returns a new modifier with only the title changed. The other setters follow the same
        /// copy-one-part rule, so a chain such as setTitle(t).setExpr(e) builds two new objects.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentModifier setTitle(string title) {
            schema.runtime.err.SchemaException.ensure(title != null);
            return new genrap.reportschema.document.RSContentModifier(title, this.expr, this.selection, this.modifier);
        }

        public virtual genrap.reportschema.document.RSContentModifier setExpr(genrap.reportschema.document.Expr expr) {
            schema.runtime.err.SchemaException.ensure(expr != null);
            return new genrap.reportschema.document.RSContentModifier(this.title, expr, this.selection, this.modifier);
        }

        public virtual genrap.reportschema.document.RSContentModifier setSelection(genrap.reportschema.document.RSCondSel selection) {
            schema.runtime.err.SchemaException.ensure(selection != null);
            return new genrap.reportschema.document.RSContentModifier(this.title, this.expr, selection, this.modifier);
        }

        public virtual genrap.reportschema.document.RSContentModifier setModifier(genrap.reportschema.document.RSStyleModifier modifier) {
            schema.runtime.err.SchemaException.ensure(modifier != null);
            return new genrap.reportschema.document.RSContentModifier(this.title, this.expr, this.selection, modifier);
        }

        /// <summary>
        /// The type test comes first, so null or any non-RSContentModifier gives false without
        /// calling eq.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is genrap.reportschema.document.RSContentModifier && this.eq((genrap.reportschema.document.RSContentModifier) obj);
        }

        /// <summary>
        /// Null gives false, and the same reference gives true before any part is compared.
        /// </summary>
        public virtual bool eq(genrap.reportschema.document.RSContentModifier obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == obj) {
                return true;
            }
            // Because && short-circuits, a differing title stops the comparison before Expr,
            // selection and modifier are checked.
            return genrap.reportschema.document.RSContentModifier.eqTitle(this, obj) && genrap.reportschema.document.RSContentModifier.eqExpr(this, obj) && genrap.reportschema.document.RSContentModifier.eqSelection(this, obj) && genrap.reportschema.document.RSContentModifier.eqModifier(this, obj);
        }

        /// <summary>
        /// Null-aware comparison: two nulls are equal, one null is unequal, and otherwise Java
        /// string equality decides. Instances built through create never hold a null title.
        /// </summary>
        private static bool eqTitle(genrap.reportschema.document.RSContentModifier o1, genrap.reportschema.document.RSContentModifier o2) {
            string first = o1.getTitle();
            string second = o2.getTitle();
            if (first == null) {
                return second == null;
            }
            else if (second == null) {
                return false;
            }
            else {
                return com.ms.vjsharp.lang.StringImpl.equals(first, (object) second);
            }
        }

        /// <summary>
        /// Uses the same null handling as eqTitle, with Expr.eq deciding when both values are
        /// present. eqSelection and eqModifier repeat this pattern with the eq of their own types.
        /// </summary>
        private static bool eqExpr(genrap.reportschema.document.RSContentModifier o1, genrap.reportschema.document.RSContentModifier o2) {
            genrap.reportschema.document.Expr first = o1.getExpr();
            genrap.reportschema.document.Expr second = o2.getExpr();
            if (first == null) {
                return second == null;
            }
            else if (second == null) {
                return false;
            }
            else {
                return first.eq(second);
            }
        }

        private static bool eqSelection(genrap.reportschema.document.RSContentModifier o1, genrap.reportschema.document.RSContentModifier o2) {
            genrap.reportschema.document.RSCondSel first = o1.getSelection();
            genrap.reportschema.document.RSCondSel second = o2.getSelection();
            if (first == null) {
                return second == null;
            }
            else if (second == null) {
                return false;
            }
            else {
                return first.eq(second);
            }
        }

        private static bool eqModifier(genrap.reportschema.document.RSContentModifier o1, genrap.reportschema.document.RSContentModifier o2) {
            genrap.reportschema.document.RSStyleModifier first = o1.getModifier();
            genrap.reportschema.document.RSStyleModifier second = o2.getModifier();
            if (first == null) {
                return second == null;
            }
            else if (second == null) {
                return false;
            }
            else {
                return first.eq(second);
            }
        }

        /// <summary>
        /// Prints the four parts as {title=…, expr=…, selection=…, modifier=…}, with each nested
        /// part rendered by its own ToString.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("title=");
            buffer.append(this.getTitle());
            buffer.append(", ");
            buffer.append("expr=");
            buffer.append((object) this.getExpr());
            buffer.append(", ");
            buffer.append("selection=");
            buffer.append((object) this.getSelection());
            buffer.append(", ");
            buffer.append("modifier=");
            buffer.append((object) this.getModifier());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Runs only while hash is 0. Each part's hash, plus a fixed constant for that part, is
        /// XORed into the type seed; the title uses the Java string hash.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int result = 688707055;
                result ^= -1594921208 + com.ms.vjsharp.lang.StringImpl.hashCode(this.title);
                result ^= -606070971 + this.expr.GetHashCode();
                // The terms for title and selection add the same constants as the matching terms
                // in RSContentLink.
                result ^= -952244676 + this.selection.GetHashCode();
                result ^= -2114897881 + this.modifier.GetHashCode();
                // A result of 0 becomes the seed, so the stored value never reads as an empty
                // cache.
                this.hash = result != 0 ? result : 688707055;
            }
            return this.hash;
        }

        /// <summary>
        /// Returns a shallow copy from base.MemberwiseClone, which shares all four parts and the
        /// cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }

}
