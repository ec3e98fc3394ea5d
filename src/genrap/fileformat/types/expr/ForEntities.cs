/*
 * Holds an ordered, unchangeable sequence of ForEntity values backed by an ObjectArray; every edit
 * returns a new ForEntities wrapping the array the ObjectArray call produced. To assemble one from
 * a stream, Constr hands out an ElemConstr that opens a ForEntity constructor per element, appends
 * the previous element when the next starts or when done is called, and only then lets dispose
 * return the list. ElemTraverser does the reverse, walking the elements in index order and
 * yielding each element's traverser.
 */
using System;
using System.ComponentModel;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.fileformat.types.expr {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ForEntities: ImmObject {
    /// <summary>
    /// Empty starting point for Constr; appends never alter it, because each one produces a fresh
    /// instance.
    /// </summary>
    public static readonly ForEntities EMPTY = new ForEntities();
    public static readonly Schema SCHEMA = new Schema(typeof(ForEntities));
    public const String TYPE_NAME = "ForEntities";
    /// <summary>
    /// Backing array, set once; size, equality and hashing all come straight from it.
    /// </summary>
    private readonly ObjectArray arr;
    private ForEntities(ObjectArray arr) {
        this.arr = arr;
    }
    public ForEntities() : this(ObjectArray.ZERO){
    }

    /// <summary>
    /// Equal when the backing arrays are equal, meaning the same entities in the same order.
    /// </summary>
    public virtual bool eq(ForEntities obj) {
        return
            this.arr.Equals(obj.arr)
            ;
    }
    public override bool Equals(Object obj) {
        return
            (obj is ForEntities && eq((ForEntities)(obj)))
            ;
    }
    public virtual int size() {
        return arr.size();
    }
    /// <summary>
    /// Nulls are rejected through SchemaException.ensure in add, put and insert, keeping the cast
    /// in get valid for every stored item.
    /// </summary>
    public virtual ForEntities add(ForEntity elem) {
        SchemaException.ensure(elem != null);
        return new ForEntities(arr.add(elem));
    }
    public virtual ForEntities put(int i, ForEntity elem) {
        SchemaException.ensure(elem != null);
        return new ForEntities(arr.put(i, elem));
    }
    public virtual ForEntities insert(int pos, ForEntity elem) {
        SchemaException.ensure(elem != null);
        return new ForEntities(arr.insert(pos, elem));
    }
    public virtual ForEntities remove(int index) {
        return new ForEntities(arr.remove(index));
    }
    public virtual ForEntities move(int oldpos, int newpos) {
        return new ForEntities(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Builds the result by repeated add, one new instance per appended entity; concatenating an
    /// empty list gives back this same object.
    /// </summary>
    public virtual ForEntities concat(ForEntities obj) {
        ForEntities result = this;
		
        for (int i = 0; (i < obj.size()); i++) {
            result = result.add(obj.get(i));
        }
		
        return result;
    }
    public virtual ForEntity get(int ix) {
        return
            (ForEntity)arr.get(ix)
            ;
    }
    public virtual int find(ForEntity elem) {
        return arr.find(elem);
    }
    public override System.String ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("[");
        
        // Commas are written only between entries: one entity gives "[x]", none gives "[]".
        for (int i = 0; (i < size()); i++) {
            buf.append(get(i));
			
            if ((i < (size() - 1))) {
                buf.append(", ");
            }
        }
        buf.append("]");
        return buf.ToString();
    }
    /// <summary>
    /// Taken from the array that eq compares, so equal sequences hash alike.
    /// </summary>
    public override int GetHashCode() {
        return arr.GetHashCode();
    }
    public virtual SchemaTraverser traverser() {
        return
            new SchemaTraverser(new ElemTraverser(this))
            ;
    }

    [JavaFlags(25)]
    public static Constr constructor() {
        return new Constr();
    }

    [JavaFlags(41)]
    public class Constr {
        /// <summary>
        /// Result so far; each finished element swaps it for a copy with that element appended.
        /// </summary>
        private ForEntities constructed;
        private bool isDone;

        [JavaFlags(2)]
        public Constr() {
            constructed = ForEntities.EMPTY;
            isDone = false;
        }

        public virtual UntypedConstr asUntyped() {
            return
                new UntypedConstr(new ElemConstr(this))
                ;
        }
        /// <summary>
        /// Fails with a SchemaException unless done has already been called on the ElemConstr.
        /// </summary>
        public virtual ForEntities dispose() {
            SchemaException.ensure(isDone);
            return constructed;
        }

        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
        [JavaFlags(32)]
        public class ElemConstr: ArrayConstr {
            /// <summary>
            /// Null until the first element is started; afterwards the constructor of the element
            /// currently open.
            /// </summary>
            private ForEntity.Constr nextOrNull;

            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ForEntities.Constr owner;

            /// <summary>
            /// Appends the open element's result to the owner, which keeps elements in start order;
            /// when none is open it leaves the list alone.
            /// </summary>
            private void disposePrevious() {
                if ((nextOrNull != null)) {
                    owner.constructed = owner.constructed.add(nextOrNull.dispose());
                }
            }
            /// <summary>
            /// Closing the previous element here means a caller only ever asks for the next one and
            /// never disposes an element itself.
            /// </summary>
            public virtual UntypedConstr nextElemConstr() {
                disposePrevious();
                nextOrNull = ForEntity.constructor();
                return
                    nextOrNull.asUntyped()
                    ;
            }
            /// <summary>
            /// Finishes the final element and sets isDone; calling it again fails the check rather
            /// than adding the last element twice.
            /// </summary>
            public virtual void done() {
                const bool YES = true;
                const bool NO = false;
                ForEntities.Constr.ElemConstr self = this;
				
                SchemaException.ensure((owner.isDone == NO));
                self.disposePrevious();
                owner.isDone = YES;
            }
            public ElemConstr(ForEntities.Constr owner) {
                this.owner = owner;
                nextOrNull = null;
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public new virtual System.Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override System.String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public new virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override System.String ToString() {
            return ObjectImpl.jloToString(this);
        }
    }

    [InnerAttribute]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
    [JavaFlags(32)]
    public class ElemTraverser: ArrayTraverser {
        /// <summary>
        /// Index of the next element to hand out; starts at 0.
        /// </summary>
        private int pos;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private ForEntities owner;

        /// <summary>
        /// The cursor advances first and the element at the prior index is returned: for three
        /// elements, three calls yield indexes 0, 1, 2, after which a fourth call raises a
        /// SchemaException.
        /// </summary>
        public virtual SchemaTraverser next() {
            SchemaException.ensure(hasNext());
            pos++;
            return
                owner.get((pos - 1)).traverser()
                ;
        }
        public virtual bool hasNext() {
            return
                (pos < (owner.size()))
                ;
        }
        public ElemTraverser(ForEntities owner) {
            this.owner = owner;
            pos = 0;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public new virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override System.String ToString() {
            return ObjectImpl.jloToString(this);
        }
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public new virtual System.Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
