/*
 * Holds an immutable chart legend: a visibility flag and a position. Reading goes through Constr,
 * whose nested FieldsConstr keeps all its progress in the outer Constr. The caller wraps the
 * builder with asUntyped, requests field 0 and then field 1 with nextFieldConstr, calls done, and
 * finally calls Constr.dispose. Each step finalizes the sub-builder handed out by the step before
 * it. Writing goes through traverser, whose FieldsTraverser yields the flag as a simple value and
 * hands the position to that type's own traverser. Equality, hashing and the string form all
 * compare or combine the same two fields.
 */
using java.lang;
namespace genrap.fileformat.types.document
{
    using System;
    using com.ms.vjsharp.lang;
    
    
    /// <summary>
    /// Immutable chart legend settings: a visibility flag and a required position. Setters return
    /// new instances.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSChartLegend : schema.runtime.datatypes.ImmObject
    {

        
        #region class Constr
        /// <summary>
        /// Step-by-step builder for reading. Fields come in order, 0 = visible and 1 = pos, and
        /// both are required.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            
            #region class FieldsConstr
            /// <summary>
            /// Implements the struct-builder protocol with no state of its own except the outer
            /// builder reference. Every counter and sub-builder it touches lives on that Constr.
            /// </summary>
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr
            {
                
                /// <summary>
                /// The shared outer builder. Because asUntyped wraps the same Constr each time, any
                /// FieldsConstr made from it advances the same next and isDone.
                /// </summary>
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private RSChartLegend.Constr constr;
                
                /// <summary>
                /// Stores the value of the field opened by the previous step. -1 means nothing has
                /// been opened yet. Neither field can be skipped, so both nested builders must
                /// exist.
                /// </summary>
                private void disposePrevious()
                {
                    // next counts the fields handed out, so next - 1 is the field whose
                    // sub-builder is still open. When nextFieldConstr is called for pos, next is
                    // 1, so this finalizes visible (case 0). When done is called, next is 2, so
                    // this finalizes pos (case 1).
                    switch (constr.next - 1)
                    {
                        case 0:
                        {
                            schema.runtime.err.SchemaException.ensure(constr.visibleConstrOrNull != null);
                            // The simple value is read as a bool. A non-bool value is not checked
                            // here and depends on asBool.
                            constr.visibleVal = constr.visibleConstrOrNull.dispose().asBool();
                            // Clearing the reference means a later call cannot finalize the same
                            // sub-builder twice.
                            constr.visibleConstrOrNull = null;
                            break;
                        }

                        case 1:
                        {
                            schema.runtime.err.SchemaException.ensure(constr.posConstrOrNull != null);
                            // RSChartLegendPos.Constr.dispose fails unless its variant builder
                            // reached done, so the caller must finish the position sub-builder
                            // before the next step.
                            constr.posVal = constr.posConstrOrNull.dispose();
                            constr.posConstrOrNull = null;
                            break;
                        }

                        // Reached on the first nextFieldConstr call, when next is still 0 and no
                        // sub-builder exists yet.
                        case -1:
                        {
                            break;
                        }

                        // Reached when next has gone past 2. One way is a third nextFieldConstr
                        // call: it finalizes pos, then pushes next to 3 before throwing.
                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Finalizes the previous field before the next one is handed out, then moves next
                /// on by one.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // The post-increment advances next before the case is chosen, so the throwing
                    // default still leaves next one higher than before.
                    switch (constr.next++)
                    {
                        case 0:
                        {
                            // The flag uses a generic simple-value builder, which is wrapped
                            // directly. The position uses its own typed builder, which supplies
                            // its own untyped wrapper.
                            constr.visibleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(constr.visibleConstrOrNull);
                        }

                        case 1:
                        {
                            constr.posConstrOrNull = RSChartLegendPos.constructor();
                            return constr.posConstrOrNull.asUntyped();
                        }

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Both fields are required, so any skip throws, after the previous field has been
                /// finalized.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    // Because next is incremented before the throw, a failed skip leaves the
                    // builder advanced and the previous field already finalized.
                    switch (constr.next++)
                    {
                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// No field has a default, so this throws without touching any state.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    // Unlike skipNextOptField, this neither finalizes the previous field nor
                    // advances next.
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Allowed only once, and only after both fields have been visited (next == 2).
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(!constr.isDone);
                    // For example, done after only the visible field fails here, with next at 1,
                    // and visible stays unfinalized.
                    schema.runtime.err.SchemaException.ensure(constr.next == 2);
                    this.disposePrevious();
                    // Set only after finalizing pos succeeds, so a failure there leaves isDone
                    // false and dispose still refuses.
                    constr.isDone = true;
                }
                
                public FieldsConstr(RSChartLegend.Constr constr)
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
            /// Counts the fields handed out, from 0 up to 2 for a complete legend.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Non-null only between the step that hands a sub-builder out and the step that
            /// finalizes it.
            /// </summary>
            private schema.runtime.accessors.constructors.SimpleConstr visibleConstrOrNull;
            private RSChartLegendPos.Constr posConstrOrNull;
            /// <summary>
            /// Remains false until field 0 has been finalized. done() requires both fields, so the
            /// default is never what gets used.
            /// </summary>
            private bool visibleVal;
            /// <summary>
            /// Null until field 1 is finalized. dispose passes it to create, which rejects null.
            /// </summary>
            private RSChartLegendPos posVal;
            
            /// <summary>
            /// visibleVal and posVal are left at false and null until the builder steps fill them.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                next = 0;
                isDone = false;
                visibleConstrOrNull = null;
                posConstrOrNull = null;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                // Each call makes a new FieldsConstr over this same Constr, so all of them share
                // one progress state.
                return new schema.runtime.accessors.constructors.UntypedConstr(new RSChartLegend.Constr.FieldsConstr(this));
            }
            
            /// <summary>
            /// Valid only after done(). create() rejects a null position.
            /// </summary>
            public virtual RSChartLegend dispose()
            {
                schema.runtime.err.SchemaException.ensure(isDone);
                // isDone is never reset, so repeated calls each build a new legend from the same
                // stored values.
                return RSChartLegend.create(visibleVal, posVal);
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
        /// Field reader used for writing, indexed 0 = visible and 1 = pos. No field is ever
        /// reported as default, so both are always written.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private RSChartLegend legend;
            
            /// <summary>
            /// Index 0 wraps the flag as a simple bool value. Index 1 delegates to the position's
            /// traverser. Any other index, negatives included, throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                    {
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(this.legend.getVisible()));
                    }

                    case 1:
                    {
                        return this.legend.getPos().traverser();
                    }

                    default:
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            
            public virtual bool isDefault(int fieldIndex)
            {
                // Returns false for every index, including indexes that tryGetField rejects.
                return false;
            }
            
            public FieldsTraverser(RSChartLegend legend)
            {
                this.legend = legend;
                if (legend == null)
                {
                    ObjectImpl.getClass(legend);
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
        /// Schema descriptor built from this type itself.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSChartLegend));
        
        public const string TYPE_NAME = "RSChartLegend";
        
        /// <summary>
        /// GetHashCode writes this same value as a literal, both as its starting seed and as its
        /// replacement for a zero result.
        /// </summary>
        private const int TYPE_HASH = 171459722;
        
        /// <summary>
        /// Not readonly because GetHashCode fills it in on first use.
        /// </summary>
        private int hash;
        
        private readonly bool visible;
        
        /// <summary>
        /// Non-null on every instance: create and setPos check it, and setVisible copies an
        /// existing, already checked value.
        /// </summary>
        private readonly RSChartLegendPos pos;
        
        private RSChartLegend(bool visible, RSChartLegendPos pos)
        {
            // Zero marks the hash as not yet computed.
            this.hash = 0;
            this.visible = visible;
            this.pos = pos;
        }
        
        /// <summary>
        /// Visibility accepts either value, so its check always passes. Position must be non-null.
        /// </summary>
        public static RSChartLegend create(bool visible, RSChartLegendPos pos)
        {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(pos != null);
            return new RSChartLegend(visible, pos);
        }
        
        public virtual bool getVisible()
        {
            return this.visible;
        }
        
        public virtual RSChartLegendPos getPos()
        {
            return this.pos;
        }
        
        public virtual RSChartLegend setVisible(bool visible)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // Reuses the current position, so no null check is needed for it.
            return new RSChartLegend(visible, this.pos);
        }
        
        public virtual RSChartLegend setPos(RSChartLegendPos pos)
        {
            schema.runtime.err.SchemaException.ensure(pos != null);
            return new RSChartLegend(this.visible, pos);
        }
        
        public override bool Equals(object obj)
        {
            // A null or non-legend argument fails the type test, so eq is only called with a
            // legend.
            if (!(obj is RSChartLegend) || !this.eq(((RSChartLegend) (obj))))
            {
                return false;
            }

            return true;
        }
        
        public virtual bool eq(RSChartLegend obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            // The flag is compared first, so legends with different flags return false without
            // comparing positions.
            if (!RSChartLegend.eqVisible(this, obj) || !RSChartLegend.eqPos(this, obj))
            {
                return false;
            }

            return true;
        }
        
        private static bool eqVisible(RSChartLegend o1, RSChartLegend o2)
        {
            bool v1 = o1.getVisible();
            bool v2 = o2.getVisible();
            if (!(v1 == v2))
            {
                return false;
            }

            return true;
        }
        
        private static bool eqPos(RSChartLegend o1, RSChartLegend o2)
        {
            RSChartLegendPos v1 = o1.getPos();
            RSChartLegendPos v2 = o2.getPos();
            // Two null positions count as equal and a single null counts as unequal. Otherwise the
            // check defers to the position's eq, which compares variant codes.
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
        
        public override System.String ToString()
        {
            // With visible true and a left position this builds "{visible=true, pos=left}". The
            // position text comes from RSChartLegendPos.ToString.
            StringBuffer t = new StringBuffer();
            t.append("{");
            t.append("visible=");
            t.append(this.getVisible());
            t.append(", ");
            t.append("pos=");
            t.append(this.getPos());
            t.append("}");
            return t.ToString();
        }
        
        /// <summary>
        /// Lazily cached hash, with 0 meaning not computed. Visibility XORs in one of two different
        /// constants, so true and false give different hashes. If the result is 0 it is replaced by
        /// TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int code = 171459722;
                // For visible true the seed is XORed with -1936928478; for false, with 1936928477.
                code = code ^ (this.visible ? -1936928478 : 1936928477);
                // pos needs no null check, because every construction path guarantees it. Equal
                // positions share a variant code, and so give equal hashes, which keeps equal
                // legends hashing alike.
                code = code ^ (this.pos.GetHashCode() + 1227385604);
                this.hash = code == 0 ? 171459722 : code;
            }

            return this.hash;
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            // A new traverser is made on each call, and it reads the current fields through
            // getVisible and getPos.
            return new schema.runtime.accessors.traversers.SchemaTraverser(new RSChartLegend.FieldsTraverser(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static RSChartLegend.Constr constructor()
        {
            // Returns a fresh builder each time. Its progress only moves forward, so it serves one
            // legend.
            return new RSChartLegend.Constr();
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
