/*
 * Represents an immutable pair of a FunctionRef and a name string, both required to be non-null,
 * with setters that return new instances. Equality compares both fields, and the hash is computed
 * lazily from both and then cached. The nested Constr with its FieldConstr builds a value field by
 * field in a fixed order, FunctionRef first and then the name. FieldTraverser exposes the same two
 * fields for reading by index 0 and 1. Constr.dispose goes through create, so a built value passes
 * the same non-null checks as one created directly.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;

namespace genrap.fileformatold.types.ufn {
    public class UFFunName : ImmObject {
        
        public static readonly Schema SCHEMA = new Schema(typeof(UFFunName));
        
        public const string TYPE_NAME = "UFFunName";
        
        /// <summary>
        /// Seed for GetHashCode, and the fallback stored when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -417768231;
        
        /// <summary>
        /// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        
        private readonly genrap.fileformatold.types.erschema.FunctionRef fn;
        
        private readonly string name;
        
        /// <summary>
        /// Private, so every instance comes through create or a setter, each of which checks its
        /// argument for null.
        /// </summary>
        private UFFunName(genrap.fileformatold.types.erschema.FunctionRef fn, string name) {
            hash = 0;
            this.fn = fn;
            this.name = name;
        }
        
        public static UFFunName create(genrap.fileformatold.types.erschema.FunctionRef fn, 
                string name) {
            SchemaException.ensure((fn != null));
            SchemaException.ensure((name != null));
            return new UFFunName(fn, name);
        }
        
        public virtual genrap.fileformatold.types.erschema.FunctionRef getFn() {
            return fn;
        }
        
        public virtual string getName() {
            return name;
        }
        
        /// <summary>
        /// Returns a new instance with the new FunctionRef and the current name; the receiver is
        /// unchanged.
        /// </summary>
        public virtual UFFunName setFn(genrap.fileformatold.types.erschema.FunctionRef fn) {
            SchemaException.ensure((fn != null));
            return new UFFunName(fn, name);
        }
        
        /// <summary>
        /// Keeps fn and replaces only the name, again as a new instance after the null check.
        /// </summary>
        public virtual UFFunName setName(string name) {
            SchemaException.ensure((name != null));
            return new UFFunName(fn, name);
        }
        
        public override bool Equals(object obj) {
            return ((obj is UFFunName) 
                        && eq(((UFFunName)(obj))));
        }
        
        /// <summary>
        /// Null yields false and the same reference yields true without comparing fields; otherwise
        /// both eqFn and eqName must hold.
        /// </summary>
        public virtual bool eq(UFFunName obj) {
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            return (eqFn(this, obj) 
                        && eqName(this, obj));
        }
        
        /// <summary>
        /// Treats two null fields as equal and a single null as unequal; non-null FunctionRef
        /// values are compared through their own eq.
        /// </summary>
        private static bool eqFn(UFFunName o1, UFFunName o2) {
            genrap.fileformatold.types.erschema.FunctionRef fn1 = o1.getFn();
            genrap.fileformatold.types.erschema.FunctionRef fn2 = o2.getFn();
            return ((fn1 == null) 
                        ? (fn2 == null) 
                        : ((fn2 != null) 
                                && fn1.eq(fn2)));
        }
        
        /// <summary>
        /// Compares names by string content, with the same null rules as eqFn.
        /// </summary>
        private static bool eqName(UFFunName o1, UFFunName o2) {
            string name1 = o1.getName();
            string name2 = o2.getName();
            return ((name1 == null) 
                        ? (name2 == null) 
                        : ((name2 != null) 
                                && name1.Equals(name2)));
        }
        
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("fn=");
            sb.append(getFn());
            sb.append(", ");
            sb.append("name=");
            sb.append(getName());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// XORs the seed with each field's hash plus a fixed offset. If the result happens to be 0,
        /// the seed is stored instead, so the zero test does not treat the value as uncomputed and
        /// recompute it on every call.
        /// </summary>
        public override int GetHashCode() {
            if ((hash == 0)) {
                int tmp_hash = TYPE_HASH;
                tmp_hash = (tmp_hash ^ (fn.GetHashCode() + -1345880552));
                tmp_hash = (tmp_hash ^ (StringImpl.hashCode(name) + -605825061));
                hash = ((tmp_hash != 0) 
                            ? tmp_hash 
                            : TYPE_HASH);
            }
            return hash;
        }
        
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new FieldTraverser(this));
        }
        
        public static Constr constructor() {
            return new Constr();
        }
        
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public class Constr {
            
            /// <summary>
            /// Count of fields started so far: 0 before any, 1 once the FunctionRef field is
            /// started, 2 once the name field is started; done requires 2.
            /// </summary>
            private int next;

            private bool isDone;

            /// <summary>
            /// Constructor for the FunctionRef field while it is in progress; it is cleared once
            /// its value moves into fnVal.
            /// </summary>
            private genrap.fileformatold.types.erschema.FunctionRef.Constr fnConstrOrNull;

            /// <summary>
            /// Constructor for the name field while it is in progress; it is cleared once its
            /// string moves into nameVal.
            /// </summary>
            private SimpleConstr nameConstrOrNull;

            /// <summary>
            /// Finished field values that dispose passes to create.
            /// </summary>
            private genrap.fileformatold.types.erschema.FunctionRef fnVal;

            private string nameVal;

            public Constr() {
                next = 0;
                isDone = false;
                fnConstrOrNull = null;
                nameConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new FieldConstr(this));
            }

            /// <summary>
            /// Needs done to have run; create then checks again that both values are non-null.
            /// </summary>
            public virtual UFFunName dispose() {
                SchemaException.ensure(isDone);
                return UFFunName.create(fnVal, nameVal);
            }
            
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            public class FieldConstr : StructConstr {
                
                [EditorBrowsable(EditorBrowsableState.Never)]
                private UFFunName.Constr owner;

                /// <summary>
                /// Finishes the field started last, chosen by next - 1: -1 means none has started
                /// yet, 0 takes the FunctionRef and 1 takes the name string. Clearing the field
                /// constructor afterwards makes a second dispose of the same field fail its
                /// non-null check.
                /// </summary>
                private void disposePrevious() {
                    switch ((this.owner.next - 1)) {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure((this.owner.fnConstrOrNull != null));
                            this.owner.fnVal = this.owner.fnConstrOrNull.dispose();
                            this.owner.fnConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure((this.owner.nameConstrOrNull != null));
                            this.owner.nameVal = this.owner.nameConstrOrNull.dispose().asString();
                            this.owner.nameConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Completes the previous field, then starts the field numbered by next and
                /// increments it. Example: the first call starts fn and sets next to 1. The second
                /// stores fnVal, starts the name and sets next to 2. A third stores nameVal and
                /// then throws, with next already at 3.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0:
                            this.owner.fnConstrOrNull = genrap.fileformatold.types.erschema.FunctionRef.constructor();
                            return this.owner.fnConstrOrNull.asUntyped();
                        case 1:
                            this.owner.nameConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.nameConstrOrNull);
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Both fields are required, so skipping one always ends in SchemaException.err,
                /// after the previous field is finished and next is advanced.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    this.owner.next++;
                    throw SchemaException.err();
                }

                /// <summary>
                /// No field has a default value, so this always throws.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Requires exactly two fields started and no earlier done; finishing the name
                /// field here is what fills nameVal.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure((this.owner.next == 2));
                    this.disposePrevious();
                    owner.isDone = true;
                }
                public FieldConstr(UFFunName.Constr owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        ObjectImpl.getClass(owner);
                    }
                }
                
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        public class FieldTraverser : StructTraverser {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private UFFunName owner;

            /// <summary>
            /// Index order matches FieldConstr: 0 is the FunctionRef, read through its own
            /// traverser, and 1 is the name wrapped as a string SimpleVal; any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return owner.getFn().traverser();
                    case 1:
                        return new SchemaTraverser(SimpleVal.createString(owner.getName()));
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Always false, which matches that neither field has a default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            public FieldTraverser(UFFunName owner) {
                this.owner = owner;
                if ((owner == null)) {
                    ObjectImpl.getClass(owner);
                }
            }
            
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
