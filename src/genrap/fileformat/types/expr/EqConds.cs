/*
 * Keeps an ordered list of EqCond values in an ObjectArray and never changes it in place: add,
 * put, insert, remove and move each wrap the array returned by the matching ObjectArray call in a
 * new EqConds. Constr builds a list from a stream: its ElemConstr starts one EqCond constructor
 * per element, appends each finished element, and marks completion in done before dispose hands
 * the list out. ElemTraverser reads the list back by index, giving each element's own traverser.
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
public class EqConds: ImmObject {
    /// <summary>
    /// Shared empty list that Constr starts from; appends produce new instances, so this one stays
    /// empty.
    /// </summary>
    public static readonly EqConds EMPTY = new EqConds();
    public static readonly Schema SCHEMA = new Schema(typeof(EqConds));
    public const String TYPE_NAME = "EqConds";
    private readonly ObjectArray arr;
    private EqConds(ObjectArray arr) {
        this.arr = arr;
    }
    public EqConds() : this(ObjectArray.ZERO){
    }

    /// <summary>
    /// Compares the backing arrays, so two separately built lists with equal conditions in the same
    /// order are equal.
    /// </summary>
    public virtual bool eq(EqConds obj) {
        return
            this.arr.Equals(obj.arr)
            ;
    }
    public override bool Equals(Object obj) {
        return
            (obj is EqConds && eq((EqConds)(obj)))
            ;
    }
    public virtual int size() {
        return arr.size();
    }
    /// <summary>
    /// A null element is refused with a SchemaException, here and in put and insert, so get can
    /// always cast a stored item to EqCond.
    /// </summary>
    public virtual EqConds add(EqCond elem) {
        SchemaException.ensure(elem != null);
        return new EqConds(arr.add(elem));
    }
    public virtual EqConds put(int i, EqCond elem) {
        SchemaException.ensure(elem != null);
        return new EqConds(arr.put(i, elem));
    }
    public virtual EqConds insert(int pos, EqCond elem) {
        SchemaException.ensure(elem != null);
        return new EqConds(arr.insert(pos, elem));
    }
    public virtual EqConds remove(int index) {
        return new EqConds(arr.remove(index));
    }
    public virtual EqConds move(int oldpos, int newpos) {
        return new EqConds(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Appends the other list's elements one at a time through add, allocating a new list per
    /// element; with an empty argument the receiver itself is returned.
    /// </summary>
    public virtual EqConds concat(EqConds obj) {
        EqConds result = this;
		
        for (int i = 0; (i < obj.size()); i++) {
            result = result.add(obj.get(i));
        }
		
        return result;
    }
    public virtual EqCond get(int ix) {
        return
            (EqCond)arr.get(ix)
            ;
    }
    public virtual int find(EqCond elem) {
        return arr.find(elem);
    }
    public override System.String ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("[");
        
        // A separator goes only between items, so two conditions print as "[a, b]" and an empty
        // list as "[]".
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
    /// Hashes the same array that eq compares, so equal lists have equal hash codes.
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
        /// List built so far; ElemConstr replaces it with a longer copy each time an element
        /// finishes.
        /// </summary>
        private EqConds constructed;
        private bool isDone;

        [JavaFlags(2)]
        public Constr() {
            constructed = EqConds.EMPTY;
            isDone = false;
        }

        public virtual UntypedConstr asUntyped() {
            return
                new UntypedConstr(new ElemConstr(this))
                ;
        }
        /// <summary>
        /// Valid only after done has run; an earlier call fails with a SchemaException.
        /// </summary>
        public virtual EqConds dispose() {
            SchemaException.ensure(isDone);
            return constructed;
        }

        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
        [JavaFlags(32)]
        public class ElemConstr: ArrayConstr {
            /// <summary>
            /// Constructor of the element being filled, or null before the first element starts.
            /// </summary>
            private EqCond.Constr nextOrNull;

            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private EqConds.Constr owner;

            /// <summary>
            /// Finishes the open element and appends it, so elements end up in the order they were
            /// started; with none open it does nothing.
            /// </summary>
            private void disposePrevious() {
                if ((nextOrNull != null)) {
                    owner.constructed = owner.constructed.add(nextOrNull.dispose());
                }
            }
            /// <summary>
            /// Starting an element first closes the previous one, so callers never dispose element
            /// constructors themselves.
            /// </summary>
            public virtual UntypedConstr nextElemConstr() {
                disposePrevious();
                nextOrNull = EqCond.constructor();
                return
                    nextOrNull.asUntyped()
                    ;
            }
            /// <summary>
            /// Closes the last open element and flags the owner complete; a second call fails the
            /// isDone check instead of appending again.
            /// </summary>
            public virtual void done() {
                const bool YES = true;
                const bool NO = false;
                EqConds.Constr.ElemConstr self = this;
				
                SchemaException.ensure((owner.isDone == NO));
                self.disposePrevious();
                owner.isDone = YES;
            }
            public ElemConstr(EqConds.Constr owner) {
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
        private int pos;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private EqConds owner;

        /// <summary>
        /// Moves the cursor before reading, so the traverser returned belongs to the old position;
        /// with two elements the calls give elements 0 and 1, then hasNext is false and another
        /// next raises a SchemaException.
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
        public ElemTraverser(EqConds owner) {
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
