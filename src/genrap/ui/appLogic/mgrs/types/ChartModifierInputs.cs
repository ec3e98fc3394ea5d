/*
 * Holds the four inputs of a chart style modifier as one immutable value: a name and an expression
 * as StringInput, an RSChartCondSel selection and an RSStyleModifier. Instances come only from
 * create, which checks every argument for null with SchemaException.ensure. The set* methods are
 * the other source: each copies the other three fields into a new instance and leaves the original
 * untouched. Equality compares all four fields through their own eq methods. GetHashCode combines
 * the field hashes once and caches the result.
 */
using genrap.ui.appLogic.dialog.types;
using genrap.reportschema.document;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using java.lang;
namespace genrap.ui.appLogic.mgrs.types
{
    public class ChartModifierInputs:ImmObject
    {
        private const int TYPE_HASH = 165094142;

        /// <summary>
        /// The one mutable field: a lazily computed hash, where 0 means not yet computed.
        /// </summary>
        private int hash = 0;
        
        private readonly StringInput name;
        
        private readonly StringInput expr;
        
        private readonly RSChartCondSel selection;
        
        private readonly RSStyleModifier modifier;

        /// <summary>
        /// Private and unchecked; every caller in this class has already ensured each argument is
        /// non-null, so no field is ever null.
        /// </summary>
        private ChartModifierInputs(StringInput name,
            StringInput expr,
            RSChartCondSel selection,
            RSStyleModifier modifier) {
            this.name = name;
            this.expr = expr;
            this.selection = selection;
            this.modifier = modifier;
        }

        public static ChartModifierInputs create(StringInput name,
            StringInput expr,
            RSChartCondSel selection,
            RSStyleModifier modifier) {
            SchemaException.ensure(name!=null);
            SchemaException.ensure(expr!=null);
            SchemaException.ensure(selection!=null);
            SchemaException.ensure(modifier!=null);
            return new ChartModifierInputs(name, expr, selection, modifier);
        }
        
        public virtual StringInput getName() {
            return name;
        }
        
        public virtual StringInput getExpr() {
            return expr;
        }
        
        public virtual RSChartCondSel getSelection() {
            return selection;
        }
        
        public virtual RSStyleModifier getModifier() {
            return modifier;
        }

        /// <summary>
        /// Like the other setters, returns a new instance with only this field replaced; the
        /// receiver and its cached hash stay as they were.
        /// </summary>
        public virtual ChartModifierInputs setName(StringInput name) {
            SchemaException.ensure(name!=null);
            return new ChartModifierInputs(name, expr, selection, modifier);
        }

        public virtual ChartModifierInputs setExpr(StringInput expr) {
            SchemaException.ensure(expr!=null);
            return new ChartModifierInputs(name, expr, selection, modifier);
        }

        public virtual ChartModifierInputs setSelection(RSChartCondSel selection) {
            SchemaException.ensure(selection!=null);
            return new ChartModifierInputs(name, expr, selection, modifier);
        }

        public virtual ChartModifierInputs setModifier(RSStyleModifier modifier) {
            SchemaException.ensure(modifier!=null);
            return new ChartModifierInputs(name, expr, selection, modifier);
        }
        
        public override bool Equals(object obj) {
            return obj is ChartModifierInputs && eq((ChartModifierInputs)obj);
        }
        
        /// <summary>
        /// Uses &amp;= rather than an early return, so all four field comparisons run even after
        /// one fails; the reference check first skips them when both sides are the same object.
        /// </summary>
        public virtual bool eq(ChartModifierInputs obj) {
            if(obj==null) return false;
            if(this==obj) return true;
            bool result = true;
            result &= eqName(this, obj);
            result &= eqExpr(this, obj);
            result &= eqSelection(this, obj);
            result &= eqModifier(this, obj);
            return result;
        }

        /// <summary>
        /// The null branches here and below treat two nulls as equal and one null as unequal;
        /// fields built through create are never null, so in practice this reduces to f1.eq(f2).
        /// </summary>
        private static bool eqName(ChartModifierInputs o1, ChartModifierInputs o2) {
            StringInput f1 = o1.getName();
            StringInput f2 = o2.getName();
            if(f1==null) {
                if(f2!=null) return false;
            } else {
                if(f2==null || !f1.eq(f2)) return false;
            }
            return true;
        }

        private static bool eqExpr(ChartModifierInputs o1, ChartModifierInputs o2) {
            StringInput f1 = o1.getExpr();
            StringInput f2 = o2.getExpr();
            if(f1==null) {
                if(f2!=null) return false;
            } else {
                if(f2==null || !f1.eq(f2)) return false;
            }
            return true;
        }

        private static bool eqSelection(ChartModifierInputs o1, ChartModifierInputs o2) {
            RSChartCondSel f1 = o1.getSelection();
            RSChartCondSel f2 = o2.getSelection();
            if(f1==null) {
                if(f2!=null) return false;
            } else {
                if(f2==null || !f1.eq(f2)) return false;
            }
            return true;
        }

        private static bool eqModifier(ChartModifierInputs o1, ChartModifierInputs o2) {
            RSStyleModifier f1 = o1.getModifier();
            RSStyleModifier f2 = o2.getModifier();
            if(f1==null) {
                if(f2!=null) return false;
            } else {
                if(f2==null || !f1.eq(f2)) return false;
            }
            return true;
        }

        /// <summary>
        /// Formats as {name=..., expr=..., selection=..., modifier=...}, each part taken from the
        /// field's own string form.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("name=");
            buf.append(getName());
            buf.append(", ");
            buf.append("expr=");
            buf.append(getExpr());
            buf.append(", ");
            buf.append("selection=");
            buf.append(getSelection());
            buf.append(", ");
            buf.append("modifier=");
            buf.append(getModifier());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Because + binds tighter than ^, each step is hash ^ (fieldHash + constant), starting
        /// from TYPE_HASH. Calling GetHashCode on each field without a null check relies on the
        /// non-null invariant, and the readonly fields keep the cached value valid.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                hash = TYPE_HASH;
                hash = hash ^ getName().GetHashCode() + -605825061;
                hash = hash ^ getExpr().GetHashCode() + -606070971;
                hash = hash ^ getSelection().GetHashCode() + -952244676;
                hash = hash ^ getModifier().GetHashCode() + -2114897881;
                // A computed 0 would look uncomputed and force recalculation on every call, so it
                // is replaced by TYPE_HASH.
                if(hash==0) hash = TYPE_HASH;
            }
            return hash;
        }
    }
}
