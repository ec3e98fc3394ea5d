/*
 * Holds an immutable pair of an Expr and a non-null colour string, with the plumbing needed to
 * build one field by field and to walk it field by field. Building goes through Constr: its
 * FieldsConstr hands out a sub-constructor for field 0 (the Expr), then either a sub-constructor
 * for field 1 (the colour) or the default colour, and collects each finished value when it moves
 * on. After done, Constr.dispose passes the collected values to create. Reading goes the other
 * way: FieldsTraverser returns a traverser per field index and reports whether the colour equals
 * the default. The setters never modify an instance; each returns a new one.
 */
using java.lang;
namespace genrap.fileformat.types.document
{
    using System;
    using com.ms.vjsharp.lang;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSChartLabels : schema.runtime.datatypes.ImmObject
    {

        
        #region class Constr
        /// <summary>
        /// Mutable builder state for one RSChartLabels; the counter and the collected values are
        /// shared with the FieldsConstr wrapper that asUntyped creates around it.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            
            #region class FieldsConstr
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr
            {
                
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private RSChartLabels.Constr constr;
                
                /// <summary>
                /// Finishes whichever field was handed out last, chosen by next - 1: 0 means the
                /// Expr sub-constructor, 1 means the colour, and -1 means nothing has been handed
                /// out yet (next is still 0). Any other value fails.
                /// </summary>
                private void disposePrevious()
                {
                    switch (constr.next - 1)
                    {
                        case 0:
                        {
                            // The Expr field can't be skipped, so a sub-constructor must exist
                            // here; clearing it afterwards stops its value from being collected
                            // twice.
                            schema.runtime.err.SchemaException.ensure(constr.exprConstrOrNull != null);
                            constr.exprVal = constr.exprConstrOrNull.dispose();
                            constr.exprConstrOrNull = null;
                            break;
                        }

                        case 1:
                        {
                            // This is null when field 1 was filled by skipNextDefField, which
                            // stores the default directly; in that case labelsColorVal is kept as
                            // it is.
                            if (constr.labelsColorConstrOrNull != null)
                            {
                                constr.labelsColorVal = constr.labelsColorConstrOrNull.dispose().asString();
                                constr.labelsColorConstrOrNull = null;
                            }

                            break;
                        }

                        case -1:
                        {
                            break;
                        }

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Collects the previous field and then hands out a fresh sub-constructor for the
                /// field at next, advancing next. With two fields, a third call fails, but only
                /// after next has already been incremented.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch (constr.next++)
                    {
                        case 0:
                        {
                            constr.exprConstrOrNull = Expr.constructor();
                            return constr.exprConstrOrNull.asUntyped();
                        }

                        case 1:
                        {
                            constr.labelsColorConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(constr.labelsColorConstrOrNull);
                        }

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Neither field is optional, so every call throws, after the previous field has
                /// been collected and next advanced.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (constr.next++)
                    {
                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Only field 1 has a default. Skipping it stores the default colour without
                /// creating a sub-constructor. Skipping field 0 throws.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    this.disposePrevious();
                    switch (constr.next++)
                    {
                        case 1:
                        {
                            constr.labelsColorVal = RSChartLabels.DEFAULT_LABELSCOLOR_VALUE;
                            break;
                        }

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Needs exactly two fields handled (next == 2) and may run only once. Example:
                /// nextFieldConstr, then skipNextDefField, leaves next at 2, and done then collects
                /// nothing more because the colour sub-constructor is null.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(!constr.isDone);
                    schema.runtime.err.SchemaException.ensure(constr.next == 2);
                    this.disposePrevious();
                    constr.isDone = true;
                }
                
                public FieldsConstr(Constr constr)
                {
                    this.constr = constr;
                    if (constr == null)
                    {
                        ObjectImpl.getClass(constr);
                    }
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual System.Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
            #endregion

            
            /// <summary>
            /// Index of the next field to hand out: 0 is the Expr and 1 is the colour. After each
            /// field step it is one past the field that must be collected next.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Outstanding sub-constructors; each stays non-null only while its field has been
            /// handed out but not yet collected by disposePrevious.
            /// </summary>
            private Expr.Constr exprConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr labelsColorConstrOrNull;
            /// <summary>
            /// Collected field values. They stay null until collected or defaulted, so dispose
            /// fails in create if either is still missing.
            /// </summary>
            private Expr exprVal;
            private string labelsColorVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                next = 0;
                isDone = false;
                exprConstrOrNull = null;
                labelsColorConstrOrNull = null;
            }
            
            /// <summary>
            /// Wraps this state in a FieldsConstr so that generic schema code can drive it through
            /// the untyped constructor interface.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new RSChartLabels.Constr.FieldsConstr(this));
            }
            
            /// <summary>
            /// Only valid after done. A second dispose builds another equal instance from the same
            /// collected values.
            /// </summary>
            public virtual RSChartLabels dispose()
            {
                schema.runtime.err.SchemaException.ensure(isDone);
                return RSChartLabels.create(exprVal, labelsColorVal);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
        #endregion

        #region class FieldsTraverser
        /// <summary>
        /// Read-side counterpart of FieldsConstr, using the same field order: index 0 is the Expr
        /// and index 1 is the colour.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private RSChartLabels labels;
            
            /// <summary>
            /// Field 0 delegates to the Expr's own traverser. Field 1 wraps the colour string as a
            /// simple string value. Any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                    {
                        return this.labels.getExpr().traverser();
                    }

                    case 1:
                    {
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.labels.getLabelsColor()));
                    }

                    default:
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            
            /// <summary>
            /// Only the colour can be default, so any other index returns false. The colour counts
            /// as default when it equals the default string exactly.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 1:
                    {
                        return this.labels.getLabelsColor() != null && StringImpl.equals(RSChartLabels.DEFAULT_LABELSCOLOR_VALUE, this.labels.getLabelsColor());
                    }
                }

                return false;
            }
            
            public FieldsTraverser(RSChartLabels labels)
            {
                this.labels = labels;
                if (labels == null)
                {
                    ObjectImpl.getClass(labels);
                }
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
        #endregion

        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSChartLabels));
        
