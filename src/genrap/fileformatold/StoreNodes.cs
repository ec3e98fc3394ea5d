/*
 * Implements an immutable list of StoreNode values on top of an ObjectArray. Every editing method
 * returns a new list and leaves the receiver untouched, and the shared EMPTY instance is where
 * builders start. Elements passed to add, put or insert are checked for null first. Constr builds
 * a list from a series of element constructors. ElemConstr keeps at most one StoreNode.Constr
 * pending and appends its result when the next element is requested or done is called.
 * ElemTraverser walks the elements in index order and yields each node's own traverser.
 */
#pragma warning disable 108

namespace genrap.fileformatold {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class StoreNodes : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list; it can be shared because no method changes a list in place.
    /// </summary>
    public static readonly StoreNodes EMPTY = new StoreNodes();

    public const string TYPE_NAME = "StoreNodes";

    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(StoreNodes));

    /// <summary>
    /// Readonly; each change wraps the array returned by an ObjectArray operation in a new
    /// StoreNodes instead of reassigning this field.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private StoreNodes(schema.runtime.@internal.datatypes.ObjectArray arr) {
        this.arr = arr;
    }

    public StoreNodes() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Checks that all their components are equal.
    /// </summary>
    public virtual bool eq(StoreNodes obj) {
        // Delegates to the backing array, as GetHashCode does, so both equality and hashing are
        // decided by ObjectArray.
        return this.arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
        return obj is StoreNodes && this.eq((StoreNodes)obj);
    }

    public virtual int size() {
        return this.arr.size();
    }

    /// <summary>
    /// @throws SchemaException if elem is null
    /// </summary>
    public virtual StoreNodes @add(StoreNode elem) {
        // Rejecting null here keeps null elements out of the list, since ElemTraverser calls
        // traverser() on every element.
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new StoreNodes(this.arr.@add(elem));
    }

    /// <summary>
    /// @throws SchemaException if elem is null
    /// </summary>
    public virtual StoreNodes put(int i, StoreNode elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new StoreNodes(this.arr.put(i, elem));
    }

    /// <summary>
    /// @throws SchemaException if elem is null
    /// </summary>
    public virtual StoreNodes insert(int pos, StoreNode elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new StoreNodes(this.arr.insert(pos, elem));
    }

    public virtual StoreNodes @remove(int index) {
        return new StoreNodes(this.arr.@remove(index));
    }

    public virtual StoreNodes move(int oldpos, int newpos) {
        return new StoreNodes(this.arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends the elements of obj one at a time through add, so each one is null-checked again.
    /// For example, [a, b].concat([c]) yields [a, b, c]; concatenating an empty list returns this
    /// instance itself.
    /// </summary>
    public virtual StoreNodes concat(StoreNodes obj) {
        StoreNodes r;
        r = this;
        for (int i = 0; i < obj.size(); ++i) {
            r = r.@add(obj.@get(i));
        }
        return r;
    }

    public virtual StoreNode @get(int ix) {
        StoreNode result;
        // Cast back from the untyped array; this class only ever puts StoreNode values into it.
        result = (StoreNode)this.arr.@get(ix);
        return result;
    }

    public virtual int find(StoreNode elem) {
        return this.arr.find(elem);
    }

    public override string ToString() {
        java.lang.StringBuffer sb;
        sb = new java.lang.StringBuffer();
        sb.append("[");
        // Renders as [x, y, z]: the separator follows every element except the last, so an empty
        // list gives [].
        for (int i = 0; i < this.size(); ++i) {
            sb.append((object)this.@get(i));
            if (i < this.size() - 1) {
                sb.append(", ");
            }
        }
        sb.append("]");
        return sb.ToString();
    }

    public override int GetHashCode() {
        return this.arr.GetHashCode();
    }

    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
        return new schema.runtime.accessors.traversers.SchemaTraverser(new StoreNodes.ElemTraverser(this));
    }

    /// <summary>
    /// Gets a constructor object that you can use to create a new immutable value by
    /// assigning field values one by one and then disposing it.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static StoreNodes.Constr constructor() {
        return new StoreNodes.Constr();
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
        /// Accumulated result; starts as EMPTY and grows by one element each time ElemConstr
        /// disposes its pending constructor.
        /// </summary>
        private StoreNodes constructed;

        private bool isDone;

        [com.ms.vjsharp.cor.JavaFlags(2)]
        public Constr() {
            this.constructed = StoreNodes.EMPTY;
            this.isDone = false;
        }

        /// <summary>
        /// Returns an ArrayConstructor that can be used to construct the array.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(new StoreNodes.Constr.ElemConstr(this));
        }

        /// <summary>
        /// Disposes the constructor to create a statically typed StoreNodes.   After this, the constructor object should
        /// be immediatly cleaned up by the garabage collector.  A reference
        /// to the constructor object should not be kept anywhere.<p>
        /// Schema compiler generated code throws a SchemaException exception if
        /// the construction is not finished or if there are any unassigned
        /// field values.
        /// </summary>
        public virtual StoreNodes dispose() {
            // Requires done to have run; repeated calls return the same accumulated list.
            schema.runtime.err.SchemaException.ensure(this.isDone);
            return this.constructed;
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

        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
            /// <summary>
            /// Constructor of the element currently being filled, or null before the first
            /// nextElemConstr.
            /// </summary>
            private StoreNode.Constr nextOrNull;

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private StoreNodes.Constr owner;
            /// <summary>
            /// StoreNode.Constr.dispose throws unless that element's own done was called, so each
            /// element must be finished before the next is requested or the list is closed.
            /// </summary>
            private void disposePrevious() {
                if (this.nextOrNull != null) {
                    owner.constructed = owner.constructed.@add(this.nextOrNull.dispose());
                }
            }

            /// <summary>
            /// Example for two elements: the first call appends nothing and returns a constructor
            /// for node A. The second appends A and returns one for node B. done then appends B,
            /// giving [A, B].
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
                this.disposePrevious();
                this.nextOrNull = StoreNode.constructor();
                return this.nextOrNull.asUntyped();
            }

            /// <summary>
            /// Allowed only once; calling done with no prior nextElemConstr builds an empty list
            /// and leaves constructed as EMPTY.
            /// </summary>
            public virtual void done() {
                schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                this.disposePrevious();
                this.owner.isDone = true;
            }

            public ElemConstr(StoreNodes.Constr a) {
                this.owner = a;
                this.nextOrNull = null;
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

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.InnerAttribute]
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
        /// <summary>
        /// Position of the element that the next call to next returns.
        /// </summary>
        private int index;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private StoreNodes nodes;
        /// <summary>
        /// For a list of two nodes, the first call returns node 0's traverser and the second node
        /// 1's. After that hasNext is false, and a further call throws.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser next() {
            schema.runtime.err.SchemaException.ensure(this.hasNext());
            this.index++;
            return this.nodes.@get(this.index - 1).traverser();
        }

        public virtual bool hasNext() {
            return this.index < this.nodes.size();
        }

        public ElemTraverser(StoreNodes a) {
            this.nodes = a;
            this.index = 0;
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
