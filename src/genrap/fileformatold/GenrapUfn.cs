/*
 * Wraps one UFSchemaCompact value in an immutable schema object with value equality, a cached hash
 * and a string form. Instances come from create, from setUfn, or from the nested Constr builder,
 * which a schema-driven reader fills one field at a time through StructConstrImpl and then
 * finishes with done and dispose. StructTraverserImpl goes the other way and exposes the single
 * field by index, so a writer can descend into the wrapped value. All build progress lives in the
 * fields of Constr, and StructConstrImpl reads and updates them.
 */
namespace genrap.fileformatold {
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GenrapUfn : schema.runtime.datatypes.ImmObject {
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(GenrapUfn));
        
        public const string TYPE_NAME = "GenrapUfn";
        
        /// <summary>
        /// Starting value for GetHashCode, and the value stored instead when the computed code is
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -1647147188;
        
        /// <summary>
        /// Lazily computed hash code, where zero means not yet computed, so GetHashCode never
        /// stores zero here.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Readonly, so an instance never changes after construction and the cached hash stays
        /// valid.
        /// </summary>
        private readonly genrap.fileformatold.types.ufn.UFSchemaCompact ufn;

        private GenrapUfn(genrap.fileformatold.types.ufn.UFSchemaCompact ufn) {
            this.hash = 0;
            this.ufn = ufn;
        }
        
        /// <summary>
        /// Rejects a null ufn through SchemaException.ensure before building the instance.
        /// </summary>
        public static GenrapUfn create(genrap.fileformatold.types.ufn.UFSchemaCompact ufn) {
            schema.runtime.err.SchemaException.ensure(ufn != null);
            return new GenrapUfn(ufn);
        }

        public virtual genrap.fileformatold.types.ufn.UFSchemaCompact getUfn() {
            return this.ufn;
        }

        /// <summary>
        /// Builds a new instance with the replaced field instead of changing this one, so the
        /// receiver keeps its old value.
        /// </summary>
        public virtual GenrapUfn setUfn(genrap.fileformatold.types.ufn.UFSchemaCompact ufn) {
            schema.runtime.err.SchemaException.ensure(ufn != null);
            return new GenrapUfn(ufn);
        }
        
        public override bool Equals(object obj) {
            return (obj is GenrapUfn) && this.eq(((GenrapUfn)(obj)));
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true without comparing fields; otherwise
        /// the wrapped UFSchemaCompact values decide, through eqUfn.
        /// </summary>
        public virtual bool eq(GenrapUfn obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return GenrapUfn.eqUfn(this, obj);
        }
        
        /// <summary>
        /// Compares the wrapped values with UFSchemaCompact.eq, treating two nulls as equal and a
        /// null against a non-null as unequal.
        /// </summary>
        private static bool eqUfn(GenrapUfn o1, GenrapUfn o2) {
            genrap.fileformatold.types.ufn.UFSchemaCompact thisObj = o1.getUfn();
            genrap.fileformatold.types.ufn.UFSchemaCompact otherObj = o2.getUfn();
            if ((thisObj == null)) {
                return otherObj == null;
            }
            else {
                return ((otherObj != null) 
                            && thisObj.eq(otherObj));
            }
        }
        
        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Produces text of the form {ufn=...}, with the wrapped value's own string form in the
            // middle.
            sb.Append("{");
            sb.Append("ufn=");
            sb.Append(this.getUfn());
            sb.Append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            // The seed is XORed with the ufn hash plus a constant. If that gives 0, TYPE_HASH is
            // stored instead, because a stored 0 would look uncomputed and force a recompute on
            // every call.
            if ((this.hash == 0)) {
                int code = GenrapUfn.TYPE_HASH;
                code = (code ^ (this.ufn.GetHashCode() + 1227390125));
                this.hash = ((code != 0) ? code : GenrapUfn.TYPE_HASH);
            }
            return this.hash;
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
        }
        
