/*
 * An immutable border-line value with a line style, a thickness and a color, each required to be
 * non-null. Instances come from create, from the copying setters, or from the Constr builder. A
 * caller drives the builder through FieldsConstr in a fixed order: field 0 is lineStyle, 1 is
 * thickness and 2 is color. Each field is either built by a nested constructor or filled with its
 * default, then done and dispose produce the value. FieldsTraverser reads the fields back by the
 * same indices. Equality compares all three fields in turn, and the hash is computed once and
 * cached.
 */
namespace genrap.fileformat.types.@base {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSBorderLine : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSBorderLine));
        public const string TYPE_NAME = "RSBorderLine";
        /// <summary>
        /// Seeds the hash computation and also replaces a combined result of 0, so the cached hash
        /// is never 0.
        /// </summary>
        private const int TYPE_HASH = -1600033951;
        /// <summary>
        /// A value of 0 means "not computed yet". GetHashCode stores the result here on its first
        /// call, and any call before that store computes the same value again.
        /// </summary>
        private int hash = 0;
        private readonly LineStyle lineStyle;
        private readonly Length thickness;
        private readonly Color color;
        /// <summary>
        /// These three defaults are what skipNextDefField assigns and what
        /// FieldsTraverser.isDefault compares against.
        /// </summary>
        private static readonly LineStyle DEFAULT_LINESTYLE_VALUE = LineStyle.createNone();
        private static readonly Length DEFAULT_THICKNESS_VALUE = Length.create(0, "pt");
        private static readonly Color DEFAULT_COLOR_VALUE = Color.createTransparent();
        
        /// <summary>
        /// Performs no null checks itself, so create and each setter check their arguments before
        /// calling it.
        /// </summary>
        private RSBorderLine(LineStyle lineStyle, Length thickness, Color color) {
            this.lineStyle = lineStyle;
            this.thickness = thickness;
            this.color = color;
        }
        
        /// <summary>
        /// Each argument is passed to SchemaException.ensure as a non-null condition before the
        /// instance is built. Constr.dispose also ends here, so builder results get the same
        /// checks.
        /// </summary>
        public static RSBorderLine create(LineStyle lineStyle, Length thickness, Color color) {
            schema.runtime.err.SchemaException.ensure(lineStyle != null);
            schema.runtime.err.SchemaException.ensure(thickness != null);
            schema.runtime.err.SchemaException.ensure(color != null);
            return new RSBorderLine(lineStyle, thickness, color);
        }
        
        public virtual LineStyle getLineStyle() {
            return this.lineStyle;
        }
        
        public virtual Length getThickness() {
            return this.thickness;
        }
        
        public virtual Color getColor() {
            return this.color;
        }
        
        /// <summary>
        /// Returns a new instance with only the line style replaced and the other two fields
        /// shared. The receiver is left unchanged, as with setThickness and setColor.
        /// </summary>
        public virtual RSBorderLine setLineStyle(LineStyle lineStyle) {
            schema.runtime.err.SchemaException.ensure(lineStyle != null);
            return new RSBorderLine(lineStyle, this.thickness, this.color);
        }
        
        public virtual RSBorderLine setThickness(Length thickness) {
            schema.runtime.err.SchemaException.ensure(thickness != null);
            return new RSBorderLine(this.lineStyle, thickness, this.color);
        }
        
        public virtual RSBorderLine setColor(Color color) {
            schema.runtime.err.SchemaException.ensure(color != null);
            return new RSBorderLine(this.lineStyle, this.thickness, color);
        }
        
        /// <summary>
        /// Any object that is not an RSBorderLine, including null, is unequal. Otherwise the
        /// comparison is field by field in eq.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is RSBorderLine) && this.eq(((RSBorderLine)(obj))));
        }
        
        /// <summary>
        /// A reference-equal argument returns true without comparing fields. Otherwise lineStyle,
        /// thickness and color are compared in that order, and the first mismatch ends the check.
        /// </summary>
        public virtual bool eq(RSBorderLine obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return RSBorderLine.eqLineStyle(this, obj) && RSBorderLine.eqThickness(this, obj) && RSBorderLine.eqColor(this, obj);
        }
        
        /// <summary>
        /// Two null values count as equal and one null as unequal. Two non-null values are compared
        /// with LineStyle.eq. eqThickness and eqColor follow the same pattern.
        /// </summary>
        private static bool eqLineStyle(RSBorderLine o1, RSBorderLine o2) {
            LineStyle v1 = o1.getLineStyle();
            LineStyle v2 = o2.getLineStyle();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.eq(v2));
            }
        }
        
        private static bool eqThickness(RSBorderLine o1, RSBorderLine o2) {
            Length v1 = o1.getThickness();
            Length v2 = o2.getThickness();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.eq(v2));
            }
        }
        
        private static bool eqColor(RSBorderLine o1, RSBorderLine o2) {
            Color v1 = o1.getColor();
            Color v2 = o2.getColor();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.eq(v2));
            }
        }
        
        /// <summary>
        /// Produces text such as "{lineStyle=X, thickness=Y, color=Z}", where X, Y and Z are the
        /// fields' own string forms.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("lineStyle=");
            sb.append((object)this.getLineStyle());
            sb.append(", ");
            sb.append("thickness=");
            sb.append((object)this.getThickness());
            sb.append(", ");
            sb.append("color=");
            sb.append((object)this.getColor());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// XORs each field's hash, offset by its own constant, into TYPE_HASH. If the combination
        /// comes out as 0, TYPE_HASH is stored instead, which keeps 0 free as the "not computed"
        /// marker. The fields are dereferenced directly, relying on the non-null checks made before
        /// construction.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int result = TYPE_HASH;
                result = (result ^ (this.lineStyle.GetHashCode() + -1043412275));
                result = (result ^ (this.thickness.GetHashCode() + -243831772));
                result = (result ^ (this.color.GetHashCode() + -1610449901));
                this.hash = ((result != 0) ? result : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Wraps a FieldsTraverser over this instance, which gives index-based field access.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.@base.RSBorderLine.FieldsTraverser(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static RSBorderLine.Constr constructor() {
            return new RSBorderLine.Constr();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            private int next = 0;
            private bool isDone = false;
            private LineStyle.Constr lineStyleConstrOrNull = null;
            private Length.Constr thicknessConstrOrNull = null;
            private Color.Constr colorConstrOrNull = null;
            private LineStyle lineStyleVal;
            private Length thicknessVal;
            private Color colorVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
            }
            
            /// <summary>
            /// Every call wraps a new FieldsConstr, but all of them read and advance this same
            /// builder's state.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.@base.RSBorderLine.Constr.FieldsConstr(this));
            }
            
            /// <summary>
            /// Allowed only after done has succeeded. create then checks again that every collected
            /// value is non-null.
            /// </summary>
            public virtual RSBorderLine dispose() {
                schema.runtime.err.SchemaException.ensure(isDone);
                return RSBorderLine.create(this.lineStyleVal, this.thicknessVal, this.colorVal);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute()]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr {
                private genrap.fileformat.types.@base.RSBorderLine.Constr owner;

                /// <summary>
                /// Finishes the field at index next - 1. For example, after nextFieldConstr has
                /// handed out the thickness constructor, next is 2, so case 1 disposes it into
                /// thicknessVal and clears the reference. When next is 0, nothing has started and
                /// nothing is done. A field filled by skipNextDefField has no nested constructor,
                /// so nothing happens for it either.
                /// </summary>
                private void disposePrevious() {
                    switch ((this.owner.next - 1)) {
                        case -1:
                            break;
                        case 0:
                            if ((this.owner.lineStyleConstrOrNull != null)) {
                                this.owner.lineStyleVal = this.owner.lineStyleConstrOrNull.dispose();
                                this.owner.lineStyleConstrOrNull = null;
                            }
                            break;
                        case 1:
                            if ((this.owner.thicknessConstrOrNull != null)) {
                                this.owner.thicknessVal = this.owner.thicknessConstrOrNull.dispose();
                                this.owner.thicknessConstrOrNull = null;
                            }
                            break;
                        case 2:
                            if ((this.owner.colorConstrOrNull != null)) {
                                this.owner.colorVal = this.owner.colorConstrOrNull.dispose();
                                this.owner.colorConstrOrNull = null;
                            }
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                public FieldsConstr (genrap.fileformat.types.@base.RSBorderLine.Constr owner) {
                    this.owner = owner;
                }

                /// <summary>
                /// Finishes the previous field first, then starts the field at the current index
                /// and post-increments next. A fourth call finishes color and then throws from the
                /// default case, because next is already 3.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0:
                            this.owner.lineStyleConstrOrNull = LineStyle.constructor();
                            return this.owner.lineStyleConstrOrNull.asUntyped();
                        case 1:
                            this.owner.thicknessConstrOrNull = Length.constructor();
                            return this.owner.thicknessConstrOrNull.asUntyped();
                        case 2:
                            this.owner.colorConstrOrNull = Color.constructor();
                            return this.owner.colorConstrOrNull.asUntyped();
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// No field of this type is optional, so every call throws. The previous field is
                /// still finished and next is still incremented before the throw.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Stores the field's default value directly with no nested constructor, so the
                /// next disposePrevious finds nothing to finish for this index.
                /// </summary>
                public virtual void skipNextDefField() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0:
                            this.owner.lineStyleVal = RSBorderLine.DEFAULT_LINESTYLE_VALUE;
                            break;
                        case 1:
                            this.owner.thicknessVal = RSBorderLine.DEFAULT_THICKNESS_VALUE;
                            break;
                        case 2:
                            this.owner.colorVal = RSBorderLine.DEFAULT_COLOR_VALUE;
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Requires that the builder is not already done and that exactly three fields have
                /// been started or skipped. The final disposePrevious then finishes color (index
                /// 2), so colorVal is set before isDone allows dispose.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                    schema.runtime.err.SchemaException.ensure((this.owner.next == 3));
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser {
            private genrap.fileformat.types.@base.RSBorderLine owner;
            
            /// <summary>
            /// Indices 0 to 2 return the traverser of lineStyle, thickness or color. Any other
            /// index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return this.owner.getLineStyle().traverser();
                    case 1:
                        return this.owner.getThickness().traverser();
                    case 2:
                        return this.owner.getColor().traverser();
                }
                throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// Uses the default's own eq to decide whether a field holds its default. Unlike
            /// tryGetField, an index outside 0 to 2 returns false instead of throwing.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        if ((RSBorderLine.DEFAULT_LINESTYLE_VALUE == null)) {
                            return (this.owner.getLineStyle() == null);
                        }
                        else {
                            return ((this.owner.getLineStyle() != null) 
                                        && RSBorderLine.DEFAULT_LINESTYLE_VALUE.eq(this.owner.getLineStyle()));
                        }
                    case 1:
                        if ((RSBorderLine.DEFAULT_THICKNESS_VALUE == null)) {
                            return (this.owner.getThickness() == null);
                        }
                        else {
                            return ((this.owner.getThickness() != null) 
                                        && RSBorderLine.DEFAULT_THICKNESS_VALUE.eq(this.owner.getThickness()));
                        }
                    case 2:
                        if ((RSBorderLine.DEFAULT_COLOR_VALUE == null)) {
                            return (this.owner.getColor() == null);
                        }
                        else {
                            return ((this.owner.getColor() != null) 
                                        && RSBorderLine.DEFAULT_COLOR_VALUE.eq(this.owner.getColor()));
                        }
                }
                return false;
            }
            
            public FieldsTraverser (RSBorderLine owner) {
                this.owner = owner;
            }
        }
    }
}
