/*
 * Immutable record of three int channels r, g and b, with value equality, a cached hash, a text
 * form and two schema-runtime adapters. Setters never modify an instance; each returns a new
 * RGBColor with one channel replaced. FieldsTraverser exposes the channels by index 0, 1, 2 for
 * reading. Constr and its FieldsConstr build an instance field by field: each nextFieldConstr
 * hands out a SimpleConstr for the next channel, and the previous one is turned into an int when
 * the next is requested or when done is called. Fields come in the order r, g, b, exactly three,
 * then done, then dispose creates the color.
 */
#pragma warning disable 1591

namespace genrap.fileformat.types.config {
    
    
    /// <summary>
    ///RGBColor
    ///{
    ///	Int r;
    ///	Int g;
    ///	Int b;
    ///}
    ///</summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class RGBColor : schema.runtime.datatypes.ImmObject {
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RGBColor));
        
        public const string TYPE_NAME = "RGBColor";
        
        /// <summary>
        /// Seed for GetHashCode and also its fallback result when the mixed value comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 1719592630;
        
        /// <summary>
        /// Lazily computed hash; zero means not yet computed, which is why GetHashCode never stores
        /// zero here.
        /// </summary>
        private int hash;
        
        private readonly int r;
        
        private readonly int g;
        
        private readonly int b;
        
        /// <summary>
        /// Private, so instances come from create, the setters or Constr.dispose; hash starts at
        /// zero to mark it uncomputed.
        /// </summary>
        private RGBColor(int r, int g, int b) {
            this.hash = 0;
            this.r = r;
            this.g = g;
            this.b = b;
        }
        
        /// <summary>
        /// The channel values are not range-checked here, so negatives or values above 255 pass
        /// through unchanged.
        /// </summary>
        public static RGBColor create(int r, int g, int b) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new RGBColor(r, g, b);
        }
        
        public virtual int getR() {
            return this.r;
        }
        
        public virtual int getG() {
            return this.g;
        }
        
        public virtual int getB() {
            return this.b;
        }
        
        /// <summary>
        /// Returns a new color with r replaced and g, b copied; the receiver and its cached hash
        /// are left as they were.
        /// </summary>
        public virtual RGBColor setR(int r) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RGBColor(r, this.g, this.b);
        }
        
        public virtual RGBColor setG(int g) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RGBColor(this.r, g, this.b);
        }
        
        public virtual RGBColor setB(int b) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RGBColor(this.r, this.g, b);
        }
        
        /// <summary>
        /// A null or non-RGBColor argument makes the as-cast yield null, giving false; otherwise
        /// the channels are compared through eq.
        /// </summary>
        public override bool Equals(object obj) {
            return ((bool)((((obj as RGBColor) != null) 
                        && this.eq(((RGBColor)(obj)))) ? true : false));
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true without reading channels; otherwise
        /// r, g and b must all match, checked in that order with short-circuit.
        /// </summary>
        public virtual bool eq(RGBColor obj) {
            if (((object)(obj) == null)) {
                return false;
            }
            if (((object)(this) == (object)(obj))) {
                return true;
            }
            return (bool)(((((RGBColor.eqR(this, obj) && RGBColor.eqG(this, obj)) 
                        && RGBColor.eqB(this, obj)) ? true : false)));
        }
        
        /// <summary>
        /// Reads through the virtual getters, so a subclass overriding getR changes what equality
        /// sees.
        /// </summary>
        private static bool eqR(RGBColor o1, RGBColor o2) {
            int r1 = o1.getR();
            int r2 = o2.getR();
            return (bool)((((r1 == r2)) ? true : false));
        }
        
        private static bool eqG(RGBColor o1, RGBColor o2) {
            int g1 = o1.getG();
            int g2 = o2.getG();
            return (bool)((((g1 == g2)) ? true : false));
        }
        
        private static bool eqB(RGBColor o1, RGBColor o2) {
            int b1 = o1.getB();
            int b2 = o2.getB();
            return (bool)((((b1 == b2)) ? true : false));
        }
        
        /// <summary>
        /// For create(255, 128, 0) this yields {r=255, g=128, b=0}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("r=");
            sb.append(this.getR());
            sb.append(", ");
            sb.append("g=");
            sb.append(this.getG());
            sb.append(", ");
            sb.append("b=");
            sb.append(this.getB());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// XORs the type seed with each channel offset by its own constant, so equal channels
        /// always give equal hashes. A zero result is replaced by TYPE_HASH because zero in the
        /// hash field means not computed; otherwise such a color would be rehashed on every call.
        /// Concurrent first calls may each compute it, but they store the same value.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = RGBColor.TYPE_HASH;
                h = (h ^ (this.r + -874699486));
                h = (h ^ (this.g + -874699497));
                h = (h ^ (this.b + -874699502));
                this.hash = ((int)(((h != 0)) ? h : RGBColor.TYPE_HASH));
            }
            return this.hash;
        }
        
        /// <summary>
        /// Wraps a FieldsTraverser over this instance; channels are read only when tryGetField asks
        /// for them.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new RGBColor.FieldsTraverser(this));
        }
        
        /// <summary>
        /// Each call returns a fresh builder; a Constr is meant for one color, since done may run
        /// only once on it.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(25)]
        public static RGBColor.Constr constructor() {
            return new RGBColor.Constr();
        }

        /// <summary>
        /// Returns the shallow copy from the base MemberwiseClone; the result of ObjectImpl.clone
        /// is discarded.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Mutable builder state: next counts field builders handed out, the ConstrOrNull fields
        /// hold the pending sub-builder of the current field, and the Val fields hold finished
        /// channel values.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            
            /// <summary>
            /// Index of the next field to hand out, from 0 up; next minus one names the field whose
            /// sub-builder may still be pending.
            /// </summary>
            private int next;
            
            private bool isDone;
            
            private schema.runtime.accessors.constructors.SimpleConstr rConstrOrNull;
            
            private schema.runtime.accessors.constructors.SimpleConstr gConstrOrNull;
            
            private schema.runtime.accessors.constructors.SimpleConstr bConstrOrNull;
            
            private int rVal;
            
            private int gVal;
            
            private int bVal;

            [global::com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.rConstrOrNull = null;
                this.gConstrOrNull = null;
                this.bConstrOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new RGBColor.Constr.FieldsConstr(this));
            }
            
            /// <summary>
            /// Requires done to have run; each call creates a new color from the stored channel
            /// values, so repeated calls give equal but distinct instances.
            /// </summary>
            public virtual RGBColor dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return RGBColor.create(this.rVal, this.gVal, this.bVal);
            }

            [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
            [global::com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                global::com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }

            [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
            
            /// <summary>
            /// Field-by-field constructor.
            /// </summary>
            [global::com.ms.vjsharp.cor.JavaFlags(32)]
            [global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/accessors/constructors/StructConstr;")]
            [global::com.ms.vjsharp.cor.InnerAttribute()]
            public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr {

                /// <summary>
                /// Builder whose state this adapter changes; every FieldsConstr from repeated
                /// asUntyped calls shares the same owner.
                /// </summary>
                [global::com.ms.vjsharp.cor.JavaFlags(32770)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private RGBColor.Constr owner;
                
                public FieldsConstr(RGBColor.Constr owner) {
                    this.owner = owner;
                }
                
                /// <summary>
                /// Finishes the field handed out last, chosen by next minus one: it requires that
                /// field's SimpleConstr to exist, stores its value as an int and clears the slot.
                /// Example: after r and g were requested next is 2, so case 1 reads gConstrOrNull
                /// into gVal.
                /// </summary>
                private void disposePrevious() {
                    switch ((this.owner.next - 1)) {
                        case 0: {
                            schema.runtime.err.SchemaException.ensure(((object)(this.owner.rConstrOrNull) != null));
                            this.owner.rVal = this.owner.rConstrOrNull.dispose().asInt();
                            this.owner.rConstrOrNull = null;
                            break;
                        }
                        case 1: {
                            schema.runtime.err.SchemaException.ensure(((object)(this.owner.gConstrOrNull) != null));
                            this.owner.gVal = this.owner.gConstrOrNull.dispose().asInt();
                            this.owner.gConstrOrNull = null;
                            break;
                        }
                        case 2: {
                            schema.runtime.err.SchemaException.ensure(((object)(this.owner.bConstrOrNull) != null));
                            this.owner.bVal = this.owner.bConstrOrNull.dispose().asInt();
                            this.owner.bConstrOrNull = null;
                            break;
                        }
                        // Before any field is requested next is 0, so there is nothing to finish.
                        case -1: {
                            break;
                        }
                        // Reached once next has gone past 3, that is after a fourth field was
                        // requested.
                        default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Closes the previous field before opening the next, then post-increments next so
                /// the switch sees the index being opened. A fourth request throws, but next has
                /// already advanced to 4.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (owner.next++) {
                        case 0: {
                            this.owner.rConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.rConstrOrNull);
                        }
                        case 1: {
                            this.owner.gConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.gConstrOrNull);
                        }
                        case 2: {
                            this.owner.bConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.bConstrOrNull);
                        }
                        default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// RGBColor has no optional fields, so every call throws, after first closing the
                /// previous field and advancing next.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (owner.next++) {
                        default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// No channel has a default value, so skipping one always throws.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Allowed once and only after all three fields were requested; it closes b, the
                /// last pending field, and marks the owner so dispose may run.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure((!(this.owner.isDone) ? true : false));
                    schema.runtime.err.SchemaException.ensure(((this.owner.next == 3)));
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
                [global::com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    global::com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                    return base.MemberwiseClone();
                }

                [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
                }
            }
        }
        
        /// <summary>
        /// Traverser for the term.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(32)]
        [global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/accessors/traversers/StructTraverser;")]
        [global::com.ms.vjsharp.cor.InnerAttribute()]
        public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser {
            
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::com.ms.vjsharp.cor.JavaFlags(32770)]
            private RGBColor color;

            public FieldsTraverser(RGBColor color) {
                this.color = color;
            }

            /// <summary>
            /// Indexes 0, 1, 2 map to r, g, b, each wrapped as an int SimpleVal, the same order
            /// FieldsConstr expects; any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(
                    int fieldIndex) {
                switch (fieldIndex) {
                    case 0: {
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(this.color.getR()));
                    }
                    case 1: {
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(this.color.getG()));
                    }
                    case 2: {
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(this.color.getB()));
                    }
                    default: {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            
            /// <summary>
            /// Always false, as no channel has a default value.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }

            [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
            [global::com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                global::com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }

            [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
        }
    }
}

#pragma warning restore 1591