        [JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builder for a schema-driven reader. Required order: nextFieldConstr once to get the ufn
        /// field's nested constructor, fill that nested constructor, call done, then call dispose.
        /// next counts started fields, and isDone keeps dispose from running on an unfinished
        /// build.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            
            /// <summary>
            /// Index of the next field to start: 0 before any field, and 1 once the ufn field has
            /// been started.
            /// </summary>
            private int next;
            
            private bool isDone;
            
            /// <summary>
            /// Nested builder for the ufn field while it is being filled; set back to null once its
            /// result moves into ufnVal.
            /// </summary>
            private genrap.fileformatold.types.ufn.UFSchemaCompact.Constr ufnConstrOrNull;
            
            private genrap.fileformatold.types.ufn.UFSchemaCompact ufnVal;
            
            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.ufnConstrOrNull = null;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
            }
            
            /// <summary>
            /// Fails unless done has run, then builds through create, which also rejects a null
            /// ufnVal.
            /// </summary>
            public virtual GenrapUfn dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return GenrapUfn.create(this.ufnVal);
            }
            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Drives the enclosing Constr through the generic struct constructor interface. It
            /// keeps no state of its own, so every adapter made by asUntyped shares one build.
            /// </summary>
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [InnerAttribute()]
            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr {
                
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr outer;
                
                /// <summary>
                /// Finishes the field started by the previous step. With next at 0 nothing has been
                /// started and nothing happens. With next at 1 the ufn builder is disposed into
                /// ufnVal and cleared. Any later index has no field and raises an error.
                /// </summary>
                private void disposePrevious() {
                    int previous = (this.outer.next - 1);
                    if ((previous == -1)) {
                    }
                    else {
                        if ((previous == 0)) {
                            schema.runtime.err.SchemaException.ensure((this.outer.ufnConstrOrNull != null));
                            this.outer.ufnVal = this.outer.ufnConstrOrNull.dispose();
                            this.outer.ufnConstrOrNull = null;
                        }
                        else {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Finishes the previous field, advances next, and returns a constructor for the
                /// field at the old index. Only index 0 exists: the first call returns the ufn
                /// builder, and a second call disposes that builder and then fails at index 1.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    int current;
                    // Stores the incremented index before the switch, so next has already moved
                    // forward even when the switch throws.
                    this.outer.next = ((current = this.outer.next) + 1);
                    switch (current) {
                    case 0:
                        this.outer.ufnConstrOrNull = genrap.fileformatold.types.ufn.UFSchemaCompact.constructor();
                        return this.outer.ufnConstrOrNull.asUntyped();
                    default:
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// No field is optional, so this raises an error after finishing any previous
                /// field.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    int current;
                    this.outer.next = ((current = this.outer.next) + 1);
                    switch (current) {
                    default:
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Runs once, and only after exactly one field was started; it finishes the ufn
                /// builder so dispose can read ufnVal. Example: nextFieldConstr followed by done
                /// leaves next at 1 and isDone true.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure((true ^ this.outer.isDone));
                    schema.runtime.err.SchemaException.ensure((this.outer.next == 1));
                    this.disposePrevious();
                    this.outer.isDone = true;
                }
                
                public StructConstrImpl(Constr arg) {
                    this.outer = arg;
                    if ((arg == null)) {
                        ObjectImpl.getClass(arg);
                    }
                }
                
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [InnerAttribute()]
        public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private GenrapUfn outer;
            
            /// <summary>
            /// Index 0 gives a traverser over the wrapped UFSchemaCompact, and any other index is
            /// an error.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                int index = fieldIndex;
                switch (index) {
                case 0:
                    return this.outer.getUfn().traverser();
                default:
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            
            public StructTraverserImpl(GenrapUfn arg) {
                this.outer = arg;
                if ((arg == null)) {
                    ObjectImpl.getClass(arg);
                }
            }
            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
