/*
 * Bundles six values into one immutable object: oldName as a plain string, name and expr as
 * StringInput, a ChartAlphaFillInput fill, a FontOption and a Formatting. create checks all six
 * for null, and each set* method checks its one argument and copies the other five into a new
 * instance. eq compares the six fields in turn, using string.Equals or each field type's eq.
 * GetHashCode folds the six field hashes into a value cached in the only mutable field.
 */
using genrap.ui.appLogic.dialog.types;
using genrap.reportschema.document;
using genrap.logic.intf.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using java.lang;
namespace genrap.ui.appLogic.mgrs.types
{
    public class ChartSerieInputs:ImmObject
    {
        private const int TYPE_HASH = 2093993959;

        /// <summary>
        /// Cached hash; 0 marks it as not yet computed.
        /// </summary>
        private int hash = 0;
        
        /// <summary>
        /// The only field kept as a raw string; it is compared with string.Equals and hashed with
        /// StringImpl.hashCode, unlike the other five, which use their own eq and GetHashCode.
        /// </summary>
        private readonly string oldName;
        
        private readonly StringInput name;
        
        private readonly StringInput expr;
        
        private readonly ChartAlphaFillInput fill;
        
        private readonly FontOption font;
        
        private readonly Formatting formatting;

        /// <summary>
        /// Unchecked; create and the setters have ensured every argument non-null before calling
        /// it, so all six fields are non-null for every instance.
        /// </summary>
        private ChartSerieInputs(string oldName,
            StringInput name,
            StringInput expr,
            ChartAlphaFillInput fill,
            FontOption font,
            Formatting formatting) {
            this.oldName = oldName;
            this.name = name;
            this.expr = expr;
            this.fill = fill;
            this.font = font;
            this.formatting = formatting;
        }

        /// <summary>
        /// Checks all six arguments for null with SchemaException.ensure, in parameter order,
        /// before building the instance.
        /// </summary>
        public static ChartSerieInputs create(string oldName,
            StringInput name,
            StringInput expr,
            ChartAlphaFillInput fill,
            FontOption font,
            Formatting formatting) {
            SchemaException.ensure(oldName!=null);
            SchemaException.ensure(name!=null);
            SchemaException.ensure(expr!=null);
            SchemaException.ensure(fill!=null);
            SchemaException.ensure(font!=null);
            SchemaException.ensure(formatting!=null);
            return new ChartSerieInputs(oldName, name, expr, fill, font, formatting);
        }
        
        public virtual string getOldName() {
            return oldName;
        }
        
        public virtual StringInput getName() {
            return name;
        }
        
        public virtual StringInput getExpr() {
            return expr;
        }
        
        public virtual ChartAlphaFillInput getFill() {
            return fill;
        }
        
        public virtual FontOption getFont() {
            return font;
        }
        
        public virtual Formatting getFormatting() {
            return formatting;
        }

        /// <summary>
        /// Each setter checks only its own argument; the other five come from this instance, which
        /// already holds non-null values, and the receiver and its cached hash are left unchanged.
        /// </summary>
        public virtual ChartSerieInputs setOldName(string oldName) {
            SchemaException.ensure(oldName!=null);
            return new ChartSerieInputs(oldName, name, expr, fill, font, formatting);
        }

        public virtual ChartSerieInputs setName(StringInput name) {
            SchemaException.ensure(name!=null);
            return new ChartSerieInputs(oldName, name, expr, fill, font, formatting);
        }

        public virtual ChartSerieInputs setExpr(StringInput expr) {
            SchemaException.ensure(expr!=null);
            return new ChartSerieInputs(oldName, name, expr, fill, font, formatting);
        }

        public virtual ChartSerieInputs setFill(ChartAlphaFillInput fill) {
            SchemaException.ensure(fill!=null);
            return new ChartSerieInputs(oldName, name, expr, fill, font, formatting);
        }

        public virtual ChartSerieInputs setFont(FontOption font) {
            SchemaException.ensure(font!=null);
            return new ChartSerieInputs(oldName, name, expr, fill, font, formatting);
        }

        public virtual ChartSerieInputs setFormatting(Formatting formatting) {
            SchemaException.ensure(formatting!=null);
            return new ChartSerieInputs(oldName, name, expr, fill, font, formatting);
        }
        
        public override bool Equals(object obj) {
            return obj is ChartSerieInputs && eq((ChartSerieInputs)obj);
        }
        
