/*
 * Defines LocalEnvRef, an immutable value that holds two integers, stackIx and itemIx, with value
 * equality, a cached hash code and setters that return new instances. The nested Constr builds an
 * instance one field at a time. Its StructConstrImpl hands out one SimpleConstr per field, stackIx
 * first and then itemIx, and stores each value when the next field is requested or when done is
 * called; Constr.dispose then creates the instance. StructTraverserImpl reads the same two fields
 * back as indices 0 and 1, so the builder and the traverser share one field order.
 */
#pragma warning disable 109 //disable 'new' hides warning.
#pragma warning disable 69 //disable 'event is never used' warning
#pragma warning disable 108 //disable hides warning
#pragma warning disable 162 //disable 'Unreachable code'
#pragma warning disable 429 //disable 'Unreachable code'
using com.ms.vjsharp.lang;
namespace genrap.fileformat.types.expr {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class LocalEnvRef : global::schema.runtime.datatypes.ImmObject {
        public static readonly global::schema.runtime.types.Schema SCHEMA; 
        /// <summary>
        /// TYPE_HASH seeds GetHashCode and also replaces a computed hash of zero.
        /// </summary>
        public const string TYPE_NAME = "LocalEnvRef"; private const int TYPE_HASH = -1616221295; 
        /// <summary>
        /// Cached hash code, where 0 means not yet computed. It is the only field that changes
        /// after construction.
        /// </summary>
        private int hash; 
        private readonly int stackIx; 
        private readonly int itemIx;
        private LocalEnvRef(int stackIx, int itemIx) {
            hash = 0;
            this.stackIx = stackIx; 
            this.itemIx = itemIx; 
        }
        /// <summary>
        /// The constructor is private, so new instances come only from here, the setters and
        /// Constr.dispose.
        /// </summary>
        public static global::genrap.fileformat.types.expr.LocalEnvRef create(int stackIx, int itemIx) {
            global::schema.runtime.err.SchemaException.ensure(true);
            global::schema.runtime.err.SchemaException.ensure(true);
            return new global::genrap.fileformat.types.expr.LocalEnvRef(stackIx, itemIx);
        }
        public virtual int getStackIx() { 
            return stackIx; 
        }
        public virtual int getItemIx() { 
            return itemIx; 
        }
        /// <summary>
        /// Builds a new instance from the given stackIx and this itemIx; this object is left as it
        /// was, and setItemIx works the same way.
        /// </summary>
        public virtual global::genrap.fileformat.types.expr.LocalEnvRef setStackIx(int stackIx) { 
            global::schema.runtime.err.SchemaException.ensure(true); 
            return new global::genrap.fileformat.types.expr.LocalEnvRef(stackIx, itemIx);
        }
        public virtual global::genrap.fileformat.types.expr.LocalEnvRef setItemIx(int itemIx) { 
            global::schema.runtime.err.SchemaException.ensure(true); 
            return new global::genrap.fileformat.types.expr.LocalEnvRef(stackIx, itemIx);
        }
        /// <summary>
        /// True only for another LocalEnvRef with the same two fields; null or any other type gives
        /// false.
        /// </summary>
        public override bool Equals(object/*!*/ obj) {
            return (((obj is genrap.fileformat.types.expr.LocalEnvRef) && this.eq((genrap.fileformat.types.expr.LocalEnvRef) obj))?1:0)!=0;
        }
        /// <summary>
        /// Null gives false and the same reference gives true at once; otherwise both stackIx and
        /// itemIx must match, and the helpers below compare them through the getters.
        /// </summary>
        public virtual bool eq(genrap.fileformat.types.expr.LocalEnvRef/*!*/ obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            return (((LocalEnvRef.eqStackIx(this, obj) && LocalEnvRef.eqItemIx(this, obj))?1:0)!=0);
        }

