/*
 * Holds the five inputs of a barcode as one immutable value: width, height and expr as StringInput
 * values, plus a Color and an RSBarcodeType. create rejects a null for any field before calling
 * the private constructor, and each setter does the same for its one field and copies the other
 * four. No parsing or range check is done here, so any non-null StringInput is accepted for width,
 * height or expr. eq compares field by field through each field's own eq. GetHashCode mixes all
 * five field hashes and caches the result in the only mutable field.
 */
using StringBuffer = java.lang.StringBuffer;
#pragma warning disable 109
#pragma warning disable 108

namespace genrap.ui.appLogic.mgrs.types {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    /// <summary>
    /// Immutable inputs of a barcode dialog: width, height and expression as raw StringInput
    /// values, plus foreground colour and barcode type. Setters return new instances.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BarcodeInputs : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed of the hash mix and the value stored when the mix comes out zero.
        /// </summary>
        private const int TYPE_HASH = 1839285865;
        
        /// <summary>
        /// Cached hash; zero means not yet computed, and every new instance, including those built
        /// by setters, starts with zero.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Width, height and expr are StringInput values rather than numbers, so whatever the
        /// dialog holds is carried through as it is.
        /// </summary>
        private readonly genrap.ui.appLogic.dialog.types.StringInput width;
        
        private readonly genrap.ui.appLogic.dialog.types.StringInput height;
        
        private readonly genrap.ui.appLogic.dialog.types.StringInput expr;
        
        private readonly genrap.reportschema.@base.Color fgcolor;
        
        private readonly genrap.reportschema.document.RSBarcodeType type;
        
        /// <summary>
        /// Does no null checks; create and the setters check before calling it, and the hash is
        /// reset to zero for each new instance.
        /// </summary>
        private BarcodeInputs(genrap.ui.appLogic.dialog.types.StringInput width, genrap.ui.appLogic.dialog.types.StringInput height, genrap.ui.appLogic.dialog.types.StringInput expr, genrap.reportschema.@base.Color fgcolor, genrap.reportschema.document.RSBarcodeType type) {
            hash = 0;
            this.width = width;
            this.height = height;
            this.expr = expr;
            this.fgcolor = fgcolor;
            this.type = type;
        }
        
