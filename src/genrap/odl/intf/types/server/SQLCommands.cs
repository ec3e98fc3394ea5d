/*
 * Holds an ordered list of non-null strings on top of an ObjectArray. add, put, insert, remove,
 * move and concat each return a new SQLCommands around the array that the ObjectArray call
 * returns, and the receiver's readonly arr field is not reassigned. Equality and hashing both
 * defer to arr, so they agree with each other.
 */
using System;
using java.util;
using com.ms.vjsharp.lang;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace genrap.odl.intf.types.server {

  public class SQLCommands : ImmObject {

    /// <summary>
    /// Shared empty list, wrapping the same ObjectArray.ZERO as the public constructor.
    /// </summary>
    public static readonly SQLCommands EMPTY = new SQLCommands();

    private readonly ObjectArray arr;

    private SQLCommands(ObjectArray arr) {
      this.arr = arr;
    }

    public SQLCommands()
      : this(ObjectArray.ZERO) {
    }

    /// <summary>
    /// obj must not be null, because obj.arr is read without a check; Equals covers this with its
    /// type test.
    /// </summary>
    public virtual bool eq(SQLCommands obj) {
      if (true) {
        if (true) {
          return this.arr.Equals(obj.arr);
        }
      }
    }
    
    public override bool Equals(object obj) {
      if (true) {
        return (((obj is SQLCommands))
          && (eq((SQLCommands) obj)));
      }
    }

    public virtual int size() {
      if (true) {
        if (true) {
          return this.arr.size();
        }
      }
    }

    public virtual SQLCommands add(System.String elem) {
      if (true) {
        if (true) {
          // Null strings are refused here and in put and insert, so every element stored through
          // these methods is a non-null String.
          SchemaException
            .ensure( elem != null);
          return new SQLCommands(this.arr.add((object)elem));
        }
      }
    }

    public virtual SQLCommands put(int i,System.String elem) {
      if (true) {
        if (true) {
          SchemaException
            .ensure( elem != null);
          return new SQLCommands(this.arr.put(i,(object)elem));
        }
      }
    }

    public virtual SQLCommands insert(int pos,System.String elem) {
      if (true) {
        if (true) {
          SchemaException
            .ensure( elem != null);
          return new SQLCommands(this.arr.insert(pos,(object)elem));
        }
      }
    }

    public virtual SQLCommands remove(int index) {
      if (true) {
        if (true) {
          return new SQLCommands(this.arr.remove(index));
        }
      }
    }

    public virtual SQLCommands move(int oldpos,int newpos) {
      if (true) {
        if (true) {
          return new SQLCommands(this.arr.move(oldpos,newpos));
        }
      }
    }

    public virtual SQLCommands concat(SQLCommands obj) {
      if (true) {
        {
          SQLCommands
            result = this;
          // Appends obj's elements one at a time through add, which checks each of them again; for
          // example [a, b].concat([c]) gives [a, b, c].
          for (int i = 0; (i < obj.size()); i++)
            result = result.add(obj.get(i));
          return result;
        }
      }
    }

    public virtual System.String get(int ix) {
      if (true) {
        if (true) {
          return ((System.String) this.arr.get(ix));
        }
      }
    }

    public virtual int find(System.String elem) {
      if (true) {
        if (true) {
          return this.arr.find((object)elem);
        }
      }
    }

    public override System.String ToString() {
      if (true) {
        {
          java.lang.StringBuffer
            buf = new java.lang.StringBuffer();
          buf.append("["); //$NON-NLS-1$
          for (int i = 0; i < this.size(); i++) {
            buf.append(this.get(i));
            // The separator goes only between elements, so [a, b] prints as "[a, b]" and an empty
            // list as "[]"; elements are not quoted.
            if (i < (this.size() - 1))
              buf.append(", "); //$NON-NLS-1$
          }
          buf.append("]"); //$NON-NLS-1$
          return buf.ToString();
        }
      }
    }

    public override int GetHashCode() {
      if (true) {
        if (true) {
          return this.arr.GetHashCode();
        }
      }
    }

  }
}
