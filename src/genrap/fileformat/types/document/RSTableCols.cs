/*
 * Holds an immutable ordered list of table columns backed by an ObjectArray; every edit returns a
 * new list and leaves the original untouched. Null elements are rejected on add, put and insert.
 * ElemTraverser walks the elements in index order for reading. Constr with its ElemConstr builds a
 * list element by element, filling each element through its own RSTableCol constructor before
 * appending it.
 */
using System;

namespace genrap.fileformat.types.document {
  using SchemaException = schema.runtime.err.SchemaException;
  using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
  using Schema = schema.runtime.types.Schema;
  using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
  using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
  using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
  using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
  using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
  using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
  using StructConstr = schema.runtime.accessors.constructors.StructConstr;
  using StringBuffer = java.lang.StringBuffer;
  
  public class RSTableCols : schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// Shared empty list, and also the starting value of every Constr.
    /// </summary>
    public static readonly RSTableCols EMPTY = new RSTableCols();

    public const String TYPE_NAME = "RSTableCols";

    public static readonly Schema SCHEMA = new Schema(typeof(RSTableCols));

    private readonly ObjectArray arr;

    private RSTableCols(ObjectArray arr)
    {
      this.arr = arr;
    }

    public RSTableCols()
    :
    this(ObjectArray.ZERO)
    {}

    public virtual bool eq(RSTableCols obj)
    {
      // Equality and hashing both defer to the backing array, so two lists match when their arrays
      // do.
      return this.arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj)
    {
      return obj is RSTableCols && this.eq((RSTableCols) obj);
    }

    public virtual int size()
    {
      return this.arr.size();
    }

    public virtual RSTableCols add(RSTableCol elem)
    {
      SchemaException.ensure(elem != null);
      return new RSTableCols(this.arr.add(elem));
    }

    public virtual RSTableCols put(int i, RSTableCol elem)
    {
      SchemaException.ensure(elem != null);
      return new RSTableCols(this.arr.put(i, elem));
    }

    public virtual RSTableCols insert(int pos, RSTableCol elem)
    {
      SchemaException.ensure(elem != null);
      return new RSTableCols(this.arr.insert(pos, elem));
    }

    public virtual RSTableCols remove(int index)
    {
      return new RSTableCols(this.arr.remove(index));
    }

    public virtual RSTableCols move(int oldpos, int newpos)
    {
      return new RSTableCols(this.arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends the argument's elements in order onto a chain of new lists starting at this one, one
    /// add per element. For example, [a, b].concat([c]) gives [a, b, c] while both inputs stay
    /// unchanged; an empty argument returns this same instance.
    /// </summary>
    public virtual RSTableCols concat(RSTableCols obj)
    {
      RSTableCols matchCols = this;
      for (int i = 0; i < obj.size(); ++i) {
        matchCols = matchCols.add(obj.get(i));
      }
      return matchCols;
    }

    public virtual RSTableCol get(int ix)
    {
      return (RSTableCol) this.arr.get(ix);
    }

    public virtual int find(RSTableCol elem)
    {
      return this.arr.find(elem);
    }

    public override String ToString()
    {
      StringBuffer stringBuffer = new StringBuffer();
      stringBuffer.append("[");
      for (int i = 0; i < this.size(); ++i) {
        stringBuffer.append(this.get(i));
        // The separator is written after every element but the last, so three columns print as [x,
        // y, z].
        if (i < this.size() - 1)
          stringBuffer.append(", ");
      }
      stringBuffer.append("]");
      return stringBuffer.ToString();
    }

    public override int GetHashCode()
    {
      return this.arr.GetHashCode();
    }

    public virtual SchemaTraverser traverser()
    {
      return new SchemaTraverser(new RSTableCols.ElemTraverser(this));
    }

    public static RSTableCols.Constr constructor()
    {
      return new RSTableCols.Constr();
    }

    static RSTableCols()
    {
      RSTableCols.EMPTY = new RSTableCols();
      RSTableCols.SCHEMA = SchemaDefs.RSTableCols_defs.getSchema();
    }

    public class Constr {
      /// <summary>
      /// Grows by one appended element each time a pending element constructor is finished.
      /// </summary>
      private RSTableCols constructed;

      private bool isDone;

      public Constr()
      {
        this.constructed = RSTableCols.EMPTY;
        this.isDone = false;
      }

      public virtual UntypedConstr asUntyped()
      {
        return new UntypedConstr(new RSTableCols.Constr.ElemConstr(this));
      }

      public virtual RSTableCols dispose()
      {
        SchemaException.ensure(this.isDone);
        return this.constructed;
      }

      public class ElemConstr : ArrayConstr {
        /// <summary>
        /// Constructor of the element currently being filled; null until the first nextElemConstr.
        /// </summary>
        private RSTableCol.Constr nextOrNull;

        private RSTableCols.Constr owner;

        private void disposePrevious()
        {
          // Completes the pending element and appends it; with nothing pending, the list is left
          // as is.
          if (this.nextOrNull != null) {
            RSTableCol t = this.nextOrNull.dispose();
            RSTableCols t2 = this.owner.constructed;
            RSTableCols t3 = t2.add(t);
            this.owner.constructed = t3;
          }
        }

        public virtual UntypedConstr nextElemConstr()
        {
          RSTableCols.Constr.ElemConstr h = this;
          // The previous element must be closed out before the next one starts, otherwise it would
          // never be appended.
          h.disposePrevious();
          h.nextOrNull = RSTableCol.constructor();
          return h.nextOrNull.asUntyped();
        }

        public virtual void done()
        {
          bool b = true;
          RSTableCols.Constr.ElemConstr h = this;
          // Fails when done was already called; finishing the last pending element here is what
          // makes it part of the result.
          SchemaException.ensure(this.owner.isDone ^ b);
          h.disposePrevious();
          this.owner.isDone = true;
        }

        public ElemConstr(RSTableCols.Constr owner)
        {
          this.owner = owner;
          this.nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : ArrayTraverser {
      private int index;

      private RSTableCols owner;

      public virtual SchemaTraverser next()
      {
        SchemaException.ensure(this.hasNext());
        // index is advanced before the lookup, so it always counts the elements already handed out
        // and hasNext stays accurate.
        this.index++;
        return this.owner.get(this.index - 1).traverser();
      }

      public virtual bool hasNext()
      {
        return this.index < this.owner.size();
      }

      public ElemTraverser(RSTableCols outer)
      {
        this.owner = outer;
        this.index = 0;
      }
    }
  }
}