        /// <summary>
        /// All five fields are required; GetHashCode dereferences each without a null check, so a
        /// null would fail there.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.BarcodeInputs create(genrap.ui.appLogic.dialog.types.StringInput width, genrap.ui.appLogic.dialog.types.StringInput height, genrap.ui.appLogic.dialog.types.StringInput expr, genrap.reportschema.@base.Color fgcolor, genrap.reportschema.document.RSBarcodeType type) {
            // Checks run in field order, so with several null arguments the failure reports the
            // first of width, height, expr, fgcolor, type.
            schema.runtime.err.SchemaException.ensure(!(width == null));
            schema.runtime.err.SchemaException.ensure(!(height == null));
            schema.runtime.err.SchemaException.ensure(!(expr == null));
            schema.runtime.err.SchemaException.ensure(!(fgcolor == null));
            schema.runtime.err.SchemaException.ensure(!(type == null));
            return new genrap.ui.appLogic.mgrs.types.BarcodeInputs(width, height, expr, fgcolor, type);
        }
        
        /// <summary>
        /// Getters hand back the stored objects themselves, not copies.
        /// </summary>
        public virtual genrap.ui.appLogic.dialog.types.StringInput getWidth() {
            return this.width;
        }
        
        public virtual genrap.ui.appLogic.dialog.types.StringInput getHeight() {
            return this.height;
        }
        
        public virtual genrap.ui.appLogic.dialog.types.StringInput getExpr() {
            return this.expr;
        }
        
        public virtual genrap.reportschema.@base.Color getFgcolor() {
            return this.fgcolor;
        }
        
        public virtual genrap.reportschema.document.RSBarcodeType getType() {
            return this.type;
        }
        
        /// <summary>
        /// Each setter repeats the non-null rule for its field and copies the other four, so the
        /// instance stays immutable and fully filled.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.BarcodeInputs setWidth(genrap.ui.appLogic.dialog.types.StringInput width) {
            schema.runtime.err.SchemaException.ensure(!(width == null));
            return new genrap.ui.appLogic.mgrs.types.BarcodeInputs(width, this.height, this.expr, this.fgcolor, this.type);
        }
        
        /// <summary>
        /// Passing a value eq to the current height still gives a new instance: it is eq to this
        /// one but not the same reference.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.BarcodeInputs setHeight(genrap.ui.appLogic.dialog.types.StringInput height) {
            schema.runtime.err.SchemaException.ensure(!(height == null));
            return new genrap.ui.appLogic.mgrs.types.BarcodeInputs(this.width, height, this.expr, this.fgcolor, this.type);
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.BarcodeInputs setExpr(genrap.ui.appLogic.dialog.types.StringInput expr) {
            schema.runtime.err.SchemaException.ensure(!(expr == null));
            return new genrap.ui.appLogic.mgrs.types.BarcodeInputs(this.width, this.height, expr, this.fgcolor, this.type);
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.BarcodeInputs setFgcolor(genrap.reportschema.@base.Color fgcolor) {
            schema.runtime.err.SchemaException.ensure(!(fgcolor == null));
            return new genrap.ui.appLogic.mgrs.types.BarcodeInputs(this.width, this.height, this.expr, fgcolor, this.type);
        }
        
        /// <summary>
        /// Type is checked like the other fields, so an RSBarcodeType must be given even when only
        /// the other inputs matter.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.BarcodeInputs setType(genrap.reportschema.document.RSBarcodeType type) {
            schema.runtime.err.SchemaException.ensure(!(type == null));
            return new genrap.ui.appLogic.mgrs.types.BarcodeInputs(this.width, this.height, this.expr, this.fgcolor, type);
        }
        
        /// <summary>
        /// A null argument or an object of another type fails the is test and gives false without
        /// calling eq.
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is genrap.ui.appLogic.mgrs.types.BarcodeInputs) 
                        && eq(((genrap.ui.appLogic.mgrs.types.BarcodeInputs)(obj)));
        }
        
        /// <summary>
        /// Fields are compared in declaration order and the comparison stops at the first
        /// difference; each field uses its own eq, not reference identity.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.BarcodeInputs obj) {
            // A null argument gives false rather than throwing, and the same reference gives true
            // without comparing any field.
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return genrap.ui.appLogic.mgrs.types.BarcodeInputs.eqWidth(this, obj)
                        && genrap.ui.appLogic.mgrs.types.BarcodeInputs.eqHeight(this, obj)
                        && genrap.ui.appLogic.mgrs.types.BarcodeInputs.eqExpr(this, obj)
                        && genrap.ui.appLogic.mgrs.types.BarcodeInputs.eqFgcolor(this, obj)
                        && genrap.ui.appLogic.mgrs.types.BarcodeInputs.eqType(this, obj);
        }
        
        /// <summary>
        /// The null branches in these field comparisons are defensive; create and the setters never
        /// let a field be null.
        /// </summary>
        private static bool eqWidth(genrap.ui.appLogic.mgrs.types.BarcodeInputs o1, genrap.ui.appLogic.mgrs.types.BarcodeInputs o2) {
            // Width is compared with StringInput.eq, so two different StringInput objects count as
            // equal when their eq says so.
            genrap.ui.appLogic.dialog.types.StringInput tempX = o1.getWidth();
            genrap.ui.appLogic.dialog.types.StringInput tempY = o2.getWidth();
            if (tempX == null) {
                return tempY == null;
            }
            return (tempY != null) && tempX.eq(tempY);
        }
        
        private static bool eqHeight(genrap.ui.appLogic.mgrs.types.BarcodeInputs o1, genrap.ui.appLogic.mgrs.types.BarcodeInputs o2) {
            genrap.ui.appLogic.dialog.types.StringInput tempX = o1.getHeight();
            genrap.ui.appLogic.dialog.types.StringInput tempY = o2.getHeight();
            if (tempX == null) {
                return tempY == null;
            }
            return (tempY != null) && tempX.eq(tempY);
        }
        
        private static bool eqExpr(genrap.ui.appLogic.mgrs.types.BarcodeInputs o1, genrap.ui.appLogic.mgrs.types.BarcodeInputs o2) {
            genrap.ui.appLogic.dialog.types.StringInput tempX = o1.getExpr();
            genrap.ui.appLogic.dialog.types.StringInput tempY = o2.getExpr();
            if (tempX == null) {
                return tempY == null;
            }
            return (tempY != null) && tempX.eq(tempY);
        }
        
        /// <summary>
        /// Colours are compared with Color.eq rather than by reference.
        /// </summary>
        private static bool eqFgcolor(genrap.ui.appLogic.mgrs.types.BarcodeInputs o1, genrap.ui.appLogic.mgrs.types.BarcodeInputs o2) {
            genrap.reportschema.@base.Color tempX = o1.getFgcolor();
            genrap.reportschema.@base.Color tempY = o2.getFgcolor();
            if (tempX == null) {
                return tempY == null;
            }
            return (tempY != null) && tempX.eq(tempY);
        }
        
        /// <summary>
        /// Barcode types are compared with RSBarcodeType.eq, the last of the five comparisons,
        /// reached only if the other four match.
        /// </summary>
        private static bool eqType(genrap.ui.appLogic.mgrs.types.BarcodeInputs o1, genrap.ui.appLogic.mgrs.types.BarcodeInputs o2) {
            genrap.reportschema.document.RSBarcodeType tempX = o1.getType();
            genrap.reportschema.document.RSBarcodeType tempY = o2.getType();
            if (tempX == null) {
                return tempY == null;
            }
            return (tempY != null) && tempX.eq(tempY);
        }
        
        /// <summary>
        /// Output has the form {width=..., height=..., expr=..., fgcolor=..., type=...}, in field
        /// order, each part in the field's own string form.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("width=");
            sb.append(((object)(this.getWidth())));
            sb.append(", ");
            sb.append("height=");
            sb.append(((object)(this.getHeight())));
            sb.append(", ");
            sb.append("expr=");
            sb.append(((object)(this.getExpr())));
            sb.append(", ");
            sb.append("fgcolor=");
            sb.append(((object)(this.getFgcolor())));
            sb.append(", ");
            sb.append("type=");
            sb.append(((object)(this.getType())));
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Lazily cached. Each field is offset by its own constant before the xor, so equal values
        /// in different fields, such as the same text in width and height, do not cancel out. A
        /// zero result becomes TYPE_HASH because zero marks "not computed".
        /// </summary>
        public override int GetHashCode() {
            // The cache is read without locking; two threads may both compute the hash, but they
            // compute the same value from the same readonly fields.
            if (hash == 0) {
                // GetHashCode uses each field's GetHashCode while eq uses each field's eq, so
                // equal instances hash alike only when those two methods agree for every field
                // type.
                int h = genrap.ui.appLogic.mgrs.types.BarcodeInputs.TYPE_HASH;
                h ^= (this.width.GetHashCode() + - 1592165770);
                h ^= (this.height.GetHashCode() + 1749473911);
                h ^= (this.expr.GetHashCode() + - 606070971);
                h ^= (this.fgcolor.GetHashCode() + 971035634);
                h ^= (this.type.GetHashCode() + - 605623158);
                // h is zero only when the five offset field hashes xor back to the seed; storing
                // TYPE_HASH in that case keeps the cache from staying at zero and recomputing on
                // every call.
                hash = ((h == 0) ? genrap.ui.appLogic.mgrs.types.BarcodeInputs.TYPE_HASH : h);
            }
            return hash;
        }

        /// <summary>
        /// The base call makes a shallow copy, so the clone shares all five field objects and the
        /// cached hash, which still matches because the fields are readonly.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
