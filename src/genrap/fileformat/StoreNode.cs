/*
 * Holds an immutable tree node made of a text string, an RSClipboardOption and a StoreNodes
 * collection of children, and create requires all three to be non-null. The setters return new
 * nodes instead of changing the current one, and equality and hashing combine all three fields.
 * Constr rebuilds a node field by field in the fixed order text, clipboardOpt, children. Each
 * nextFieldConstr call finishes the previous field's builder and opens the next one, done finishes
 * the last, and dispose then assembles the node. StructTraverserImpl exposes the same three fields
 * under the same indexes 0, 1 and 2 for walking.
 */
namespace genrap.fileformat {
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    
    
    public class StoreNode : ImmObject {
        
        public const string TYPE_NAME = "StoreNode";
        
        /// <summary>
        /// Starting value of the hash, and the replacement when the computed hash is zero.
        /// </summary>
        private const int TYPE_HASH = -599203229;

        public static readonly Schema SCHEMA = new Schema(typeof(StoreNode));
        /// <summary>
        /// Builder for a node. Each field constructor is kept only while its field is in progress
        /// and is cleared once its value has been taken.
        /// </summary>
        public class Constr {
            
            private schema.runtime.accessors.constructors.SimpleConstr textConstrOrNull;
            
            private RSClipboardOption.Constr clipboardOptConstrOrNull;
            
            private StoreNodes.Constr childrenConstrOrNull;
            
            /// <summary>
            /// Values taken from the field builders; each stays null until disposePrevious reaches
            /// its index.
            /// </summary>
            private string textVal;
            
            private RSClipboardOption clipboardOptVal;
            
            private StoreNodes childrenVal;
            
            /// <summary>
            /// Index of the next field to open. Once all three fields are opened it is 3, which
            /// done requires.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Set by done; dispose throws until then.
            /// </summary>
            private bool isDone;
            
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.textConstrOrNull = null;
                this.clipboardOptConstrOrNull = null;
                this.childrenConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new StructConstrImpl(this));
            }
            
            /// <summary>
            /// Passes the collected values to create, so a field that was never filled still throws
            /// there.
            /// </summary>
            public virtual StoreNode dispose() {
                SchemaException.ensure(this.isDone);
                return StoreNode.create(this.textVal, this.clipboardOptVal, this.childrenVal);
            }
            
            #region StructConstrImpl
            public class StructConstrImpl : StructConstr {
                
                public StructConstrImpl(Constr owner) {
                    this.owner = owner;
                }
                
                private Constr owner;
                
                /// <summary>
                /// Finishes the builder for field next-1 and stores its value. With next 0 nothing
                /// has been opened yet, so case -1 does nothing, and with next 3 it finishes
                /// children. Any higher index throws.
                /// </summary>
                private void disposePrevious() {
                    switch (this.owner.next - 1) {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(this.owner.textConstrOrNull != null);
                            // The text field is built with a SimpleConstr and read back as a
                            // string.
                            this.owner.textVal = this.owner.textConstrOrNull.dispose().asString();
                            this.owner.textConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(this.owner.clipboardOptConstrOrNull != null);
                            this.owner.clipboardOptVal = this.owner.clipboardOptConstrOrNull.dispose();
                            this.owner.clipboardOptConstrOrNull = null;
                            break;
                        case 2:
                            SchemaException.ensure(this.owner.childrenConstrOrNull != null);
                            this.owner.childrenVal = this.owner.childrenConstrOrNull.dispose();
                            this.owner.childrenConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Example: the first call sees next 0, disposes nothing, opens the text builder
                /// and leaves next at 1. The third call finishes clipboardOpt, opens children and
                /// leaves next at 3. A fourth call finishes children and then throws in the default
                /// case.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0:
                            this.owner.textConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.textConstrOrNull);
                        case 1:
                            this.owner.clipboardOptConstrOrNull = RSClipboardOption.constructor();
                            return this.owner.clipboardOptConstrOrNull.asUntyped();
                        case 2:
                            this.owner.childrenConstrOrNull = StoreNodes.constructor();
                            return this.owner.childrenConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// None of the three fields is optional, so this always throws after finishing the
                /// previous field.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// No field has a default value, which matches isDefault always returning false.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Requires that all three fields have been opened and that done has not run yet.
                /// The final disposePrevious call finishes the children builder, because no later
                /// nextFieldConstr call would do it.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 3);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
            }
            #endregion
        }
        
        private readonly string text;
        
        private readonly RSClipboardOption clipboardOpt;
        
        private readonly StoreNodes children;
        
        private int hash;
        
        /// <summary>
        /// Performs no null checks; create and the setters check their arguments before calling it.
        /// </summary>
        private StoreNode(string text, RSClipboardOption clipboardOpt, StoreNodes children) {
            this.hash = 0;
            this.text = text;
            this.clipboardOpt = clipboardOpt;
            this.children = children;
        }
        
