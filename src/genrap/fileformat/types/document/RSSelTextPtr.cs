/*
 * Holds an immutable pair of ints, parElemPos and charPos, with value equality, a cached hash and
 * a string form, and connects them to the schema runtime in both directions. For reading,
 * traverser wraps a FieldTraverser that hands out field 0 or 1 as an int SimpleVal. For building,
 * constructor returns a single-use Constr whose FieldConstr the runtime drives: nextFieldConstr
 * once per field in order, then done, after which Constr.dispose yields the instance. The set
 * methods never alter an instance; they return a new one with one field replaced.
 */
using System;


namespace genrap.fileformat.types.document {
/**
 * <code>RSSelTextPtr</code> represents an immutable instance of the <code>RSSelTextPtr</code>
 * schema type.
 * <p>
 * No additional documentation available.
 */
public class RSSelTextPtr : schema.runtime.datatypes.ImmObject {
  public static readonly schema.runtime.types.Schema SCHEMA=genrap.fileformat.types.document.SchemaClassImplementation.getSchema();
  public const String TYPE_NAME="RSSelTextPtr";

  private const int TYPE_HASH=1368471016;

  /// <summary>
  /// Lazily filled hash cache in which zero means not yet computed, which is why GetHashCode never
  /// stores zero; it is not readonly because GetHashCode fills it after construction.
  /// </summary>
  private int hash;

  private readonly int parElemPos;

  private readonly int charPos;

  private RSSelTextPtr(int parElemPos,int charPos)
  {
    hash=0;
    this.parElemPos=parElemPos;
    this.charPos=charPos;
  }

  /**
   * Accessor. Checked for nullness.
   */
  public static genrap.fileformat.types.document.RSSelTextPtr create(int parElemPos,int charPos)
  {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    return new genrap.fileformat.types.document.RSSelTextPtr(parElemPos,charPos);
  }

  /**
   * Accessor.
   */
  public virtual int getParElemPos()
  {
    return this.parElemPos;
  }

  /**
   * Accessor.
   */
  public virtual int getCharPos()
  {
    return this.charPos;
  }

  /**
   * Accessor. Checked for nullness.
   */
  public virtual genrap.fileformat.types.document.RSSelTextPtr setParElemPos(int parElemPos)
  {
    schema.runtime.err.SchemaException.ensure(true);
    // Returns a copy with only parElemPos replaced; this instance keeps its values, so callers
    // must use the returned object.
    return new genrap.fileformat.types.document.RSSelTextPtr(parElemPos,this.charPos);
  }

  /**
   * Accessor.
   */
  public virtual genrap.fileformat.types.document.RSSelTextPtr setCharPos(int charPos)
  {
    schema.runtime.err.SchemaException.ensure(true);
    return new genrap.fileformat.types.document.RSSelTextPtr(this.parElemPos,charPos);
  }

  /**
   * Implements Object.equals().
   */
  public override bool Equals(Object obj)
  {
    return (obj is genrap.fileformat.types.document.RSSelTextPtr && eq((genrap.fileformat.types.document.RSSelTextPtr)obj)) ? true : false;
  }

  /**
   * Implements ImmObject.eq().
   */
  public virtual bool eq(genrap.fileformat.types.document.RSSelTextPtr obj)
  {
    if (obj==null) return false;
    if (this==obj) return true;
    // Two instances are equal exactly when both ints match; GetHashCode reads only the same two
    // ints, so equal instances hash alike.
    return (eqParElemPos(this,obj) && eqCharPos(this,obj)) ? true : false;
  }

  private static bool eqParElemPos(genrap.fileformat.types.document.RSSelTextPtr o1,genrap.fileformat.types.document.RSSelTextPtr o2)
  {
    int val1=o1.getParElemPos();
    int val2=o2.getParElemPos();
    return val1==val2 ? true : false;
  }

  private static bool eqCharPos(genrap.fileformat.types.document.RSSelTextPtr o1,genrap.fileformat.types.document.RSSelTextPtr o2)
  {
    int val1=o1.getCharPos();
    int val2=o2.getCharPos();
    return val1==val2 ? true : false;
  }

  /**
   * Implements ImmObject.toString().
   */
  public override String ToString()
  {
    // Produces a brace-wrapped list of name=value pairs, e.g. parElemPos 3 and charPos 7 give
    // {parElemPos=3, charPos=7}.
    System.Text.StringBuilder sb=new System.Text.StringBuilder();
    sb.Append("{");
    sb.Append("parElemPos");
    sb.Append("=");
    sb.Append(getParElemPos());
    sb.Append(", ");
    sb.Append("charPos");
    sb.Append("=");
    sb.Append(getCharPos());
    sb.Append("}");
    return sb.ToString();
  }

  /**
   * Implements Object.hashCode().
   */
  public override int GetHashCode()
  {
    // Computed once and cached: TYPE_HASH is XORed with each field plus that field's own fixed
    // offset. A computed zero is replaced by TYPE_HASH, since a zero in the cache would read as
    // not yet computed and force recomputation on every call.
    if (this.hash==0) {
      int hash=TYPE_HASH;
      hash ^= parElemPos +(-744877644);
      hash ^= charPos +(-1664630834);
      this.hash=hash!=0 ? hash : TYPE_HASH;
    }
    return this.hash;
  }

  /**
   * Implements ImmObject.traverser().
   */
  public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
  {
    return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
  }

