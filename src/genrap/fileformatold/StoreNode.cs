/*
 * Represents an immutable tree node holding a text string, a clipboard option and a list of child
 * nodes, with value equality, a cached hash and a readable string form. Instances come only from
 * create or the copy-on-write setters, which reject null, so every field is non-null. The nested
 * Constr builds a node step by step. Its FieldConstr hands out sub-constructors for text,
 * clipboardOpt and children in that fixed order, and turns each finished one into a stored value
 * before handing out the next. done must follow all three before dispose calls create.
 * FieldTraverser walks an existing node in the same index order 0, 1, 2.
 */
#pragma warning disable 108

namespace genrap.fileformatold {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class StoreNode : schema.runtime.datatypes.ImmObject {

    public const string TYPE_NAME = "StoreNode";

    /// <summary>
    /// Seed for GetHashCode, and the value stored instead whenever the mixed result comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -599203229;

    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(StoreNode));

    /// <summary>
    /// Non-null, because every path that builds a node runs a null check on it first.
    /// </summary>
    private readonly string text;

    private readonly RSClipboardOption clipboardOpt;

    /// <summary>
    /// Immutable list of child nodes; setChildren replaces the whole list rather than editing it.
    /// </summary>
    private readonly StoreNodes children;

    /// <summary>
    /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Only reached through create and the setters, which null-check their new argument and reuse
    /// the already checked fields of this instance.
    /// </summary>
    private StoreNode(string text, RSClipboardOption clipboardOpt, StoreNodes children) {
        this.hash = 0;
        this.text = text;
        this.clipboardOpt = clipboardOpt;
        this.children = children;
    }

    /// <summary>
    /// @throws SchemaException if one of arguments is null
    /// </summary>
    public static StoreNode create(string text, RSClipboardOption clipboardOpt, StoreNodes children) {
        schema.runtime.err.SchemaException.ensure(text != null);
        schema.runtime.err.SchemaException.ensure(clipboardOpt != null);
        schema.runtime.err.SchemaException.ensure(children != null);
        return new StoreNode(text, clipboardOpt, children);
    }

    public virtual string getText() {
        return text;
    }

    public virtual RSClipboardOption getClipboardOpt() {
        return clipboardOpt;
    }

    public virtual StoreNodes getChildren() {
        return children;
    }

    /// <summary>
    /// @throws SchemaException if one of object arguments is null
    /// </summary>
    public virtual StoreNode setText(string text) {
        schema.runtime.err.SchemaException.ensure(text != null);
        // Returns a new node that shares clipboardOpt and children with this one; this instance is
        // left unchanged, and the new one starts with an uncomputed hash.
        return new StoreNode(text, this.clipboardOpt, this.children);
    }

    /// <summary>
    /// @throws SchemaException if one of object arguments is null
    /// </summary>
    public virtual StoreNode setClipboardOpt(RSClipboardOption clipboardOpt) {
        schema.runtime.err.SchemaException.ensure(clipboardOpt != null);
        return new StoreNode(this.text, clipboardOpt, this.children);
    }

    /// <summary>
    /// @throws SchemaException if one of object arguments is null
    /// </summary>
    public virtual StoreNode setChildren(StoreNodes children) {
        schema.runtime.err.SchemaException.ensure(children != null);
        return new StoreNode(this.text, this.clipboardOpt, children);
    }

    /// <summary>
    /// Structural equality, i.e., the objects are the same type and have the same values.
    /// </summary>
    public override bool Equals(object obj) {
        return obj is StoreNode && this.eq((StoreNode)obj);
    }

    /// <summary>
    /// An equality operation that doesn't require to cast Object to the exact type.
    /// </summary>
    /// <param name="obj"> Another object </param>
    /// <returns> {@code true} iff this objects and the other are equal. </returns>
    public virtual bool eq(StoreNode obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // Compares text first, then the clipboard option, then the child lists via StoreNodes.eq;
        // the && chain stops at the first field that differs.
        return eqText(this, obj) && eqClipboardOpt(this, obj) && eqChildren(this, obj);
    }

