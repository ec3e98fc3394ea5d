/*
 * Holds an immutable, ordered list of ContextMenuActivatorSet values backed by an ObjectArray.
 * Every modifier returns a new instance instead of assigning to arr. Elements are read back by
 * index, or walked through ElemTraverser, which passes each element's own traverser to a
 * SchemaTraverser. To build a list from a stream, use Constr: each nextElemConstr call finishes
 * the previous element and starts a new one, done adds the last one, and dispose then returns the
 * list.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.ui;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace genrap.fileformat.ui {

// / <summary>SRC:ImmArray</summary>

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ContextMenuActivatorSets : ImmObject {
  
  public static readonly schema.runtime.types.Schema SCHEMA = new ContextMenuActivatorSets_Schema();
  /// <summary>
  /// Shared empty list that every Constr starts from, so each construction begins with zero
  /// elements.
  /// </summary>
  public static readonly ContextMenuActivatorSets EMPTY = new ContextMenuActivatorSets();
  
  public const System.String TYPE_NAME = "ContextMenuActivatorSets";
  
  /// <summary>
  /// Never reassigned; add, put, insert, remove and move each wrap the ObjectArray they get back in
  /// a new instance.
  /// </summary>
  private readonly ObjectArray arr;
  
  private ContextMenuActivatorSets(ObjectArray arr) {
    this.arr = arr;
  }
  
  public ContextMenuActivatorSets() : this(ObjectArray.ZERO) {
  }
  
  public virtual bool eq(ContextMenuActivatorSets obj) {
    return arr.Equals(obj.arr);
  }
  
  /// <summary>
  /// The is test fails for null, so eq is only reached with a real instance; eq itself reads
  /// obj.arr without checking for null.
  /// </summary>
  public override bool Equals(System.Object obj) {
    return (((obj is ContextMenuActivatorSets) && eq((ContextMenuActivatorSets)obj))?1:0) != 0;
  }
  
  public virtual int size() {
    return arr.size();
  }
  /// <summary>
  /// These three methods reject null elements before touching arr.
  /// </summary>
  public virtual ContextMenuActivatorSets add(ContextMenuActivatorSet elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return (new ContextMenuActivatorSets(arr.add(elem)));
  }
  public virtual ContextMenuActivatorSets put(int i,ContextMenuActivatorSet elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return (new ContextMenuActivatorSets(arr.put(i, elem)));
  }
  public virtual ContextMenuActivatorSets insert(int pos,ContextMenuActivatorSet elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return (new ContextMenuActivatorSets(arr.insert(pos, elem)));
  }
  public virtual ContextMenuActivatorSets remove(int index) {
    return new ContextMenuActivatorSets(arr.remove(index));
  }
  public virtual ContextMenuActivatorSets move(int oldpos,int newpos) {
    return new ContextMenuActivatorSets(arr.move(oldpos, newpos));
  }
  
  /// <summary>SRC:Concat</summary>
  public virtual ContextMenuActivatorSets concat(ContextMenuActivatorSets obj) {
    // Appends obj's elements in order with add, creating one new instance per element; an empty
    // obj returns this itself.
    ContextMenuActivatorSets result = this;
    int len = obj.size();
    for(int i = 0;i<len;i++){
      result = result.add(obj.get(i));
    }
    return result;
  }
  
  public virtual ContextMenuActivatorSet get(int ix) {
    // The cast holds for elements stored through add, put and insert, which accept only
    // ContextMenuActivatorSet.
    return (ContextMenuActivatorSet)(arr.get(ix));
  }
  public virtual int find(ContextMenuActivatorSet elem) {
    return arr.find(elem);
  }

  public override System.String ToString() {
    
    StringBuffer result = new StringBuffer();
    result.append("[");
    int len = size();
    for(int i = 0;i<len;i++){
      result.append(get(i));
      // The separator goes only between elements, so two elements give "[a, b]" and an empty list
      // gives "[]".
      if(i<len-1){
        result.append(", ");
      }
    }
    result.append("]");
    return result.ToString();
  }
  
  /// <summary>
  /// Uses arr's hash, which matches eq because eq also compares arr.
  /// </summary>
  public override int GetHashCode() {
    return arr.GetHashCode();
  }
  public virtual SchemaTraverser traverser() {
    return new SchemaTraverser(new ElemTraverser(this));
  }
  public class ElemTraverser : ArrayTraverser {
    
    private int pos;
    [EditorBrowsable(EditorBrowsableState.Never)] private ContextMenuActivatorSets _target;

    public ElemTraverser ( ContextMenuActivatorSets _target ) {
      if ( _target == null ) { throw new  java.lang.NullPointerException("Cannot execute method for null target"); }
      this._target = _target;
      pos = 0;
    }
    public virtual SchemaTraverser next() {
      schema.runtime.err.SchemaException.ensure(hasNext());
      // pos is advanced first, so pos-1 is the element being returned; with three elements,
      // successive calls return indexes 0, 1 and 2, after which hasNext is false.
      pos++;
      return _target.get(pos-1).traverser();
    }
  
    public virtual bool hasNext() {
      return (((pos<_target.size())?1:0)) != 0;
    }
  }
  
  public static Constr constructor() {
    return new Constr();
  }
  public class Constr {
    private ContextMenuActivatorSets constructed;
    private bool isDone;
    public Constr() {
      constructed = EMPTY;
      isDone = false;
    }
    public virtual UntypedConstr asUntyped() {
      return new UntypedConstr(new ElemConstr(this));
    }
    public class ElemConstr : ArrayConstr {
      /// <summary>
      /// Constructor of the element currently being built; null until the first nextElemConstr
      /// call.
      /// </summary>
      private ContextMenuActivatorSet.Constr nextOrNull;

      [EditorBrowsable(EditorBrowsableState.Never)] private ContextMenuActivatorSets.Constr _target;
      
      private void disposePrevious() {
        if(nextOrNull!=null){
          // Finishes the pending element and appends it to the list held by the outer Constr.
          _target.constructed = _target.constructed.add(nextOrNull.dispose());
        }
      }
      public virtual UntypedConstr nextElemConstr() {
        // The previous element is flushed before the next one starts, so nextElemConstr,
        // nextElemConstr, done yields two elements in the order they were begun.
        disposePrevious();
        nextOrNull = genrap.fileformat.ui.ContextMenuActivatorSet.constructor();
        return nextOrNull.asUntyped();
      }
      public virtual void done() {
        // A second done fails this check instead of appending the last element again.
        schema.runtime.err.SchemaException.ensure(_target.isDone == false);
        disposePrevious();
        _target.isDone = true;
      }

      public ElemConstr ( ContextMenuActivatorSets.Constr _target ) {
        if ( _target == null ) { throw new  java.lang.NullPointerException("Cannot execute method for null target"); }
        this._target = _target;
        nextOrNull = null;
      }
    }
    public virtual ContextMenuActivatorSets dispose() {
      // done must already have run; otherwise the last pending element would be missing from the
      // result.
      schema.runtime.err.SchemaException.ensure(isDone);
      return constructed;
    }
  }
}
}