        /// <summary>
        /// Builds a node directly, raising a SchemaException if any argument is null.
        /// </summary>
        public static StoreNode create(string text, RSClipboardOption clipboardOpt, StoreNodes children) {
            SchemaException.ensure(text != null);
            SchemaException.ensure(clipboardOpt != null);
            SchemaException.ensure(children != null);
            return new StoreNode(text, clipboardOpt, children);
        }
        
        public virtual string getText() {
            return this.text;
        }
        
        public virtual RSClipboardOption getClipboardOpt() {
            return this.clipboardOpt;
        }
        
        public virtual StoreNodes getChildren() {
            return this.children;
        }
        
        /// <summary>
        /// Returns a copy with the text replaced, and the copy starts with an uncomputed hash. The
        /// original node is unchanged.
        /// </summary>
        public virtual StoreNode setText(string text) {
            SchemaException.ensure(text != null);
            return new StoreNode(text, this.clipboardOpt, this.children);
        }
        
        public virtual StoreNode setClipboardOpt(RSClipboardOption clipboardOpt) {
            SchemaException.ensure(clipboardOpt != null);
            return new StoreNode(this.text, clipboardOpt, this.children);
        }
        
        public virtual StoreNode setChildren(StoreNodes children) {
            SchemaException.ensure(children != null);
            return new StoreNode(this.text, this.clipboardOpt, children);
        }
        
        public override bool Equals(object obj) {
            if (((obj is StoreNode) 
                        && this.eq(((StoreNode)(obj))))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Compares text, then clipboardOpt, then children, and stops at the first mismatch.
        /// Children are compared with StoreNodes.eq.
        /// </summary>
        public virtual bool eq(StoreNode obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if ((StoreNode.eqText(this, obj) 
                        && (StoreNode.eqClipboardOpt(this, obj) 
                        && StoreNode.eqChildren(this, obj)))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Treats two null texts as equal, although create and setText never let a null text in.
        /// </summary>
        private static bool eqText(StoreNode o1, StoreNode o2) {
            string v1 = o1.getText();
            string v2 = o2.getText();
            if ((((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && v1.Equals(v2)))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Uses RSClipboardOption.eq, which compares both the variant and the payload.
        /// </summary>
        private static bool eqClipboardOpt(StoreNode o1, StoreNode o2) {
            RSClipboardOption v1 = o1.getClipboardOpt();
            RSClipboardOption v2 = o2.getClipboardOpt();
            if ((((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && v1.eq(v2)))) {
                return true;
            }
            return false;
        }
        
        private static bool eqChildren(StoreNode o1, StoreNode o2) {
            StoreNodes v1 = o1.getChildren();
            StoreNodes v2 = o2.getChildren();
            if ((((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && v1.eq(v2)))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Produces {text=..., clipboardOpt=..., children=...}, with each nested value rendered by
        /// its own ToString.
        /// </summary>
        public override string ToString() {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("text");
            sb.Append("=");
            sb.Append(this.getText());
            sb.Append(", ");
            sb.Append("clipboardOpt");
            sb.Append("=");
            sb.Append(this.getClipboardOpt());
            sb.Append(", ");
            sb.Append("children");
            sb.Append("=");
            sb.Append(this.getChildren());
            sb.Append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// XORs TYPE_HASH with each field's hash plus a fixed offset for that field, then caches
        /// the result. Since 0 marks the cache as empty, a zero result is stored as TYPE_HASH
        /// instead. The text is hashed with StringImpl.hashCode, and children contributes its own
        /// GetHashCode. No field is checked for null here, so this depends on the checks in create
        /// and the setters.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int localHash = StoreNode.TYPE_HASH;
                localHash ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.text) + -605642115);
                localHash ^= (this.clipboardOpt.GetHashCode() + -1750698355);
                localHash ^= (this.children.GetHashCode() + 160142159);
                this.hash = ((localHash != 0) ? localHash : StoreNode.TYPE_HASH);
            }
            return this.hash;
        }
        
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new StructTraverserImpl(this));
        }
        
        #region StructTraverserImpl
        public class StructTraverserImpl : StructTraverser {
            
            public StructTraverserImpl(StoreNode node) {
                this.node = node;
            }
            
            private StoreNode node;
            
            /// <summary>
            /// The indexes follow the constructor order: 0 is text as a string SimpleVal, 1 is
            /// clipboardOpt and 2 is children. Any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createString(this.node.getText()));
                    case 1:
                        return this.node.getClipboardOpt().traverser();
                    case 2:
                        return this.node.getChildren().traverser();
                    default:
                        throw SchemaException.err();
                }
            }

            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
        }
        #endregion
        
        /// <summary>
        /// Each call returns a fresh builder that starts with next at 0.
        /// </summary>
        public static Constr constructor() {
            return new Constr();
        }
    }
}
