/*
 * Stores an ordered list of GroupItem values on top of an ObjectArray. Every change returns a new
 * GroupItems that wraps whatever the ObjectArray operation returns. Elements given to add, put or
 * insert must be non-null. GroupItems.Constr assembles a list element by element, each from its
 * own GroupItem.Constr. ArrayTraverserAdapter walks the elements in order and hands out each one's
 * traverser.
 */
namespace genrap.fileformat.types.expr {

using System;
using schema;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.@internal.datatypes;
using ocean.common;
using com.ms.vjsharp.lang;
using java.lang;

public class GroupItems : ImmObject {
    /// <summary>
    /// Shared empty list over ObjectArray.ZERO; every Constr starts from it.
    /// </summary>
    public static readonly GroupItems EMPTY = new GroupItems();
    public static readonly Schema SCHEMA = new Schema(typeof(GroupItems));
    public const string TYPE_NAME = "GroupItems";
    private readonly ObjectArray arr;


    private GroupItems(ObjectArray arr) {
        this.arr = arr;
    }


    public GroupItems() : this(ObjectArray.ZERO) {
    }


    /// <summary>
    /// Delegates to the array's Equals. obj must not be null, which Equals guarantees because the
    /// is test fails for null.
    /// </summary>
    public virtual bool eq(GroupItems obj) {
        return this.arr.Equals(obj.arr);
    }


    public override bool Equals(object obj) {
        return (obj is GroupItems) && this.eq((GroupItems) obj);
    }


    public virtual int size() {
        return this.arr.size();
    }


    public virtual GroupItems add(GroupItem elem) {
        SchemaException.ensure(elem != null);
        return new GroupItems(this.arr.add((object) elem));
    }


    public virtual GroupItems put(int i, GroupItem elem) {
        SchemaException.ensure(elem != null);
        return new GroupItems(this.arr.put(i, (object) elem));
    }


    public virtual GroupItems insert(int pos, GroupItem elem) {
        SchemaException.ensure(elem != null);
        return new GroupItems(this.arr.insert(pos, (object) elem));
    }


    public virtual GroupItems remove(int index) {
        return new GroupItems(this.arr.remove(index));
    }


    public virtual GroupItems move(int oldpos, int newpos) {
        return new GroupItems(this.arr.move(oldpos, newpos));
    }


    /// <summary>
    /// Appends obj's elements one at a time with add, so [a] concat [b, c] yields [a, b, c] after
    /// creating two intermediate lists. An empty obj returns this itself.
    /// </summary>
    public virtual GroupItems concat(GroupItems obj) {
        GroupItems p = this;
        for (int i = 0; i < obj.size(); i++) {
            p = p.add(obj.get(i));
        }
        return p;
    }


    public virtual GroupItem get(int ix) {
        return (GroupItem) this.arr.get(ix);
    }


    public virtual int find(GroupItem elem) {
        return this.arr.find((object) elem);
    }


    /// <summary>
    /// An empty list prints as [], and the separator is skipped after the last element, giving for
    /// example [x, y].
    /// </summary>
    public override string ToString() {
        StringBuffer sb = new StringBuffer();
        sb.append("[");
        for (int i = 0; i < this.size(); i++) {
            sb.append((object) this.get(i));
            if (i < (this.size() - 1)) {
                sb.append(", ");
            }
        }
        sb.append("]");
        return sb.ToString();
    }


    /// <summary>
    /// Uses the array's hash, which matches eq because eq also compares the arrays.
    /// </summary>
    public override int GetHashCode() {
        return this.arr.GetHashCode();
    }


    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser((ArrayTraverser) new GroupItems.ArrayTraverserAdapter(this));
    }


    public static GroupItems.Constr constructor() {
        return new GroupItems.Constr();
    }


    public virtual object MemberwiseClone() {
        ObjectImpl.clone((object) this);
        return base.MemberwiseClone();
    }


    /// <summary>
    /// Collects elements in constructed and marks completion with isDone; dispose fails until done
    /// has run.
    /// </summary>
    public class Constr {
        private GroupItems constructed;
        private bool isDone;

        public Constr() {
            this.constructed = GroupItems.EMPTY;
            this.isDone = false;
        }


        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr((ArrayConstr) new GroupItems.Constr.ArrayConstrAdapter(this));
        }


        public virtual GroupItems dispose() {
            SchemaException.ensure(this.isDone);
            return this.constructed;
        }


        public virtual object MemberwiseClone() {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }


        public override string ToString() {
            return ObjectImpl.jloToString((object) this);
        }

            public class ArrayConstrAdapter : ArrayConstr {
                private GroupItems.Constr owner;
                /// <summary>
                /// Constructor of the element currently being built. Its element is added to the
                /// list only when the next element starts or when done is called.
                /// </summary>
                private GroupItem.Constr nextOrNull;


                /// <summary>
                /// The pending element's constructor must be complete by now, because its dispose
                /// fails otherwise.
                /// </summary>
                private void disposePrevious() {
                    if (this.nextOrNull != null) {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }


                public virtual UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    this.nextOrNull = GroupItem.constructor();
                    return this.nextOrNull.asUntyped();
                }


                /// <summary>
                /// Adds the last pending element and then marks the list as finished; a second done
                /// fails the ensure.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.owner.isDone);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }


                public ArrayConstrAdapter(GroupItems.Constr a) {
                    this.owner = a;
                    if (a == null) {
                        ObjectImpl.getClass((object) a);
                    }
                    this.nextOrNull = null;
                }


                public virtual object MemberwiseClone() {
                    ObjectImpl.clone((object) this);
                    return base.MemberwiseClone();
                }


                public override string ToString() {
                    return ObjectImpl.jloToString((object) this);
                }
            }
    }

    public class ArrayTraverserAdapter : ArrayTraverser {
        private int position;
        private GroupItems owner;


        /// <summary>
        /// Advances position first and returns the element just passed, so the first call yields
        /// index 0. A call past the end fails the ensure.
        /// </summary>
        public virtual SchemaTraverser next() {
            SchemaException.ensure(this.hasNext());
            this.position++;
            return this.owner.get(this.position - 1).traverser();
        }


        public virtual bool hasNext() {
            return this.position < this.owner.size();
        }


        public ArrayTraverserAdapter(GroupItems a) {
            this.owner = a;
            if (a == null) {
                ObjectImpl.getClass((object) a);
            }
            this.position = 0;
        }


        public virtual object MemberwiseClone() {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }


        public override string ToString() {
            return ObjectImpl.jloToString((object) this);
        }
    }
}
}