  /// <summary>
  /// Read-only view for the schema runtime: index 0 is parElemPos and 1 is charPos, each wrapped as
  /// an int SimpleVal, while any other index throws SchemaException; isDefault reports false for
  /// every index.
  /// </summary>
  private class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    private readonly RSSelTextPtr impl;

    public FieldTraverser(RSSelTextPtr impl)
    {
      this.impl=impl;
      if (impl==null) throw new System.NullReferenceException();
    }

    public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
    {
      switch (fieldIndex) {
      case 0:
        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(impl.getParElemPos()));
      case 1:
        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(impl.getCharPos()));
      default:
        throw schema.runtime.err.SchemaException.err();
      }
    }

    /**
     * Implements StructTraverser.isDefault().
     */
    public virtual bool isDefault(int fieldIndex)
    {
      return false;
    }
  }

  public static Constr constructor()
  {
    return new Constr();
  }

  /**
   * Non-thread-safe implementation of the constructor pattern.
   * Can be used for at most 1 invocation and needs synchronization
   * if the same instance is shared by several threads.
   */
  public class Constr {
    /// <summary>
    /// Number of fields started so far (0 to 2); field next-1 is the one whose sub-builder is still
    /// open, and the following nextFieldConstr or done call finalizes it.
    /// </summary>
    private int next=0;

    private bool isDone=false;

    /// <summary>
    /// Sub-builder for a field between its nextFieldConstr call and the next step; set back to null
    /// once its int is copied into the matching Val field.
    /// </summary>
    private schema.runtime.accessors.constructors.SimpleConstr parElemPosConstrOrNull=null;

    private schema.runtime.accessors.constructors.SimpleConstr charPosConstrOrNull=null;

    private int parElemPosVal;

    private int charPosVal;

    public Constr()
    {
    }

    /**
     * Implements ObjectConstr.untypedPatch().
     */
    public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
    {
      return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
    }

    /**
     * Accessor.
     */
    public virtual genrap.fileformat.types.document.RSSelTextPtr dispose()
    {
      // Fails unless done has run, so a partly filled builder cannot yield an instance whose
      // fields are still the default zero.
      schema.runtime.err.SchemaException.ensure(isDone);
      return genrap.fileformat.types.document.RSSelTextPtr.create(parElemPosVal,charPosVal);
    }

    private class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      private readonly Constr owner;

      /// <summary>
      /// Finalizes the field opened by the previous step: with next 0 nothing is open, with next 1
      /// the parElemPos builder is read into parElemPosVal, and with next 2 the charPos builder
      /// into charPosVal. The ensure checks fail if that builder was never created.
      /// </summary>
      private void disposePrevious()
      {
        switch (this.owner.next-1) {
        case -1:
          break;
        case 0:
          schema.runtime.err.SchemaException.ensure(this.owner.parElemPosConstrOrNull!=null);
          this.owner.parElemPosVal=this.owner.parElemPosConstrOrNull.dispose().asInt();
          this.owner.parElemPosConstrOrNull=null;
          break;
        case 1:
          schema.runtime.err.SchemaException.ensure(this.owner.charPosConstrOrNull!=null);
          this.owner.charPosVal=this.owner.charPosConstrOrNull.dispose().asInt();
          this.owner.charPosConstrOrNull=null;
          break;
        default:
          throw schema.runtime.err.SchemaException.err();
        }
      }

      /**
       * Implements StructConstr.nextFieldConstr().
       */
      public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
      {
        // Trace: the first call (next 0) disposes nothing, returns a parElemPos builder and leaves
        // next at 1; the second stores parElemPos, returns a charPos builder and leaves next at 2;
        // a third stores charPos, bumps next to 3 and then throws, after which the next==2 check
        // in done also fails.
        disposePrevious();
        int __temp_next;
        __temp_next=this.owner.next++;
        switch (__temp_next) {
        case 0:
          this.owner.parElemPosConstrOrNull=schema.runtime.accessors.constructors.SimpleConstr.create();
          return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.parElemPosConstrOrNull);
        case 1:
          this.owner.charPosConstrOrNull=schema.runtime.accessors.constructors.SimpleConstr.create();
          return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.charPosConstrOrNull);
        default:
          throw schema.runtime.err.SchemaException.err();
        }
      }

      /**
       * Implements StructConstr.skipOptField().
       */
      public virtual void skipNextOptField()
      {
        // Neither field is optional, so this always throws, though only after the previous field
        // is stored and next is incremented.
        disposePrevious();
        int __temp_next;
        __temp_next=this.owner.next++;
        throw schema.runtime.err.SchemaException.err();
      }

      /**
       * Implements StructConstr.skipDefField().
       */
      public virtual void skipNextDefField()
      {
        throw schema.runtime.err.SchemaException.err();
      }

      /**
       * Implements StructConstr.done().
       */
      public virtual void done()
      {
        // Rejects a second done and a builder that has not opened both fields, then stores charPos
        // and marks the builder finished for dispose.
        schema.runtime.err.SchemaException.ensure(!(this.owner.isDone));
        schema.runtime.err.SchemaException.ensure(this.owner.next==2);
        disposePrevious();
        this.owner.isDone=true;
      }

      public FieldConstr(Constr impl)
      {
        this.owner=impl;
        if (impl==null) throw new System.NullReferenceException();
      }
    }
  }
}
}
