/*
 * Holds an immutable ordered sequence of table columns on top of an ObjectArray, where each edit
 * returns a new sequence and leaves the old one intact. The schema runtime reads it through
 * ElemTraverser, which walks elements in index order. It builds one through Constr and ElemConstr,
 * which append each finished RSTableCol when the next one is started. EMPTY is both the starting
 * point for construction and the shared empty value.
 */
using System;

using schema.runtime;
using schema.runtime.types;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.document {
  // Seq<RSTableCol>
  public class RSTableCols : ImmObject {

    public static readonly RSTableCols EMPTY = new RSTableCols();

    public static readonly Schema SCHEMA = RSTableSchema.RSTableCols();

    public const string TYPE_NAME = "RSTableCols";
    private readonly ObjectArray arr;

    private RSTableCols(ObjectArray arr) {
      this.arr = arr;
    }

    public RSTableCols() : this(ObjectArray.ZERO) {
    }

    public virtual bool eq(RSTableCols obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj) {
      return (obj is RSTableCols) && eq((RSTableCols) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements are rejected here, as in put and insert, so nulls never enter the sequence
    /// through this class.
    /// </summary>
    public virtual RSTableCols add(RSTableCol elem) {
      SchemaException.ensure(elem != null);
      return new RSTableCols(arr.add(elem));
    }

    public virtual RSTableCols put(int i, RSTableCol elem) {
      SchemaException.ensure(elem != null);
      return new RSTableCols(arr.put(i, elem));
    }

    public virtual RSTableCols insert(int pos, RSTableCol elem) {
      SchemaException.ensure(elem != null);
      return new RSTableCols(arr.insert(pos, elem));
    }


    public virtual RSTableCols remove(int index) {
      return new RSTableCols(arr.remove(index));
    }

    public virtual RSTableCols move(int oldpos, int newpos) {
      return new RSTableCols(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one at a time in order, making an intermediate sequence per element;
    /// with an empty obj the receiver itself is returned.
    /// </summary>
    public virtual RSTableCols concat(RSTableCols obj) {
      RSTableCols result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual RSTableCol get(int ix) {
      return (RSTableCol) arr.get(ix);
    }

    public virtual int find(RSTableCol elem) {
      return arr.find(elem);
    }

    public override String ToString() {
      java.lang.StringBuffer sb = new java.lang.StringBuffer();
      sb.append("[");
      for (int i = 0; i < size(); i++) {
        sb.append((Object) get(i));
        // The separator goes between elements only, so three columns print as [a, b, c] and an
        // empty sequence as [].
        if (i < size() - 1) {
          sb.append(", ");
        }
      }
      sb.append("]");
      return sb.ToString();
    }

    public override int GetHashCode() {
      return arr.GetHashCode();
    }

    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser(new ElemTraverser(this));
    }

    public static Constr constructor() {
      return new Constr();
    }

    // Constructor for variable of type RSTableCols
    public class Constr {
      /// <summary>
      /// Grows by one element each time ElemConstr finishes an RSTableCol.Constr.
      /// </summary>
      private RSTableCols constructed = RSTableCols.EMPTY;
      private bool isDone = false;

      public Constr() {
      }

      public virtual UntypedConstr asUntyped() {
        return new UntypedConstr(new ElemConstr(this));
      }

      public virtual RSTableCols dispose() {
        SchemaException.ensure(isDone);
        return constructed;
      }

      // Array constructor for the elements of type RSTableCol in RSTableCols
      public class ElemConstr : ArrayConstr {

        private RSTableCol.Constr nextOrNull = null;
        private readonly Constr ctor;

        public ElemConstr(Constr ctor) {
          this.ctor = ctor;
        }

        /// <summary>
        /// Disposes the element constructor handed out last and appends its result, so each element
        /// is added only when the next one starts or when done runs.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            ctor.constructed = ctor.constructed.add(nextOrNull.dispose());
          }
        }

        public virtual UntypedConstr nextElemConstr() {
          this.disposePrevious ();
          nextOrNull = RSTableCol.constructor();
          return nextOrNull.asUntyped();
        }

        public virtual void done() {
          SchemaException.ensure(!ctor.isDone);
          // Appends the final element; without this the last column started would be lost.
          disposePrevious ();
          ctor.isDone = true;
        }

      }

    }

    public class ElemTraverser : ArrayTraverser {
      private int ix = 0;
      private readonly RSTableCols val;

      public ElemTraverser(RSTableCols val) {
        this.val = val;
      }

      /// <summary>
      /// Advances first, then returns the traverser of the element just passed, at ix - 1. With two
      /// elements, the first two calls return elements 0 and 1, and a third call fails the hasNext
      /// check.
      /// </summary>
      public virtual SchemaTraverser next() {
        SchemaException.ensure(hasNext());
        ix++;
        return val.get(ix - 1).traverser();
      }

      public virtual bool hasNext() {
        return ix < val.size();
      }

    }

  }

}