        /// <summary>
        /// All six comparisons run because results are joined with &amp;= instead of returning
        /// early, and identical references return true before any field is read. Two instances that
        /// differ only in oldName are unequal.
        /// </summary>
        public virtual bool eq(ChartSerieInputs obj) {
            if(obj==null) return false;
            if(this==obj) return true;
            bool result = true;
            result &= eqOldName(this, obj);
            result &= eqName(this, obj);
            result &= eqExpr(this, obj);
            result &= eqFill(this, obj);
            result &= eqFont(this, obj);
            result &= eqFormatting(this, obj);
            return result;
        }

        /// <summary>
        /// The null handling here and in the five helpers below counts two nulls as equal and one
        /// null as unequal, though fields of instances made by create are never null.
        /// </summary>
        private static bool eqOldName(ChartSerieInputs o1, ChartSerieInputs o2) {
            string f1 = o1.getOldName();
            string f2 = o2.getOldName();
            if(f1==null) {
                if(f2!=null) return false;
            } else {
                if(f2==null || !f1.Equals(f2)) return false;
            }
            return true;
        }

        private static bool eqName(ChartSerieInputs o1, ChartSerieInputs o2) {
            StringInput f1 = o1.getName();
            StringInput f2 = o2.getName();
            if(f1==null) {
                if(f2!=null) return false;
            } else {
                if(f2==null || !f1.eq(f2)) return false;
            }
            return true;
        }

        private static bool eqExpr(ChartSerieInputs o1, ChartSerieInputs o2) {
            StringInput f1 = o1.getExpr();
            StringInput f2 = o2.getExpr();
            if(f1==null) {
                if(f2!=null) return false;
            } else {
                if(f2==null || !f1.eq(f2)) return false;
            }
            return true;
        }

        private static bool eqFill(ChartSerieInputs o1, ChartSerieInputs o2) {
            ChartAlphaFillInput f1 = o1.getFill();
            ChartAlphaFillInput f2 = o2.getFill();
            if(f1==null) {
                if(f2!=null) return false;
            } else {
                if(f2==null || !f1.eq(f2)) return false;
            }
            return true;
        }

        private static bool eqFont(ChartSerieInputs o1, ChartSerieInputs o2) {
            FontOption f1 = o1.getFont();
            FontOption f2 = o2.getFont();
            if(f1==null) {
                if(f2!=null) return false;
            } else {
                if(f2==null || !f1.eq(f2)) return false;
            }
            return true;
        }

        private static bool eqFormatting(ChartSerieInputs o1, ChartSerieInputs o2) {
            Formatting f1 = o1.getFormatting();
            Formatting f2 = o2.getFormatting();
            if(f1==null) {
                if(f2!=null) return false;
            } else {
                if(f2==null || !f1.eq(f2)) return false;
            }
            return true;
        }

        /// <summary>
        /// Output takes the form {oldName=..., name=..., expr=..., fill=..., font=...,
        /// formatting=...} with the fields in declaration order.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("oldName=");
            buf.append(getOldName());
            buf.append(", ");
            buf.append("name=");
            buf.append(getName());
            buf.append(", ");
            buf.append("expr=");
            buf.append(getExpr());
            buf.append(", ");
            buf.append("fill=");
            buf.append(getFill());
            buf.append(", ");
            buf.append("font=");
            buf.append(getFont());
            buf.append(", ");
            buf.append("formatting=");
            buf.append(getFormatting());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Each line computes hash ^ (fieldHash + constant), since + binds tighter than ^, starting
        /// from TYPE_HASH and going through the six fields in declaration order. The name and expr
        /// constants equal the ones ChartModifierInputs uses for its name and expr. No null checks
        /// are needed because every field is non-null.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                hash = TYPE_HASH;
                hash = hash ^ com.ms.vjsharp.lang.StringImpl.hashCode(getOldName()) + 511709698;
                hash = hash ^ getName().GetHashCode() + -605825061;
                hash = hash ^ getExpr().GetHashCode() + -606070971;
                hash = hash ^ getFill().GetHashCode() + -606055725;
                hash = hash ^ getFont().GetHashCode() + -606049889;
                hash = hash ^ getFormatting().GetHashCode() + -1769695051;
                // Replacing a computed 0 with TYPE_HASH keeps the 0-means-uncomputed marker from
                // forcing recomputation on every call.
                if(hash==0) hash = TYPE_HASH;
            }
            return hash;
        }
    }
}
