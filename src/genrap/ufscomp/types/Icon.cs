/*
 * Represents an immutable icon kind as a tagged value. An integer variant picks one of twenty-four
 * kinds, and only variant 18 (param) carries a DataType payload. The constructors are private, so
 * each payload-free kind is the one shared static instance that its create method returns, while
 * createParam builds a new instance per call. The is methods test the tag and asParam unwraps the
 * payload. ToString, eq and GetHashCode dispatch on the tag and the payload, and the hash is
 * computed on first request and cached in the class's only mutable field.
 */
#pragma warning disable 109

using genrap.odl.intf.types.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.ufscomp.types {


/// schema type genrap.ufscomp.types.Icon
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Icon : ImmObject
{
  /// <summary>
  /// XORed into the hash of payload-free variants. It is also the fallback when the mixed hash
  /// comes out zero, so a cached hash is never zero.
  /// </summary>
  const int TYPE_HASH = 2273433;
  /// <summary>
  /// Filled lazily by GetHashCode; zero marks it as not yet computed.
  /// </summary>
  int hash;

  /// <summary>
  /// Tag in the range 0 to 23; each is method compares it against one fixed number.
  /// </summary>
  readonly int variant;
  /// <summary>
  /// Null for every variant except 18, where it holds the DataType passed to createParam.
  /// </summary>
  readonly object value;

  /// <summary>
  /// Builds a payload-free variant; only the static instances below call it.
  /// </summary>
  Icon(int variant)
  {
    hash = 0;
    this.variant = variant;
    value = null;
  }

  /// <summary>
  /// Builds a variant with a payload, checking through SchemaException.ensure that the value is
  /// non-null.
  /// </summary>
  Icon(int variant, object value)
  {
    hash = 0;
    SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }

  /// <summary>
  /// One shared instance per payload-free variant. Number 18 has none because param icons hold a
  /// value and are created per call.
  /// </summary>
  static readonly Icon CONST_BULLET = new Icon(0);

  static readonly Icon CONST_FUNC = new Icon(1);

  static readonly Icon CONST_FUNCWITHUFNAME = new Icon(2);

  static readonly Icon CONST_FOLDER = new Icon(3);

  static readonly Icon CONST_FUNPARAM = new Icon(4);

  static readonly Icon CONST_GRIDWITHUFNAME = new Icon(5);

  static readonly Icon CONST_ENTITY = new Icon(6);

  static readonly Icon CONST_STACKENTITY = new Icon(7);

  static readonly Icon CONST_GROUP = new Icon(8);

  static readonly Icon CONST_COLUMNWITHUFNAME = new Icon(9);

  static readonly Icon CONST_COLUMNS = new Icon(10);

  static readonly Icon CONST_UFEXPR = new Icon(11);

  static readonly Icon CONST_RELATEDGRIDWITHUFNAMEONEONE = new Icon(12);

  static readonly Icon CONST_RELATEDGRIDWITHUFNAMEONEMANY = new Icon(13);

  static readonly Icon CONST_RELATEDGRIDONEONE = new Icon(14);

  static readonly Icon CONST_RELATEDGRIDONEMANY = new Icon(15);

  static readonly Icon CONST_ADDEDRELATEDGRIDONEONE = new Icon(16);

  static readonly Icon CONST_ADDEDRELATEDGRIDONEMANY = new Icon(17);

  static readonly Icon CONST_PARAMENTITY = new Icon(19);

  static readonly Icon CONST_USERQUERY = new Icon(20);

  static readonly Icon CONST_RETRIEVING = new Icon(21);

  static readonly Icon CONST_ADDEDRELATEDGRID = new Icon(22);

  static readonly Icon CONST_USERQUERYWITHUFNAME = new Icon(23);

  /// <summary>
  /// Returns the shared instance, so repeated calls give the same reference and eq succeeds at its
  /// reference check.
  /// </summary>
  public static Icon createBullet()
  {
    return CONST_BULLET;
  }

  public static Icon createFunc()
  {
    return CONST_FUNC;
  }

  public static Icon createFuncWithUfName()
  {
    return CONST_FUNCWITHUFNAME;
  }

  public static Icon createFolder()
  {
    return CONST_FOLDER;
  }

  public static Icon createFunParam()
  {
    return CONST_FUNPARAM;
  }

  public static Icon createGridWithUfName()
  {
    return CONST_GRIDWITHUFNAME;
  }

  public static Icon createEntity()
  {
    return CONST_ENTITY;
  }

  public static Icon createStackEntity()
  {
    return CONST_STACKENTITY;
  }

  public static Icon createGroup()
  {
    return CONST_GROUP;
  }

  public static Icon createColumnWithUfName()
  {
    return CONST_COLUMNWITHUFNAME;
  }

  public static Icon createColumns()
  {
    return CONST_COLUMNS;
  }

  public static Icon createUfExpr()
  {
    return CONST_UFEXPR;
  }

  public static Icon createRelatedGridWithUfNameOneOne()
  {
    return CONST_RELATEDGRIDWITHUFNAMEONEONE;
  }

  public static Icon createRelatedGridWithUfNameOneMany()
  {
    return CONST_RELATEDGRIDWITHUFNAMEONEMANY;
  }

  public static Icon createRelatedGridOneOne()
  {
    return CONST_RELATEDGRIDONEONE;
  }

  public static Icon createRelatedGridOneMany()
  {
    return CONST_RELATEDGRIDONEMANY;
  }

  public static Icon createAddedRelatedGridOneOne()
  {
    return CONST_ADDEDRELATEDGRIDONEONE;
  }

  public static Icon createAddedRelatedGridOneMany()
  {
    return CONST_ADDEDRELATEDGRIDONEMANY;
  }

  /// <summary>
  /// Allocates a new Icon on each call. Two param icons built from equal DataType values are
  /// distinct objects, yet eq and Equals report them equal.
  /// </summary>
  public static Icon createParam(DataType value)
  {
    return new Icon(18, value);
  }

  public static Icon createParamEntity()
  {
    return CONST_PARAMENTITY;
  }

  public static Icon createUserQuery()
  {
    return CONST_USERQUERY;
  }

  public static Icon createRetrieving()
  {
    return CONST_RETRIEVING;
  }

  public static Icon createAddedRelatedGrid()
  {
    return CONST_ADDEDRELATEDGRID;
  }

  public static Icon createUserQueryWithUfName()
  {
    return CONST_USERQUERYWITHUFNAME;
  }

  public virtual bool isBullet()
  {
    return variant == 0;
  }

  public virtual bool isFunc()
  {
    return variant == 1;
  }

  public virtual bool isFuncWithUfName()
  {
    return variant == 2;
  }

  public virtual bool isFolder()
  {
    return variant == 3;
  }

  public virtual bool isFunParam()
  {
    return variant == 4;
  }

  public virtual bool isGridWithUfName()
  {
    return variant == 5;
  }

  public virtual bool isEntity()
  {
    return variant == 6;
  }

  public virtual bool isStackEntity()
  {
    return variant == 7;
  }

  public virtual bool isGroup()
  {
    return variant == 8;
  }

  public virtual bool isColumnWithUfName()
  {
    return variant == 9;
  }

  public virtual bool isColumns()
  {
    return variant == 10;
  }

  public virtual bool isUfExpr()
  {
    return variant == 11;
  }

  public virtual bool isRelatedGridWithUfNameOneOne()
  {
    return variant == 12;
  }

  public virtual bool isRelatedGridWithUfNameOneMany()
  {
    return variant == 13;
  }

  public virtual bool isRelatedGridOneOne()
  {
    return variant == 14;
  }

  public virtual bool isRelatedGridOneMany()
  {
    return variant == 15;
  }

  public virtual bool isAddedRelatedGridOneOne()
  {
    return variant == 16;
  }

  public virtual bool isAddedRelatedGridOneMany()
  {
    return variant == 17;
  }

  public virtual bool isParam()
  {
    return variant == 18;
  }

  /// <summary>
  /// Checks through SchemaException.ensure that the tag is 18 before casting the payload. On any
  /// other variant the check is reached before the cast, whose payload would be null.
  /// </summary>
  public virtual DataType asParam()
  {
    SchemaException.ensure(isParam());
    return (DataType)value;
  }

  public virtual bool isParamEntity()
  {
    return variant == 19;
  }

  public virtual bool isUserQuery()
  {
    return variant == 20;
  }

  public virtual bool isRetrieving()
  {
    return variant == 21;
  }

  public virtual bool isAddedRelatedGrid()
  {
    return variant == 22;
  }

  public virtual bool isUserQueryWithUfName()
  {
    return variant == 23;
  }

  public virtual void match()
  {
    if (isBullet()) {
    }

    else if (isFunc()) {
    }

    else if (isFuncWithUfName()) {
    }

    else if (isFolder()) {
    }

    else if (isFunParam()) {
    }

    else if (isGridWithUfName()) {
    }

    else if (isEntity()) {
    }

    else if (isStackEntity()) {
    }

    else if (isGroup()) {
    }

    else if (isColumnWithUfName()) {
    }

    else if (isColumns()) {
    }

    else if (isUfExpr()) {
    }

    else if (isRelatedGridWithUfNameOneOne()) {
    }

    else if (isRelatedGridWithUfNameOneMany()) {
    }

    else if (isRelatedGridOneOne()) {
    }

    else if (isRelatedGridOneMany()) {
    }

    else if (isAddedRelatedGridOneOne()) {
    }

    else if (isAddedRelatedGridOneMany()) {
    }

    else if (isParam()) {
    }

    else if (isParamEntity()) {
    }

    else if (isUserQuery()) {
    }

    else if (isRetrieving()) {
    }

    else if (isAddedRelatedGrid()) {
    }

    else if (isUserQueryWithUfName()) {
    }

    else {
      throw ocean.common.Err.errM(this);
    }

  }

  public virtual void matchUnpack()
  {
    if (isBullet()) {
    }

    else if (isFunc()) {
    }

    else if (isFuncWithUfName()) {
    }

    else if (isFolder()) {
    }

    else if (isFunParam()) {
    }

    else if (isGridWithUfName()) {
    }

    else if (isEntity()) {
    }

    else if (isStackEntity()) {
    }

    else if (isGroup()) {
    }

    else if (isColumnWithUfName()) {
    }

    else if (isColumns()) {
    }

    else if (isUfExpr()) {
    }

    else if (isRelatedGridWithUfNameOneOne()) {
    }

    else if (isRelatedGridWithUfNameOneMany()) {
    }

    else if (isRelatedGridOneOne()) {
    }

    else if (isRelatedGridOneMany()) {
    }

    else if (isAddedRelatedGridOneOne()) {
    }

    else if (isAddedRelatedGridOneMany()) {
    }

    else if (isParam()) {
      DataType _param = asParam();
    }

    else if (isParamEntity()) {
    }

    else if (isUserQuery()) {
    }

    else if (isRetrieving()) {
    }

    else if (isAddedRelatedGrid()) {
    }

    else if (isUserQueryWithUfName()) {
    }

    else {
      throw ocean.common.Err.errM(this);
    }

  }

  /// <summary>
  /// Returns a fixed lowercase name for each payload-free variant, and param(...) around the
  /// DataType's text for variant 18. A tag matching no branch throws the exception from
  /// SchemaException.err().
  /// </summary>
  public override string ToString()
  {
    if (isBullet()) {
      return "bullet";
    }
    else if (isFunc()) {
      return "func";
    }
    else if (isFuncWithUfName()) {
      return "funcWithUfName";
    }
    else if (isFolder()) {
      return "folder";
    }
    else if (isFunParam()) {
      return "funParam";
    }
    else if (isGridWithUfName()) {
      return "gridWithUfName";
    }
    else if (isEntity()) {
      return "entity";
    }
    else if (isStackEntity()) {
      return "stackEntity";
    }
    else if (isGroup()) {
      return "group";
    }
    else if (isColumnWithUfName()) {
      return "columnWithUfName";
    }
    else if (isColumns()) {
      return "columns";
    }
    else if (isUfExpr()) {
      return "ufExpr";
    }
    else if (isRelatedGridWithUfNameOneOne()) {
      return "relatedGridWithUfNameOneOne";
    }
    else if (isRelatedGridWithUfNameOneMany()) {
      return "relatedGridWithUfNameOneMany";
    }
    else if (isRelatedGridOneOne()) {
      return "relatedGridOneOne";
    }
    else if (isRelatedGridOneMany()) {
      return "relatedGridOneMany";
    }
    else if (isAddedRelatedGridOneOne()) {
      return "addedRelatedGridOneOne";
    }
    else if (isAddedRelatedGridOneMany()) {
      return "addedRelatedGridOneMany";
    }
    else if (isParam()) {
      // StringBuffer.append(Object) inserts the DataType's string form between the parentheses,
      // giving param(X) where X is that text.
      return new java.lang.StringBuffer().append("param(").append(asParam()).append(")").ToString();
    }
    else if (isParamEntity()) {
      return "paramEntity";
    }
    else if (isUserQuery()) {
      return "userQuery";
    }
    else if (isRetrieving()) {
      return "retrieving";
    }
    else if (isAddedRelatedGrid()) {
      return "addedRelatedGrid";
    }
    else if (isUserQueryWithUfName()) {
      return "userQueryWithUfName";
    }
    else {
      throw SchemaException.err();
    }

  }

  /// <summary>
  /// Two icons are equal when their tags match and their payloads are either both null or equal by
  /// Equals. Differing tags are never equal, whatever the payload.
  /// </summary>
  public virtual bool eq(Icon obj)
  {
    if (obj == null) return false;
    if (this == obj) return true;
    if (variant == obj.variant) {
      // Payload-free variants have null on both sides, so the tag alone decides.
      if (value == null) return obj.value == null;
      return obj.value != null && value.Equals(obj.value);
    }

    return false;
  }

  public override bool Equals(object obj)
  {
    return obj is Icon && eq((Icon)obj);
  }

  /// <summary>
  /// Starts from a tag-based base and XORs in either the payload hash or TYPE_HASH, then caches the
  /// result. For example, variant 1 gives 1 * (1 - 79) + 1601 = 1523 and variant 3 gives 3 * (3 -
  /// 79) + 1601 = 1373, both before mixing.
  /// </summary>
  public override int GetHashCode()
  {
    if (hash == 0) {
      hash = variant * (variant - 79) + 1601;
      if (value != null) {
        // A string payload is hashed with StringImpl.hashCode and any other payload with
        // ObjectImpl.hashCode.
        hash = hash ^ (!(value is string) ? ObjectImpl.hashCode(value) : StringImpl.hashCode((string)value));
      }
      else {
        hash ^= TYPE_HASH;
      }

      // Zero is the not-computed marker, so a zero result is replaced with TYPE_HASH; otherwise it
      // would be recomputed on every call.
      hash = hash != 0 ? hash : TYPE_HASH;
    }

    return hash;
  }

  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(4227077)]
  public virtual new object MemberwiseClone()
  {
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
} // genrap.ufscomp.types