        public const string TYPE_NAME = "RSChartLabels";
        
        /// <summary>
        /// Seed mixed into GetHashCode. The method repeats the literal rather than reading this
        /// constant.
        /// </summary>
        private const int TYPE_HASH = 167616636;
        
        /// <summary>
        /// Cached hash code, where 0 means not yet computed. Each new instance, including those
        /// from the setters, starts at 0.
        /// </summary>
        private int hash;
        
        private readonly Expr expr;
        
        private readonly string labelsColor;
        
        /// <summary>
        /// Colour used when field 1 is skipped during construction, and the value isDefault
        /// compares against.
        /// </summary>
        private const string DEFAULT_LABELSCOLOR_VALUE = "#000000";
        
        private RSChartLabels(Expr expr, string labelsColor)
        {
            this.hash = 0;
            this.expr = expr;
            this.labelsColor = labelsColor;
        }
        
        /// <summary>
        /// Rejects null for either field, so every instance reached through create or the setters
        /// has both fields set.
        /// </summary>
        public static RSChartLabels create(Expr expr, string labelsColor)
        {
            schema.runtime.err.SchemaException.ensure(expr != null);
            schema.runtime.err.SchemaException.ensure(labelsColor != null);
            return new RSChartLabels(expr, labelsColor);
        }
        
        public virtual Expr getExpr()
        {
            return this.expr;
        }
        
        public virtual string getLabelsColor()
        {
            return this.labelsColor;
        }
        
        /// <summary>
        /// Returns a copy with expr replaced and the colour kept. The receiver is left unchanged.
        /// </summary>
        public virtual RSChartLabels setExpr(Expr expr)
        {
            schema.runtime.err.SchemaException.ensure(expr != null);
            return new RSChartLabels(expr, this.labelsColor);
        }
        
        /// <summary>
        /// Returns a copy with the colour replaced and expr kept. The receiver is left unchanged.
        /// </summary>
        public virtual RSChartLabels setLabelsColor(string labelsColor)
        {
            schema.runtime.err.SchemaException.ensure(labelsColor != null);
            return new RSChartLabels(this.expr, labelsColor);
        }
        
        /// <summary>
        /// Delegates to eq whenever obj is an RSChartLabels. A null obj or any other type gives
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is RSChartLabels) || !this.eq(((RSChartLabels) (obj))))
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// A shortcut on reference identity, then field-by-field comparison: Expr through its eq,
        /// and the colour by string content.
        /// </summary>
        public virtual bool eq(RSChartLabels obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            if (!RSChartLabels.eqExpr(this, obj) || !RSChartLabels.eqLabelsColor(this, obj))
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Two null values count as equal and one null as unequal. Instances from create never hold
        /// null here.
        /// </summary>
        private static bool eqExpr(RSChartLabels o1, RSChartLabels o2)
        {
            Expr v1 = o1.getExpr();
            Expr v2 = o2.getExpr();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else if (v2 == null || !v1.eq(v2))
            {
                return false;
            }

            return true;
        }
        
        private static bool eqLabelsColor(RSChartLabels o1, RSChartLabels o2)
        {
            System.String v1 = o1.getLabelsColor();
            System.String v2 = o2.getLabelsColor();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else if (v2 == null || !StringImpl.equals(v1, v2))
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Produces text such as {expr=..., labelsColor=#000000}, where expr is shown through its
        /// own string form.
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer t = new StringBuffer();
            t.append("{");
            t.append("expr=");
            t.append(this.getExpr());
            t.append(", ");
            t.append("labelsColor=");
            t.append(this.getLabelsColor());
            t.append("}");
            return t.ToString();
        }
        
        /// <summary>
        /// Computed lazily and cached. The seed is XORed with each field's hash plus a fixed
        /// offset. A result of exactly 0 is replaced by the seed, so the cache never stays at 0 and
        /// the work is not repeated. Because Equals compares the same two fields, equal instances
        /// produce equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int code = 167616636;
                code = code ^ (this.expr.GetHashCode() + -606070971);
                code = code ^ (StringImpl.hashCode(this.labelsColor) + 429264724);
                this.hash = code == 0 ? 167616636 : code;
            }

            return this.hash;
        }
        
        /// <summary>
        /// Exposes the fields to generic schema code through FieldsTraverser.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new RSChartLabels.FieldsTraverser(this));
        }
        
        /// <summary>
        /// Entry point for building an instance: constructor, then asUntyped, then the field steps,
        /// then done, and finally dispose.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static RSChartLabels.Constr constructor()
        {
            return new RSChartLabels.Constr();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