        private static bool eqStackIx(genrap.fileformat.types.expr.LocalEnvRef/*!*/ o1, genrap.fileformat.types.expr.LocalEnvRef/*!*/ o2) {
            int left = o1.getStackIx();
            int right = o2.getStackIx();
            return (((left == right)?1:0)!=0);
        }
        private static bool eqItemIx(genrap.fileformat.types.expr.LocalEnvRef/*!*/ o1, genrap.fileformat.types.expr.LocalEnvRef/*!*/ o2) {
            int left = o1.getItemIx();
            int right = o2.getItemIx();
            return (((left == right)?1:0)!=0);
        }

        /// <summary>
        /// For stackIx 3 and itemIx 1 this yields {stackIx=3, itemIx=1}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer/*!*/ buffer = new java.lang.StringBuffer();
            buffer.append("{");
                buffer.append("stackIx="); buffer.append(this.getStackIx());
                buffer.append(", "); 
                buffer.append("itemIx="); buffer.append(this.getItemIx());
            buffer.append("}");
            return buffer.ToString();
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // This local hash shadows the field, which is written only once the XOR of the
                // type seed and both offset indices is complete. A result of 0 is stored as
                // TYPE_HASH, because 0 in the field would make every later call compute it again.
                // The value depends only on the two fields that eq compares, so equal objects get
                // equal hashes.
                int hash = TYPE_HASH;
                hash ^= stackIx + (-6346105);
                hash ^= itemIx + 1791841522;
                this.hash = (((hash != 0)) ? hash : TYPE_HASH);
            }
            return hash;
        }
        /// <summary>
        /// Wraps this instance in a StructTraverserImpl so generic schema code can read its fields
        /// by index.
        /// </summary>
        public virtual global::schema.runtime.accessors.traversers.SchemaTraverser/*!*/ traverser() {
            return new global::schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.expr.LocalEnvRef.StructTraverserImpl(this));
        }
        /// <summary>
        /// Returns a fresh builder; Constr describes the call order it needs.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)] 
        public static genrap.fileformat.types.expr.LocalEnvRef.Constr/*!*/ constructor() {
            return new LocalEnvRef.Constr();
        }
        /// <summary>
        /// Hides object.MemberwiseClone: it calls ObjectImpl.clone first and then returns a
        /// member-wise copy.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)] 
        public virtual  object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Mutable builder. next counts the field constructors handed out, from 0 to 2. The OrNull
        /// fields hold the constructor of the field being filled, the Val fields receive each
        /// integer once that constructor is disposed, and isDone is set by StructConstrImpl.done.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)] 
        public class Constr {
            private int next; 
            private bool isDone; 
            private global::schema.runtime.accessors.constructors.SimpleConstr stackIxConstrOrNull; 
            private global::schema.runtime.accessors.constructors.SimpleConstr itemIxConstrOrNull; 
            private int stackIxVal; 
            private int itemIxVal;
            [com.ms.vjsharp.cor.JavaFlags(2)] 
            public Constr() {
                next = 0;
                isDone = false;
                stackIxConstrOrNull = null;
                itemIxConstrOrNull = null;
            }
            /// <summary>
            /// Every call wraps this same builder, so all the views it returns share next and the
            /// field state.
            /// </summary>
            public virtual global::schema.runtime.accessors.constructors.UntypedConstr/*!*/ asUntyped() {
                return new global::schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.expr.LocalEnvRef.Constr.StructConstrImpl(this));
            }
            /// <summary>
            /// done must run first, or the isDone check fails. This may be called again, and each
            /// call creates a new LocalEnvRef from the stored values.
            /// </summary>
            public virtual global::genrap.fileformat.types.expr.LocalEnvRef/*!*/ dispose() {
            
        

                global::schema.runtime.err.SchemaException.ensure(isDone);
                return LocalEnvRef.create(stackIxVal, itemIxVal);
            } 
			[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] 
		public virtual  object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
			[com.ms.vjsharp.cor.JavaFlags(4227073)] 
		public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
            [com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.InnerAttribute] 
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")] 
            public class StructConstrImpl : global::schema.runtime.accessors.constructors.StructConstr {
            [com.ms.vjsharp.cor.JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] 
            private genrap.fileformat.types.expr.LocalEnvRef.Constr owner;
                /// <summary>
                /// Finishes the field handed out by the last nextFieldConstr call, chosen by next -
                /// 1. The value -1 means no field has been handed out yet, 0 stores stackIx and 1
                /// stores itemIx. The field constructor is then cleared so it is disposed only
                /// once, and any other value throws.
                /// </summary>
                private void disposePrevious() {
                    switch (owner.next - 1) {
                    case -1:
                        return;
                    case 0:
                        global::schema.runtime.err.SchemaException.ensure(owner.stackIxConstrOrNull != null);
                        owner.stackIxVal = owner.stackIxConstrOrNull.dispose().asInt();
                        owner.stackIxConstrOrNull = null; return;
                    case 1:
                        global::schema.runtime.err.SchemaException.ensure(owner.itemIxConstrOrNull != null);
                        owner.itemIxVal = owner.itemIxConstrOrNull.dispose().asInt();
                        owner.itemIxConstrOrNull = null; return;
                    default:
                        throw global::schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// The first call finds next at 0, disposes nothing, returns a constructor for
                /// stackIx and leaves next at 1. The second stores stackIx, returns one for itemIx
                /// and leaves next at 2. A third stores itemIx and then throws.
                /// </summary>
                public virtual global::schema.runtime.accessors.constructors.UntypedConstr/*!*/ nextFieldConstr() {
                    ; disposePrevious(); 
                    switch (owner.next++) {
                    case 0:
                        return new global::schema.runtime.accessors.constructors.UntypedConstr(owner.stackIxConstrOrNull = global::schema.runtime.accessors.constructors.SimpleConstr.create());
                    case 1:
                        return new global::schema.runtime.accessors.constructors.UntypedConstr(owner.itemIxConstrOrNull = global::schema.runtime.accessors.constructors.SimpleConstr.create());
                    default:
                        throw global::schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// No field here is optional, so after closing the previous field this always
                /// throws, though next is still incremented.
                /// </summary>
                public virtual void skipNextOptField() {
                    ; disposePrevious(); 
                    switch (owner.next++) {
                    
                    default:
                        throw global::schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// No field has a default, so this always throws.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw global::schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Must run once, after both fields were requested (next equals 2). It stores the
                /// pending itemIx value and marks the builder done so that dispose can proceed; a
                /// second call fails on the isDone check.
                /// </summary>
                public virtual void done() {
                    global::schema.runtime.err.SchemaException.ensure(!(owner.isDone));
                    global::schema.runtime.err.SchemaException.ensure(owner.next == 2);
                    this.disposePrevious();
                    owner.isDone = true;
                        }
                public StructConstrImpl(LocalEnvRef.Constr owner) {
                    this.owner=owner;
                    if (owner == null) com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
                [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] 
                public virtual  object MemberwiseClone() {
                            com.ms.vjsharp.lang.ObjectImpl.clone(this);
                            return base.MemberwiseClone();
                        }
                [com.ms.vjsharp.cor.JavaFlags(4227073)] 
                public override string ToString() {
                            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                        }
            }
        }
        [com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.InnerAttribute] 
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")] 
        public class StructTraverserImpl : global::schema.runtime.accessors.traversers.StructTraverser {
            [com.ms.vjsharp.cor.JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] 
            private genrap.fileformat.types.expr.LocalEnvRef owner;
            /// <summary>
            /// Indices follow the order used by Constr: 0 gives stackIx and 1 gives itemIx, each as
            /// an int value, and any other index throws.
            /// </summary>
            public virtual global::schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                case 0:
                    return new global::schema.runtime.accessors.traversers.SchemaTraverser(global::schema.runtime.accessors.types.SimpleVal.createInt(owner.getStackIx()));
                case 1:
                    return new global::schema.runtime.accessors.traversers.SchemaTraverser(global::schema.runtime.accessors.types.SimpleVal.createInt(owner.getItemIx()));
                default:
                    throw global::schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// Neither field has a default value, so this is false for every index.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
                public StructTraverserImpl(LocalEnvRef owner) {
                    this.owner=owner;
                    if (owner == null) com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)] 
                public virtual  object MemberwiseClone() {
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
