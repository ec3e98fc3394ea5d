/*
 * Provides an immutable, ordered list of UFFolder values over an ObjectArray, plus a constructor
 * that collects folders one by one and a traverser that walks them in index order. Every editing
 * method returns a new list and leaves the receiver unchanged, and add, put and insert reject null
 * elements. Equality and hashing delegate to the wrapped array, so two lists holding equal folders
 * in the same order compare and hash alike.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.ufn {
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFFolderArray: schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// Shared empty list, which every builder starts from.
    /// </summary>
    public static readonly UFFolderArray EMPTY = new UFFolderArray();
    public static readonly Schema SCHEMA = new Schema(typeof(UFFolderArray));
    public const System.String TYPE_NAME = "UFFolderArray";
    private readonly ObjectArray arr;
    
    private UFFolderArray(ObjectArray arr) {
      this.arr = arr;
    }
    
    public UFFolderArray() : this(ObjectArray.ZERO) {
    }
    
    public virtual System.Boolean eq(UFFolderArray obj) {
      return this.arr.Equals(obj.arr);
    }
    
    public override System.Boolean Equals(System.Object obj) {
      return obj is UFFolderArray && eq((UFFolderArray)obj);
    }
    
    public virtual System.Int32 size() {
      return this.arr.size();
    }
    
    public virtual UFFolderArray add(UFFolder elem) {
      SchemaException.ensure(elem != null);
      return new UFFolderArray(this.arr.add(elem));
    }
    
    public virtual UFFolderArray put(System.Int32 i, UFFolder elem) {
      SchemaException.ensure(elem != null);
      return new UFFolderArray(this.arr.put(i, elem));
    }
    
    public virtual UFFolderArray insert(System.Int32 pos, UFFolder elem) {
      SchemaException.ensure(elem != null);
      return new UFFolderArray(this.arr.insert(pos, elem));
    }
    
    public virtual UFFolderArray remove(System.Int32 index) {
      return new UFFolderArray(this.arr.remove(index));
    }
    
    public virtual UFFolderArray move(System.Int32 oldpos, System.Int32 newpos) {
      return new UFFolderArray(this.arr.move(oldpos, newpos));
    }
    
    /// <summary>
    /// Appends obj's elements one at a time through add, creating an intermediate list for each
    /// element; an empty obj returns this unchanged.
    /// </summary>
    public virtual UFFolderArray concat(UFFolderArray obj) {
      UFFolderArray r = this;
      for(int i = 0;i < obj.size();i = i + 1) r = r.add(obj.get(i));
      return r;
    }
    
    public virtual UFFolder get(System.Int32 ix) {
      return (UFFolder)this.arr.get(ix);
    }
    
    public virtual System.Int32 find(UFFolder elem) {
      return this.arr.find(elem);
    }
    
    public override System.String ToString() {
      StringBuffer sb = new StringBuffer();
      sb.append("[");
      for(int i = 0;i < size();i = i + 1) {
        sb.append(get(i));
        if(i < size() - 1) sb.append(", ");
      }
      sb.append("]");
      return sb.ToString();
    }
    
    public override System.Int32 GetHashCode() {
      return this.arr.GetHashCode();
    }
    
    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser(new ElemTraverser(this));
    }
    
    [JavaFlags(25)]
    public static UFFolderArray.Constr constructor() {
      return new UFFolderArray.Constr();
    }
    
    [JavaFlags(41)]
    public class Constr {
      private UFFolderArray constructed;
      private System.Boolean isDone;
      
      [JavaFlags(2)]
      public Constr() {
        this.constructed = UFFolderArray.EMPTY;
        this.isDone = false;
      }
      
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new schema.runtime.accessors.constructors.UntypedConstr(new ElemConstr(this));
      }
      
      public virtual UFFolderArray dispose() {
        SchemaException.ensure(this.isDone);
        return this.constructed;
      }
      
      [JavaFlags(32)]
      [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
      public class ElemConstr: ArrayConstr {
        private UFFolder.Constr nextOrNull;
        private UFFolderArray.Constr owner;
        
        public ElemConstr(UFFolderArray.Constr owner) {
          this.owner = owner;
          this.nextOrNull = null;
        }
        
        /// <summary>
        /// Appends the folder built since the last call, if any. Example: three nextElemConstr
        /// calls followed by done append the first two folders on the second and third calls and
        /// the last one in done, giving size 3. Calling done with no elements leaves EMPTY.
        /// </summary>
        private void disposePrevious() {
          if(this.nextOrNull != null) this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
        }
        
        /// <summary>
        /// Each element's UFFolder.Constr must be completed before the next call, because disposing
        /// it requires its own done to have run.
        /// </summary>
        public virtual UntypedConstr nextElemConstr() {
          disposePrevious();
          this.nextOrNull = UFFolder.constructor();
          return this.nextOrNull.asUntyped();
        }
        
        public virtual void done() {
          SchemaException.ensure(!this.owner.isDone);
          disposePrevious();
          this.owner.isDone = true;
        }
      }
    }
    
    [JavaFlags(32)]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
    public class ElemTraverser: ArrayTraverser {
      private System.Int32 position;
      private UFFolderArray array;
      
      public ElemTraverser(UFFolderArray array) {
        this.array = array;
        this.position = 0;
      }
      
      /// <summary>
      /// Advances position before fetching, so it returns the element at the old position; a call
      /// past the end fails the hasNext check.
      /// </summary>
      public virtual SchemaTraverser next() {
        SchemaException.ensure(hasNext());
        this.position++;
        return this.array.get(this.position - 1).traverser();
      }
      
      public virtual System.Boolean hasNext() {
        return this.position < this.array.size();
      }
    }
  }
}
