/*
 * Holds an ordered list of paragraph elements on top of ObjectArray, with each change returning a
 * new RSParElems instead of altering the current one. Constr assembles a list one element at a
 * time through the schema runtime's array constructor protocol, and ArrayTraverserImpl walks the
 * elements in index order, handing out each element's own traverser.
 */
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using java.lang;
namespace genrap.fileformatold.types.document {
  
  
public class RSParElems : schema.runtime.datatypes.ImmObject {
  /// <summary>
  /// Shared empty list; the no-argument constructor and Constr both start from an empty array.
  /// </summary>
  public static readonly RSParElems EMPTY = new RSParElems();
  public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSParElems));
  public const  string TYPE_NAME = "RSParElems";
  private readonly       ObjectArray arr;
  private        RSParElems(ObjectArray arr) {
    this.arr = arr; }
  public         RSParElems() : this(ObjectArray.ZERO) {  }
  public virtual bool eq(RSParElems obj) {
    return this.arr.Equals(obj.arr); }
  public override bool Equals(object obj) {
    return obj is RSParElems && this.eq((RSParElems) obj); }
  public virtual int size() {
    return this.arr.size(); }
  /// <summary>
  /// add, put and insert reject null elements, so get never returns null for an index in range.
  /// </summary>
  public virtual RSParElems add(RSParElem elem) {
    SchemaException.ensure(elem != null);
    return new RSParElems(this.arr.add(elem)); }
  public virtual RSParElems put(int i, RSParElem elem) {
    SchemaException.ensure(elem != null);
    return new RSParElems(this.arr.put(i, elem)); }
  public virtual RSParElems insert(int pos, RSParElem elem) {
    SchemaException.ensure(elem != null);
    return new RSParElems(this.arr.insert(pos, elem)); }
  public virtual RSParElems remove(int index) {
    return new RSParElems(this.arr.remove(index)); }
  public virtual RSParElems move(int oldpos, int newpos) {
    return new RSParElems(this.arr.move(oldpos, newpos)); }
  /// <summary>
  /// Appends the argument's elements one at a time with add, creating a new list on each step;
  /// joining lists of 2 and 3 elements gives one of 5.
  /// </summary>
  public virtual RSParElems concat(RSParElems obj) {
    RSParElems a = this;
    for (int i = 0; i < obj.size(); i++) { a = a.add(obj.get(i)); }
    return a; }
  public virtual RSParElem get(int ix) {
    return (RSParElem) this.arr.get(ix); }
  public virtual int find(RSParElem elem) {
    return this.arr.find(elem); }
  /// <summary>
  /// Formats the list as elements joined by a comma and a space inside brackets, for example [a,
  /// b].
  /// </summary>
  public override string ToString() {
    java.lang.StringBuffer b = new java.lang.StringBuffer();
    b.append("[");
    for (int i = 0; i < this.size(); i++) {
      b.append(this.get(i));
      if (i < this.size() - 1) {
        b.append(", "); } }
    b.append("]");
    return b.ToString(); }
  public override int GetHashCode() {
    return this.arr.GetHashCode(); }
  public virtual SchemaTraverser traverser() {
    return new SchemaTraverser(new ArrayTraverserImpl(this)); }
  public static  Constr constructor() {
    return new Constr(); }
  /// <summary>
  /// constructed starts as EMPTY and grows by one for each element finished; dispose succeeds only
  /// after done.
  /// </summary>
  public class Constr {
    private RSParElems constructed;
    private bool isDone;
    public              Constr() {
      this.constructed = RSParElems.EMPTY;
      this.isDone = false; }
    public virtual UntypedConstr asUntyped() {
      return new UntypedConstr(new ArrayConstrImpl(this)); }
    public virtual RSParElems dispose() {
      SchemaException.ensure(this.isDone);
      return this.constructed; }
    public class                         ArrayConstrImpl : ArrayConstr {
      private RSParElem.Constr nextOrNull;
      private Constr owner;
      /// <summary>
      /// An element's builder is only disposed once the caller moves on, either by asking for the
      /// next element or by calling done, so elements are appended in the order they were opened.
      /// </summary>
      private void disposePrevious() {
        if (this.nextOrNull != null) {
          this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose()); } }
      public virtual UntypedConstr nextElemConstr() {
        this.disposePrevious();
        this.nextOrNull = RSParElem.constructor();
        return this.nextOrNull.asUntyped(); }
      /// <summary>
      /// Flushes the last pending element before marking the list complete; a second call fails the
      /// isDone check.
      /// </summary>
      public virtual void done() {
        SchemaException.ensure(!this.owner.isDone);
        this.disposePrevious();
        this.owner.isDone = true; }
      public ArrayConstrImpl(Constr a) {
        this.owner = a;
        this.nextOrNull = null; }  } }
  public class ArrayTraverserImpl : ArrayTraverser {
    private int index;
    private RSParElems elems;
    /// <summary>
    /// Advances the index before reading, so the element returned is the one at the old index;
    /// calling past the end fails the hasNext check.
    /// </summary>
    public virtual SchemaTraverser next() {
      SchemaException.ensure(this.hasNext());
      this.index++;
      return this.elems.get(this.index - 1).traverser(); }
    public virtual bool hasNext() {
      return this.index < this.elems.size(); }
    public ArrayTraverserImpl(RSParElems a) {
      this.elems = a;
      this.index = 0; }  } }
}