    private static bool eqText(StoreNode o1, StoreNode o2) {
        string v1;
        string v2;
        v1 = o1.getText();
        v2 = o2.getText();
        bool result;
        // Null is treated as equal only to null; otherwise ordinary string equality decides.
        if (v1 == null) {
            result = v2 == null;
        } else {
            result = v2 != null && v1.Equals(v2);
        }
        return result;
    }

    private static bool eqClipboardOpt(StoreNode o1, StoreNode o2) {
        RSClipboardOption v1;
        RSClipboardOption v2;
        v1 = o1.getClipboardOpt();
        v2 = o2.getClipboardOpt();
        bool result;
        if (v1 == null) {
            result = v2 == null;
        } else {
            result = v2 != null && v1.eq(v2);
        }
        return result;
    }

    private static bool eqChildren(StoreNode o1, StoreNode o2) {
        StoreNodes v1;
        StoreNodes v2;
        v1 = o1.getChildren();
        v2 = o2.getChildren();
        bool result;
        if (v1 == null) {
            result = v2 == null;
        } else {
            result = v2 != null && v1.eq(v2);
        }
        return result;
    }

    /// <summary>
    /// Produces, for example, {text=root, clipboardOpt=..., children=[...]}, where the option and
    /// the child list supply their own string forms.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer sb;
        sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("text=");
        sb.append(getText());
        sb.append(", ");
        sb.append("clipboardOpt=");
        sb.append((object)getClipboardOpt());
        sb.append(", ");
        sb.append("children=");
        sb.append((object)getChildren());
        sb.append("}");
        return sb.ToString();
    }

    public override int GetHashCode() {
        // Computed on the first call and then reused; all three fields are readonly, so the cached
        // value cannot go out of date.
        if (this.hash == 0) {
            int h;
            h = TYPE_HASH;
            // Each field's hash is offset by its own constant before the XOR, so the same hash in
            // two different fields adds different bits instead of cancelling out.
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.text) + -605642115;
            h ^= this.clipboardOpt.GetHashCode() + -1750698355;
            h ^= this.children.GetHashCode() + 160142159;
            // If the mix is exactly 0, the seed is stored instead, which keeps 0 free as the
            // not-computed marker; otherwise such a node would be rehashed on every call.
            this.hash = (h != 0) ? h : TYPE_HASH;
        }
        return this.hash;
    }

    /// <summary>
    /// The traverser reads fields by index in the order text, clipboardOpt, children, the same
    /// order FieldConstr expects when building.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
        return new schema.runtime.accessors.traversers.SchemaTraverser(new StoreNode.FieldTraverser(this));
    }

    /// <summary>
    /// Gets a constructor object that you can use to create a new immutable value by
    /// assigning field values one by one and then disposing it.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static StoreNode.Constr constructor() {
        return new StoreNode.Constr();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    /// <summary>
    /// Constructor object that you can use to create a new immutable value by
    /// assigning field values one by one and then disposing it.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr {
        /// <summary>
        /// Index of the next field FieldConstr will hand out: 0 text, 1 clipboardOpt, 2 children,
        /// and 3 once all three are started.
        /// </summary>
        private int next;

        private bool isDone;

        /// <summary>
        /// Sub-constructor for the field currently being filled; it is set in nextFieldConstr and
        /// cleared once disposePrevious turns it into a value.
        /// </summary>
        private schema.runtime.accessors.constructors.SimpleConstr textConstrOrNull;

        private RSClipboardOption.Constr clipboardOptConstrOrNull;

        private StoreNodes.Constr childrenConstrOrNull;

        /// <summary>
        /// Finished field values, filled by disposePrevious; a field that was never reached stays
        /// null, and create rejects that in dispose.
        /// </summary>
        private string textVal;

        private RSClipboardOption clipboardOptVal;

        private StoreNodes childrenVal;

        [com.ms.vjsharp.cor.JavaFlags(2)]
        public Constr() {
            this.next = 0;
            this.isDone = false;
            this.textConstrOrNull = null;
            this.clipboardOptConstrOrNull = null;
            this.childrenConstrOrNull = null;
        }

        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(new StoreNode.Constr.FieldConstr(this));
        }

        /// <summary>
        /// @throws SchemaException if the construction is not finished or if there are any unassigned field values
        /// </summary>
        public virtual StoreNode dispose() {
            // Requires done to have run, and done requires all three fields to have been started;
            // create then rejects any value that is still null.
            schema.runtime.err.SchemaException.ensure(this.isDone);
            return StoreNode.create(this.textVal, this.clipboardOptVal, this.childrenVal);
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private StoreNode.Constr owner;
            private void disposePrevious() {
                // next - 1 is the field whose sub-constructor was handed out last. -1 means none
                // yet, and 0 to 2 select text, clipboardOpt or children. Disposing stores the
                // value and clears the reference.
                switch (this.owner.next - 1) {
                    case -1:
                        break;
                    case 0:
                        schema.runtime.err.SchemaException.ensure(this.owner.textConstrOrNull != null);
                        // The text sub-constructor yields an untyped simple value, which is
                        // converted here to a string.
                        this.owner.textVal = this.owner.textConstrOrNull.dispose().asString();
                        this.owner.textConstrOrNull = null;
                        break;
                    case 1:
                        schema.runtime.err.SchemaException.ensure(this.owner.clipboardOptConstrOrNull != null);
                        this.owner.clipboardOptVal = this.owner.clipboardOptConstrOrNull.dispose();
                        this.owner.clipboardOptConstrOrNull = null;
                        break;
                    case 2:
                        schema.runtime.err.SchemaException.ensure(this.owner.childrenConstrOrNull != null);
                        this.owner.childrenVal = this.owner.childrenConstrOrNull.dispose();
                        this.owner.childrenConstrOrNull = null;
                        break;
                    default:
                        // Reached when next is above 3, meaning the counter has moved past the
                        // last field.
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            /// <summary>
            /// Trace: the first call sees next 0, disposes nothing and returns the text
            /// constructor. The second turns text into textVal and returns the clipboardOpt
            /// constructor. The third disposes that and returns the children constructor, leaving
            /// next at 3. A fourth call disposes children, then finds no case for 3 and throws.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                this.disposePrevious();
                {
                    int current;
                    current = this.owner.next;
                    // Advanced before the switch so that the following call's disposePrevious
                    // works on the field returned now.
                    owner.next++;
                    switch (current) {
                        case 0:
                            {
                                this.owner.textConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.textConstrOrNull);
                            }
                        case 1:
                            {
                                this.owner.clipboardOptConstrOrNull = RSClipboardOption.constructor();
                                return this.owner.clipboardOptConstrOrNull.asUntyped();
                            }
                        case 2:
                            {
                                this.owner.childrenConstrOrNull = StoreNodes.constructor();
                                return this.owner.childrenConstrOrNull.asUntyped();
                            }
                    }
                }
                throw schema.runtime.err.SchemaException.err();
            }

            /// <summary>
            /// Every field is required, so skipping always ends in a SchemaException after the
            /// pending field is disposed.
            /// </summary>
            public virtual void skipNextOptField() {
                this.disposePrevious();
                this.owner.next++;
                throw schema.runtime.err.SchemaException.err();
            }

            /// <summary>
            /// No field has a default value, so this always throws; FieldTraverser.isDefault
            /// likewise returns false for every index.
            /// </summary>
            public virtual void skipNextDefField() {
                throw schema.runtime.err.SchemaException.err();
            }

            /// <summary>
            /// Must be called once, after the third nextFieldConstr; it disposes the pending
            /// children constructor, and only then will Constr.dispose succeed.
            /// </summary>
            public virtual void done() {
                schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                schema.runtime.err.SchemaException.ensure(this.owner.next == 3);
                this.disposePrevious();
                this.owner.isDone = true;
            }

            public FieldConstr(StoreNode.Constr a) {
                this.owner = a;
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

    [com.ms.vjsharp.cor.InnerAttribute]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private StoreNode node;
        /// <summary>
        /// Indexes match FieldConstr's order, and any index outside 0 to 2 throws. The text is
        /// wrapped as a simple string value, while the other two fields supply their own
        /// traversers.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
                case 0:
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.node.getText()));
                case 1:
                    return this.node.getClipboardOpt().traverser();
                case 2:
                    return this.node.getChildren().traverser();
            }
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool isDefault(int fieldIndex) {
            return false;
        }

        public FieldTraverser(StoreNode a) {
            this.node = a;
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
