/*
 * Wraps an ObjectArray as an immutable list of ServerWithState elements. add, put, insert, remove,
 * move and concat leave the receiver unchanged and return a new ServerHistory around the array the
 * ObjectArray call returns. Reading goes through get, which casts each stored object back to
 * ServerWithState, and through ArrayTraverserImpl, which walks the elements in index order and
 * hands out each element's own traverser. Constr builds a list from nested ServerWithState
 * constructors, appending each finished element when the next one is requested or when done() is
 * called, after which dispose() yields the list.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.@internal;
using schema.runtime.accessors;
using java.lang;
using java.io;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

namespace genrap.fileformat.types.config {
  /// <summary>
  /// An object of type genrap.fileformat.types.config.ServerHistory.
  /// It is an immutable object.
  /// </summary>
  public class ServerHistory : ImmObject {
    /// <summary>
    /// Shared empty list. Constr starts from it, and the public constructor builds an equivalent
    /// list over ObjectArray.ZERO.
    /// </summary>
    public readonly static ServerHistory EMPTY = new ServerHistory();

    /// <summary>
    /// An instance of schema.runtime.types.Schema that describes
    /// genrap.fileformat.types.config.ServerHistory.
    /// </summary>
    public readonly static Schema SCHEMA = new Schema(typeof(ServerHistory));
    public const string TYPE_NAME = "ServerHistory";
    private readonly ObjectArray arr;

    private ServerHistory(ObjectArray arr) {
      this.arr = arr;
    }

    public ServerHistory()
      : this(ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Expects a non-null argument, since it reads obj.arr directly; Equals reaches it only after
    /// its type test, which null fails.
    /// </summary>
    public virtual bool eq(ServerHistory obj) {
      return this.arr.Equals(obj.arr);
    }

    public override bool Equals(System.Object obj) {
      return ((obj is ServerHistory)
              && eq((ServerHistory)obj));
    }

    public virtual int size() {
      return this.arr.size();
    }

    public virtual ServerHistory add(ServerWithState elem) {
      // Null elements are rejected here and likewise in put and insert.
      SchemaException.ensure(elem != null);
      return new ServerHistory(this.arr.add(elem));
    }

    public virtual ServerHistory put(int i, ServerWithState elem) {
      SchemaException.ensure(elem != null);
      return new ServerHistory(this.arr.put(i, elem));
    }

    public virtual ServerHistory insert(int pos, ServerWithState elem) {
      SchemaException.ensure(elem != null);
      return new ServerHistory(this.arr.insert(pos, elem));
    }

    public virtual ServerHistory remove(int index) {
      return new ServerHistory(this.arr.remove(index));
    }

    public virtual ServerHistory move(int oldpos, int newpos) {
      return new ServerHistory(this.arr.move(oldpos, newpos));
    }

    public virtual ServerHistory concat(ServerHistory obj) {
      // Appends obj's elements one at a time, with each add producing a new list; with an empty
      // obj the loop never runs and this same instance is returned. For this [a] and obj [b, c]
      // the result is [a, b, c].
      ServerHistory ret = this;
      for (int i = 0; (i < obj.size()); i++) {
        ret = ret.add(obj.get(i));
      }
      return ret;
    }

    public virtual ServerWithState get(int ix) {
  // The cast relies on every stored element being a ServerWithState, which add, put and insert
  // enforce through their parameter type.
  ServerWithState ret = ((ServerWithState)this.arr.get(ix));
      return ret;
    }

    public virtual int find(ServerWithState elem) {
      return this.arr.find(elem);
    }

    public override string ToString() {
      // Produces "[" then the elements' ToString values separated by ", " then "]": two elements
      // give "[a, b]", and an empty list gives "[]".
      StringBuffer buf = new StringBuffer();
      buf.append("[");
      for (int i = 0; (i < this.size()); i++) {
        buf.append(this.get(i));
        if ((i < (this.size() - 1))) {
          buf.append(", ");
        }
      }
      buf.append("]");
      return buf.ToString();
    }

    public override int GetHashCode() {
      return arr.GetHashCode();
    }

    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser(new ArrayTraverserImpl(this));
    }

    private class ArrayTraverserImpl : ArrayTraverser {
      /// <summary>
      /// Position of the next element to hand out; starts at 0.
      /// </summary>
      private int index;
      private ServerHistory owner;

      public ArrayTraverserImpl(ServerHistory senderArg) {
        owner = senderArg;
        index = ((int)(0));
      }

      public SchemaTraverser next() {
        SchemaException.ensure(hasNext());
  // Advances first and then reads index-1. For a two-element list, successive calls return
  // elements 0 and 1, after which hasNext is false and a further next fails its check.
  index = index + ((int)(1));
        return owner.get((index - ((int)(1)))).traverser();
      }

      public bool hasNext() {
        return (index < owner.size());
      }
    }

    /**
       An object that contains accessor methods storing a ServerHistory
       object.
     */
    public class Constr {
      /// <summary>
      /// Grows by one element each time disposePrevious finishes a pending element; stays EMPTY if
      /// no element is ever requested.
      /// </summary>
      private ServerHistory constructed = ServerHistory.EMPTY;
      private bool isDone = false;

      private class ArrayConstrImpl : ArrayConstr {
        private ServerWithState.Constr nextOrNull;
        private Constr owner;

        public ArrayConstrImpl(Constr senderArg) {
          owner = senderArg;
          nextOrNull = null;
        }

        /// <summary>
        /// Finishes the pending element constructor by disposing it and appending the result. An
        /// element therefore lands in the list only when the next one is requested or done() is
        /// called.
        /// </summary>
        private void disposePrevious() {
          if ((this.nextOrNull != null)) {
            owner.constructed = owner.constructed.add(this.nextOrNull.dispose());
          }
        }

        public UntypedConstr nextElemConstr() {
          this.disposePrevious();
          this.nextOrNull = ServerWithState.constructor();
          return this.nextOrNull.asUntyped();
        }

        public void done() {
          // A second done() fails; the first one also flushes the last pending element.
          SchemaException.ensure(!owner.isDone);
          this.disposePrevious();
          owner.isDone = true;
        }
      }

      public Constr() {
      }

      public virtual UntypedConstr asUntyped() {
        return new UntypedConstr(new ArrayConstrImpl(this));
      }

      public virtual ServerHistory dispose() {
        // Only available after done(), so the last pending element cannot be left out.
        SchemaException.ensure(isDone);
        return constructed;
      }
    }

    /**
       A factory method for creating objects that can be used to
       assign values to a ServerHistory object.
     */
    public static Constr constructor() {
      return new Constr();
    }
  }
}
