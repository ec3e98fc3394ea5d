/*
 * Represents an immutable pair of two required strings, col1 and col2, compared and hashed by
 * value. create and the two copying setters reject null and return new instances, since the fields
 * are readonly. Constr and its StructBuilder rebuild a value field by field in a fixed order, col1
 * then col2. FieldTraverser reads a value back by the same indexes, so both sides agree on field
 * numbering.
 */
using System;
namespace genrap.fileformat.types.expr {
    using System;

    /**
     * @jword.type.property expr.EqCond
     * 
     */
    public class EqCond: schema.runtime.datatypes.ImmObject {

  /*** PUBLIC_API start ***/

  public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EqCond));

   /** @jword.md.attribute disabled=true */
  public const String TYPE_NAME = "EqCond";

   /** @jword.md.attribute disabled=true */
  private const int TYPE_HASH = 2081875470;
  /// <summary>
  /// Lazily computed hash, where 0 means not yet computed.
  /// </summary>
  private int hash;

  private readonly String col1;
  private readonly String col2;


  /// <summary>
  /// Performs no null checks itself, because create and both setters check before calling it.
  /// </summary>
  private EqCond(String col1, String col2)
  {
    this.hash = 0;
    this.col1 = col1;
    this.col2 = col2;
  }

  public static EqCond create(String col1, String col2)
  {
    schema.runtime.err.SchemaException.ensure(col1 != null);
    schema.runtime.err.SchemaException.ensure(col2 != null);

    return new EqCond(col1, col2);
  }


  /**
   * Returns the `col1` property of this value which is of the type `name`.
   */
  public virtual String getCol1()
  {
    return this.col1;
  }

  /**
   * Returns the `col2` property of this value which is of the type `name`.
   */
  public virtual String getCol2()
  {
    return this.col2;
  }

  /**
   * Returns a copy of this value with the property `col1` set to `col1`.
   */
  public virtual EqCond setCol1(String col1)
  {
    schema.runtime.err.SchemaException.ensure(col1 != null);

    // Keeps the current col2 and replaces only col1 in the new instance.
    return new EqCond(col1, col2);
  }

  /**
   * Returns a copy of this value with the property `col2` set to `col2`.
   */
  public virtual EqCond setCol2(String col2)
  {
    schema.runtime.err.SchemaException.ensure(col2 != null);

    // Keeps the current col1 and replaces only col2 in the new instance.
    return new EqCond(col1, col2);
  }

  /**
   * Returns `true` if `this` value is equal to `obj`
   */
  public override bool Equals(Object obj)
  {
    return obj is EqCond && eq((EqCond)obj);
  }

  public virtual bool eq(EqCond obj)
  {
    // Equal when both columns match under String.Equals, which compares ordinally and is
    // case-sensitive.
    return
      (obj != null) &&
      (
        (this == obj) ||
        (
          eqCol1(this, obj) &&
          eqCol2(this, obj)
        )
      );
  }

  private static bool eqCol1(EqCond o1, EqCond o2)
  {
    String o11 = o1.getCol1();
    String o21 = o2.getCol1();

    return o11 == null ? o21 == null : o11.Equals(o21);
  }

  private static bool eqCol2(EqCond o1, EqCond o2)
  {
    String o12 = o1.getCol2();
    String o22 = o2.getCol2();

    return o12 == null ? o22 == null : o12.Equals(o22);
  }

  public override String ToString()
  {
    java.lang.StringBuffer sb = new java.lang.StringBuffer();

     sb.append("{");
     sb.append("col1=");
     sb.append(getCol1());
     sb.append(", ");
     sb.append("col2=");
     sb.append(getCol2());
     sb.append("}");

    return sb.ToString();
  }

  public override int GetHashCode()
  {
    if (hash == 0) {
      int result = TYPE_HASH;
      // Each column's string hash is offset by a different constant before the XOR, so identical
      // strings in col1 and col2 do not cancel each other out.
      result ^= (com.ms.vjsharp.lang.StringImpl.hashCode(col1) + -606139391);
      result ^= (com.ms.vjsharp.lang.StringImpl.hashCode(col2) + -606139390);
      // A result of 0 is replaced by TYPE_HASH to keep 0 free as the not-yet-computed marker.
      this.hash = (result != 0) ? result : TYPE_HASH;
    }

    return hash;
  }

    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
    {
        return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
    }

  public static EqCond.Constr constructor()
  {
    return new EqCond.Constr();
  }

  /*** PUBLIC_API end ***/

  /*** ACCESSOR_API start ***/


    public class Constr {
    /// <summary>
    /// Number of fields started so far: 0 before the first nextFieldConstr call and 2 once col2 has
    /// been started.
    /// </summary>
    private int next;
    /// <summary>
    /// Set by StructBuilder.done and required by dispose.
    /// </summary>
    private bool isDone;

    private schema.runtime.accessors.constructors.SimpleConstr col1ConstrOrNull = null;
    private schema.runtime.accessors.constructors.SimpleConstr col2ConstrOrNull = null;

    /// <summary>
    /// Column values read out of the sub-constructors by disposePrevious.
    /// </summary>
    private String col1Val;
    private String col2Val;

    public Constr() {
      this.next = 0;
      this.isDone = false;
    }

    public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
    {
      return new schema.runtime.accessors.constructors.UntypedConstr(new StructBuilder(this));
    }

    public virtual EqCond dispose()
    {
      schema.runtime.err.SchemaException.ensure(isDone);
      // Goes through create, so a field that ended up null still fails its null check.
      return EqCond.create(col1Val, col2Val);
    }

    public class StructBuilder : schema.runtime.accessors.constructors.StructConstr {

      private EqCond.Constr constr;


      /// <summary>
      /// Finalizes the field started last, at index next - 1, by copying its string into col1Val or
      /// col2Val and clearing its sub-constructor; with next at 0 there is nothing to finalize.
      /// </summary>
      private void disposePrevious()
      {
        switch (constr.next - 1) {
          case -1:
            break;
          case 0:
            schema.runtime.err.SchemaException.ensure(constr.col1ConstrOrNull != null);
            constr.col1Val = constr.col1ConstrOrNull.dispose().asString();
            constr.col1ConstrOrNull = null;
            break;
          case 1:
            schema.runtime.err.SchemaException.ensure(constr.col2ConstrOrNull != null);
            constr.col2Val = constr.col2ConstrOrNull.dispose().asString();
            constr.col2ConstrOrNull = null;
            break;
          default:
            throw schema.runtime.err.SchemaException.err();
        }
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
      {
        this.disposePrevious();
        // The first call finalizes nothing and starts col1 as next goes from 0 to 1. The second
        // finalizes col1 and starts col2 as next goes from 1 to 2. A third finalizes col2 and then
        // throws at index 2.
        int index = constr.next++;
        switch (index) {
          case 0:
            constr.col1ConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
            return new schema.runtime.accessors.constructors.UntypedConstr(constr.col1ConstrOrNull);
          case 1:
            constr.col2ConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
            return new schema.runtime.accessors.constructors.UntypedConstr(constr.col2ConstrOrNull);
          default:
            throw schema.runtime.err.SchemaException.err();
        }
      }

      /// <summary>
      /// Both fields are required, so this path ends in a SchemaException.
      /// </summary>
      public virtual void skipNextOptField()
      {
        this.disposePrevious();
        constr.next++;
          throw schema.runtime.err.SchemaException.err();
      }

      /// <summary>
      /// Neither field has a default value, so this always throws.
      /// </summary>
      public virtual void skipNextDefField()
      {
          throw schema.runtime.err.SchemaException.err();
      }

      public virtual void done()
      {
        // Accepts exactly two started fields and a single done call; the final disposePrevious
        // stores col2, which otherwise would only be stored when starting another field.
        schema.runtime.err.SchemaException.ensure(!constr.isDone);
        schema.runtime.err.SchemaException.ensure(constr.next == 2);
        this.disposePrevious();
        constr.isDone = true;
      }

      public StructBuilder(EqCond.Constr constr) : base() {
        this.constr = constr;
      }
    }

  }


  public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {

    private EqCond owner;


    public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
    {
      // Index 0 is col1 and index 1 is col2, the same order in which StructBuilder fills them.
      switch (fieldIndex) {
        case 0:
          return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getCol1()));
        case 1:
          return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getCol2()));
        default:
          throw schema.runtime.err.SchemaException.err();
      }
    }

    public virtual bool isDefault(int fieldIndex)
    {
      // Neither field has a default, which matches skipNextDefField rejecting every skip.
      return false;
    }

    public FieldTraverser(EqCond owner) : base() {
      this.owner = owner;
    }
  }

    /*** ACCESSOR_API end ***/
  }
}
