/*
 * Keeps an ordered, immutable list of UFEntityElem values backed by an ObjectArray, where every
 * changing call returns a new instance and leaves the receiver as it was. The nested Constr builds
 * a list step by step through the schema runtime. Its ElemsConstr hands out one element
 * constructor at a time and adds each finished element to the owner when the next one is requested
 * or when done is called. dispose returns the list only after done. ElemsTraverser reads the list
 * back, giving each element's traverser in index order.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.err;

namespace genrap.fileformat.types.ufn {
public class UFEntityElems : ImmObject {
  /// <summary>
  /// Shared empty list, holding the same contents as the parameterless constructor; Constr starts
  /// building from it.
  /// </summary>
  public static readonly UFEntityElems EMPTY = new UFEntityElems();
  public static readonly Schema SCHEMA = new Schema(typeof(UFEntityElems));
  public const String TYPE_NAME = "UFEntityElems";
  
  private readonly ObjectArray arr;
  
  private UFEntityElems(ObjectArray arr) {
    this.arr = arr;
  }
  
  public UFEntityElems() : this(ObjectArray.ZERO) 
  {
  }
  
  public virtual bool eq(UFEntityElems obj) {
    return arr.Equals(obj.arr);
  }
  
  public override bool Equals(Object obj) {
    return obj is UFEntityElems && eq((UFEntityElems) obj);
  }
  
  public virtual int size() {
    return arr.size();
  }
  
  /// <summary>
  /// Null elements are rejected here and in put and insert, so get can cast every stored item back
  /// to UFEntityElem.
  /// </summary>
  public virtual UFEntityElems add(UFEntityElem elem) {
    SchemaException.ensure(elem!=null);
    return new UFEntityElems(arr.add(elem));
  }
  
  public virtual UFEntityElems put(int i, UFEntityElem elem) {
    SchemaException.ensure(elem!=null);
    return new UFEntityElems(arr.put(i, elem));
  }
  
  public virtual UFEntityElems insert(int pos, UFEntityElem elem) {
    SchemaException.ensure(elem!=null);
    return new UFEntityElems(arr.insert(pos, elem));
  }
  
  public virtual UFEntityElems remove(int index) {
    return new UFEntityElems(arr.remove(index));
  }
  
  public virtual UFEntityElems move(int oldpos, int newpos) {
    return new UFEntityElems(arr.move(oldpos, newpos));
  }
  
  /// <summary>
  /// Appends obj's elements one at a time through add, creating a new intermediate instance for
  /// each; an empty obj returns the receiver itself.
  /// </summary>
  public virtual UFEntityElems concat(UFEntityElems obj) {
    UFEntityElems res = this;
    for (int i=0; i<obj.size(); i++)
    {
      res = res.add(obj.get(i));
    }
    return res;
  }
  
  public virtual UFEntityElem get(int ix) {
    UFEntityElem result=(UFEntityElem) arr.get(ix);
    return result;
  }
  
  public virtual int find(UFEntityElem elem) {
    return arr.find(elem);
  }
  
  public override String ToString() {
    StringBuilder buf=new StringBuilder();
    buf.Append("[");
    for (int i=0; i<size(); i++)
    {
      // Elements print through their own ToString with ", " between them, so two elements give
      // "[a, b]" and an empty list gives "[]".
      buf.Append(get(i));
      if(i<size()-1) buf.Append(", ");
    }
    buf.Append("]");
    return buf.ToString();
  }
  
  public override int GetHashCode() {
    return arr.GetHashCode();
  }
  
  public virtual SchemaTraverser traverser() {
    return new SchemaTraverser(new ElemsTraverser(this));
  }
  
  public static UFEntityElems.Constr constructor() {
    return new UFEntityElems.Constr();
  }
  
  public sealed class Constr {
    /// <summary>
    /// ElemsConstr replaces this as each element finishes, and isDone controls when dispose may
    /// return it.
    /// </summary>
    private UFEntityElems constructed=EMPTY;
    private bool isDone=false;
    
    public UntypedConstr asUntyped() {
        return new UntypedConstr(new ElemsConstr(this));
    }
    
    public UFEntityElems dispose() {
      SchemaException.ensure(isDone);
      return constructed;
    }
    
    public class ElemsConstr : ArrayConstr {
      private UFEntityElem.Constr nextOrNull;
      private readonly UFEntityElems.Constr owner;
      
      /// <summary>
      /// nextOrNull is not reset here; nextElemConstr overwrites it right afterwards, and the
      /// isDone check lets done run this only once.
      /// </summary>
      private void disposePrevious() {
        if(nextOrNull!=null) {
          owner.constructed=owner.constructed.add(nextOrNull.dispose());
        }
      }
      
      /// <summary>
      /// The returned constructor must be filled before the next call or done, because that is when
      /// it gets disposed.
      /// </summary>
      public virtual UntypedConstr nextElemConstr() {
        disposePrevious();
        nextOrNull=UFEntityElem.constructor();
        return nextOrNull.asUntyped();
      }
      
      /// <summary>
      /// A second done fails the ensure; calling done before any element was requested leaves the
      /// owner at EMPTY.
      /// </summary>
      public virtual void done() {
        SchemaException.ensure(!owner.isDone);
        disposePrevious();
        owner.isDone=true;
      }
      
      public ElemsConstr(UFEntityElems.Constr parameter1) {
        owner=parameter1;
        nextOrNull=null;
      }
    }
  }
  
  public class ElemsTraverser : ArrayTraverser {
    private int i;
    private readonly UFEntityElems owner;
    
    /// <summary>
    /// i moves forward first and the traverser of the element at the old index is returned, so i
    /// counts elements already handed out.
    /// </summary>
    public virtual SchemaTraverser next() {
      SchemaException.ensure(hasNext());
      this.i=this.i+1;
      return owner.get(this.i-1).traverser();
    }
    
    public virtual bool hasNext() {
      return this.i<owner.size();
    }
    
    public ElemsTraverser(UFEntityElems parameter1) {
      owner=parameter1;
      this.i=0;
    }
  }
}
}
