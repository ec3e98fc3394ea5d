/*
 * Holds an immutable area-fill record with three required parts (a chart background, a border line
 * and a shade) and lets schema code build and walk it field by field. Instances come only from
 * create, which checks that each part is non-null; the set methods return a new copy with one part
 * replaced instead of changing this one. Equality compares the three parts through their own eq
 * methods, and the hash is computed once and then cached. Constr is a step-by-step builder:
 * callers open each field in order (background, borderLine, shade) through its FieldConstr, may
 * skip only shade to take the default, then call done and dispose. FieldTraverser gives read
 * access to the same three fields by index 0 to 2.
 */
using genrap.fileformat.types.@base;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System.ComponentModel;
using System;

namespace genrap.fileformat.types.document {
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSAreaFill : schema.runtime.datatypes.ImmObject {

        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSAreaFill));

        public const string TYPE_NAME = "RSAreaFill";

        /// <summary>
        /// Seed for GetHashCode, and also its fallback result when the mixed value comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -231028463;
        /// <summary>
        /// Cached hash; zero means "not yet computed", which is why GetHashCode never stores zero.
        /// </summary>
        private int hash = 0;

        private readonly RSVChartBackground background;

        private readonly genrap.fileformat.types.@base.RSBorderLine borderLine;

        private readonly genrap.fileformat.types.@base.Shade shade;
        /// <summary>
        /// Value used for shade when a builder skips that field, and the value isDefault compares
        /// against; it is shared by every instance that takes the default.
        /// </summary>
        private static readonly genrap.fileformat.types.@base.Shade DEFAULT_SHADE_VALUE = genrap.fileformat.types.@base.Shade.createNone();
        
        /// <summary>
        /// Private so that every instance passes through create or a set method, both of which
        /// enforce the non-null rule before calling here.
        /// </summary>
        private RSAreaFill(RSVChartBackground background, genrap.fileformat.types.@base.RSBorderLine borderLine, genrap.fileformat.types.@base.Shade shade) {
            this.background = background;
            this.borderLine = borderLine;
            this.shade = shade;
        }
        
        /// <summary>
        /// The only public entry point for new instances; each of the three arguments is checked
        /// against null through SchemaException.ensure before the object is built, so the fields of
        /// a finished instance are never null.
        /// </summary>
        public static RSAreaFill create(RSVChartBackground background, genrap.fileformat.types.@base.RSBorderLine borderLine, genrap.fileformat.types.@base.Shade shade) {
            schema.runtime.err.SchemaException.ensure((background != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((borderLine != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((shade != null ? 1 : 0) != 0);
            return new RSAreaFill(background, borderLine, shade);
        }
        
        /// <summary>
        ///Area Background
        ///</summary>
        public virtual RSVChartBackground getBackground() {
            return this.background;
        }
        
        /// <summary>
        ///Area Border line attributes
        ///</summary>
        public virtual genrap.fileformat.types.@base.RSBorderLine getBorderLine() {
            return this.borderLine;
        }
        
        /// <summary>
        ///Area Shade
        ///</summary>
        public virtual genrap.fileformat.types.@base.Shade getShade() {
            return this.shade;
        }
        
        /// <summary>
        ///Area Background
        ///</summary>
        public virtual RSAreaFill setBackground(RSVChartBackground background) {
            // Copy-on-write: the current object is left unchanged and a new one shares the other
            // two parts by reference; the same null check as create applies to the new value.
            schema.runtime.err.SchemaException.ensure((background != null ? 1 : 0) != 0);
            return new RSAreaFill(background, this.borderLine, this.shade);
        }
        
        /// <summary>
        ///Area Border line attributes
        ///</summary>
        public virtual RSAreaFill setBorderLine(genrap.fileformat.types.@base.RSBorderLine borderLine) {
            schema.runtime.err.SchemaException.ensure((borderLine != null ? 1 : 0) != 0);
            return new RSAreaFill(this.background, borderLine, this.shade);
        }
        
        /// <summary>
        ///Area Shade
        ///</summary>
        public virtual RSAreaFill setShade(genrap.fileformat.types.@base.Shade shade) {
            schema.runtime.err.SchemaException.ensure((shade != null ? 1 : 0) != 0);
            return new RSAreaFill(this.background, this.borderLine, shade);
        }
        
        public override bool Equals(object obj) {
            // Accepts any object that is an RSAreaFill, then defers to eq for the field-by-field
            // comparison.
            return (obj is RSAreaFill && this.eq(((RSAreaFill)(obj))));
        }
        
        public virtual bool eq(RSAreaFill obj) {
            // A null argument is never equal, and the same reference is equal without comparing
            // any fields.
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            // All three parts must match; the && chain stops at the first field that differs, so
            // later fields are not compared.
            return ((((eqBackground(this, obj) && eqBorderLine(this, obj)) && eqShade(this, obj)) ? 1 : 0) != 0);
        }
        
        private static bool eqBackground(RSAreaFill o1, RSAreaFill o2) {
            RSVChartBackground f1__ = o1.getBackground();
            RSVChartBackground f2__ = o2.getBackground();
            // Treats two nulls as equal and null against non-null as unequal; otherwise the
            // comparison is delegated to the background's own eq.
            if ((f1__ == null)) {
                return (((f2__ == null) ? 1 : 0) != 0);
            }
            return ((((f2__ != null) && f1__.eq(f2__)) ? 1 : 0) != 0);
        }
        
        private static bool eqBorderLine(RSAreaFill o1, RSAreaFill o2) {
            genrap.fileformat.types.@base.RSBorderLine f1__ = o1.getBorderLine();
            genrap.fileformat.types.@base.RSBorderLine f2__ = o2.getBorderLine();
            if ((f1__ == null)) {
                return (((f2__ == null) ? 1 : 0) != 0);
            }
            return ((((f2__ != null) && f1__.eq(f2__)) ? 1 : 0) != 0);
        }
        
        private static bool eqShade(RSAreaFill o1, RSAreaFill o2) {
            genrap.fileformat.types.@base.Shade f1__ = o1.getShade();
            genrap.fileformat.types.@base.Shade f2__ = o2.getShade();
            if ((f1__ == null)) {
                return (((f2__ == null) ? 1 : 0) != 0);
            }
            return ((((f2__ != null) && f1__.eq(f2__)) ? 1 : 0) != 0);
        }
        
        public override string ToString() {
            // Produces text such as "{background=..., borderLine=..., shade=...}", with each part
            // rendered by its own string form.
            java.lang.StringBuffer sb__ = new java.lang.StringBuffer();
            sb__.append("{");
            sb__.append("background=");
            sb__.append((object)this.getBackground());
            sb__.append(", ");
            sb__.append("borderLine=");
            sb__.append((object)this.getBorderLine());
            sb__.append(", ");
            sb__.append("shade=");
            sb__.append((object)this.getShade());
            sb__.append("}");
            return sb__.ToString();
        }
        
        public override int GetHashCode() {
            // Computed lazily on the first call; since the fields never change after construction,
            // later calls return the same cached value.
            if ((this.hash == 0)) {
                int h__ = TYPE_HASH;
                // Each field hash is shifted by its own constant before the XOR, so that swapping
                // equal hashes between two fields still changes the result.
                h__ = (Int32)(h__ ^ (this.background.GetHashCode() + 868316798));
                h__ = (Int32)(h__ ^ (this.borderLine.GetHashCode() + -269761648));
                h__ = (Int32)(h__ ^ (this.shade.GetHashCode() + -1595893027));
                // A zero result would look like "not computed" and be recalculated on every call,
                // so zero is replaced with the type seed instead.
                this.hash = ((h__ != 0) ? h__ : TYPE_HASH);
            }
            return this.hash;
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            // Wraps this instance in a FieldTraverser so schema code can reach fields by index
            // rather than through the getters.
            return new schema.runtime.accessors.traversers.SchemaTraverser(new RSAreaFill.FieldTraverser(this));
        }
        
        // Constructors ---------------------------------------------

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static RSAreaFill.Constr constructor() {
            return new RSAreaFill.Constr();
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            
            /// <summary>
            /// Index of the next field to open: 0 background, 1 borderLine, 2 shade; it reaches 3
            /// once all fields have been handled.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Set by done; dispose refuses to build until it is true, and done refuses to run a
            /// second time.
            /// </summary>
            private bool isDone;
            
            /// <summary>
            /// Sub-constructor of the field now being filled; it is cleared once its result has
            /// been moved into the matching Val field.
            /// </summary>
            private RSVChartBackground.Constr backgroundConstrOrNull;
            
            private genrap.fileformat.types.@base.RSBorderLine.Constr borderLineConstrOrNull;
            
            private genrap.fileformat.types.@base.Shade.Constr shadeConstrOrNull;
            
            private RSVChartBackground backgroundVal;
            
            private genrap.fileformat.types.@base.RSBorderLine borderLineVal;
            
            private genrap.fileformat.types.@base.Shade shadeVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr(){
                next = 0;
                isDone = false;
                backgroundConstrOrNull = null;
                borderLineConstrOrNull = null;
                shadeConstrOrNull = null;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new RSAreaFill.Constr.FieldConstr(this));
            }
            
            /// <summary>
            /// Needs done to have run first; builds the instance through create, so any field still
            /// null at this point fails the same non-null check.
            /// </summary>
            public virtual RSAreaFill dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return RSAreaFill.create(this.backgroundVal, this.borderLineVal, this.shadeVal);
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {

                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private RSAreaFill.Constr owner;

                private void disposePrevious() {
                    // Works on the field opened just before the cursor moved. Example: after
                    // background and borderLine are opened, next is 2, so case 1 turns the
                    // borderLine sub-constructor into borderLineVal.
                    int c__ = (owner.next - 1);
                    switch (c__) {
                        // The cursor is still at 0, so no field has been opened yet and there is
                        // nothing to finish.
                        case -1:
                        {
                            break;
                        }
                        case 0:
                        {
                            bool b__ = (owner.backgroundConstrOrNull != null);
                            // Background and borderLine cannot be skipped, so a sub-constructor
                            // must exist here.
                            schema.runtime.err.SchemaException.ensure((b__ ? 1 : 0) != 0);
                            owner.backgroundVal = owner.backgroundConstrOrNull.dispose();
                            owner.backgroundConstrOrNull = null;
                            break;
                        }
                        case 1:
                        {
                            bool b__ = (owner.borderLineConstrOrNull != null);
                            schema.runtime.err.SchemaException.ensure((b__ ? 1 : 0) != 0);
                            owner.borderLineVal = owner.borderLineConstrOrNull.dispose();
                            owner.borderLineConstrOrNull = null;
                            break;
                        }
                        case 2:
                        {
                            // Shade may have been skipped by skipNextDefField, which leaves no
                            // sub-constructor but has already stored the default in shadeVal; in
                            // that case the default is kept.
                            if ((owner.shadeConstrOrNull != null)) {
                                owner.shadeVal = owner.shadeConstrOrNull.dispose();
                                owner.shadeConstrOrNull = null;
                            }
                            break;
                        }
                        default:
                        {
                            // Any cursor past 3 means a call came after all fields were used up.
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Finishes the previous field, then opens the field at the cursor and returns its
                /// untyped constructor for the caller to fill. The cursor is advanced before the
                /// switch, so a failing call still moves it forward.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    int c__ = owner.next++;
                    switch (c__) {
                        case 0:
                        {
                            owner.backgroundConstrOrNull = RSVChartBackground.constructor();
                            return owner.backgroundConstrOrNull.asUntyped();
                        }
                        case 1:
                        {
                            owner.borderLineConstrOrNull = genrap.fileformat.types.@base.RSBorderLine.constructor();
                            return owner.borderLineConstrOrNull.asUntyped();
                        }
                        case 2:
                        {
                            owner.shadeConstrOrNull = genrap.fileformat.types.@base.Shade.constructor();
                            return owner.shadeConstrOrNull.asUntyped();
                        }
                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// No field of this type is optional, so every index throws; the cursor has still
                /// been advanced and the previous field finished before the throw.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    int c__ = owner.next++;
                    switch (c__) {
                        case 0:
                        case 1:
                        case 2:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Only shade (index 2) has a default. Example: after borderLine is opened, next is
                /// 2; this call finishes borderLine, moves next to 3 and stores
                /// DEFAULT_SHADE_VALUE, and done then keeps it because no shade sub-constructor
                /// exists.
                /// </summary>
                public virtual void skipNextDefField() {
                    this.disposePrevious();
                    int c__ = owner.next++;
                    switch (c__) {
                        case 2:
                        {
                            owner.shadeVal = RSAreaFill.DEFAULT_SHADE_VALUE;
                            break;
                        }
                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                public virtual void done() {
                    // The order of checks matters: a second call fails on isDone before the cursor
                    // test, and the cursor must be exactly 3 so that all three fields have been
                    // opened or skipped.
                    schema.runtime.err.SchemaException.ensure(!owner.isDone);
                    schema.runtime.err.SchemaException.ensure((owner.next == 3 ? 1 : 0) != 0);
                    // Finishes the last field (shade) so that all three Val fields are set before
                    // dispose can run.
                    this.disposePrevious();
                    owner.isDone = true;
                }
                public FieldConstr(RSAreaFill.Constr owner) {
                    this.owner = owner;
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        
        // Traversers -----------------------------------------------

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private RSAreaFill owner;
            
            /// <summary>
            /// Maps the schema field index to the child traverser, in the same 0 to 2 order the
            /// builder uses; the getters cannot return null for an instance built through create.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                    {
                        return owner.getBackground().traverser();
                    }
                    case 1:
                    {
                        return owner.getBorderLine().traverser();
                    }
                    case 2:
                    {
                        return owner.getShade().traverser();
                    }
                    default:
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            
            /// <summary>
            /// Only shade has a default, so index 2 is compared by value with DEFAULT_SHADE_VALUE;
            /// every other index, including out-of-range ones, reports false instead of throwing.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                switch (fieldIndex) {
                    case 2:
                    {
                        return ((((DEFAULT_SHADE_VALUE != null ? DEFAULT_SHADE_VALUE.eq(owner.getShade()) : (owner.getShade() == null)) ? 1 : 0)) != 0);
                    }
                    default:
                    {
                        return false;
                    }
                }
            }
            public FieldTraverser(RSAreaFill owner) {
                this.owner = owner;
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
