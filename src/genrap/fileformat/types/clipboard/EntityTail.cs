/*
 * Holds an immutable record of eight values (kind, ident, tailType, cutPath, rootPath, maxTailQty,
 * the allowIterGroup flag and an optional ufname) and gives schema code generic ways to read and
 * build it. create and the set methods check for null and produce new instances, so a value is
 * never changed in place; only the cached hash is written after construction. Equality compares
 * all eight fields, and GetHashCode mixes them once and caches the result. FieldTraverser exposes
 * the fields by index 0 to 7 for reading. Constr with FieldConstr builds an instance in that same
 * index order: fields are opened one at a time, done checks that all eight were handled, and
 * dispose then passes the collected values to create.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.types;
/*PROTECTED REGION ID(1468925071685) ENABLED START*/
/*PROTECTED REGION END*/

namespace genrap.fileformat.types.clipboard
{
  /// <summary>
  /// Every data field is readonly, so a changed value always comes from create, a set method or
  /// Constr.dispose, each of which builds a new instance.
  /// </summary>
  public class EntityTail : ImmObject
  {
    /// <summary>
    /// Schema this type is registered under, taken from CompanySchema.UzySchema.
    /// </summary>
    public static readonly Schema SCHEMA/*PROTECTED REGION ID(SCHEMA1468925071685) ENABLED START*/ = CompanySchema.UzySchema/*PROTECTED REGION END*/;
    public const string TYPE_NAME = "EntityTail";

    /// <summary>
    /// Seed for GetHashCode, and also its replacement when the mixed result is 0, so a computed
    /// hash is never 0.
    /// </summary>
    private const int TYPE_HASH = 510443251;

    /// <summary>
    /// Lazy hash cache: 0 means not yet computed, and GetHashCode fills it on the first call.
    /// </summary>
    private int hash = 0;

    private readonly TailKind kind;

    private readonly TailIdent ident;

    private readonly global::genrap.fileformat.types.expr.EntityRef tailType;

    private readonly global::genrap.fileformat.types.expr.LinkPath cutPath;

    private readonly global::genrap.fileformat.types.expr.LinkPath rootPath;

    private readonly Qty maxTailQty;

    private readonly bool allowIterGroup;

    /// <summary>
    /// The only field that may be null, because create and setUfname accept null for it; traversal
    /// and construction treat it as the optional field 7.
    /// </summary>
    private readonly string ufname;

    /// <summary>
    /// Stores the values without checks; every path into it (create, the set methods, and
    /// Constr.dispose through create) applies the null checks first.
    /// </summary>
    private EntityTail(TailKind kind, TailIdent ident, global::genrap.fileformat.types.expr.EntityRef tailType, global::genrap.fileformat.types.expr.LinkPath cutPath, global::genrap.fileformat.types.expr.LinkPath rootPath, Qty maxTailQty, bool allowIterGroup, string ufname) : 
      base()
    {
      this.kind = kind;
      this.ident = ident;
      this.tailType = tailType;
      this.cutPath = cutPath;
      this.rootPath = rootPath;
      this.maxTailQty = maxTailQty;
      this.allowIterGroup = allowIterGroup;
      this.ufname = ufname;
    }

    /// <summary>
    /// Throws SchemaException when kind, ident, tailType, cutPath, rootPath or maxTailQty is null,
    /// so those six fields are non-null in every instance; ufnameOrNull may be null and
    /// allowIterGroup, being a bool, needs no check.
    /// </summary>
    public static global::genrap.fileformat.types.clipboard.EntityTail create(TailKind kind, TailIdent ident, global::genrap.fileformat.types.expr.EntityRef tailType, global::genrap.fileformat.types.expr.LinkPath cutPath, global::genrap.fileformat.types.expr.LinkPath rootPath, Qty maxTailQty, bool allowIterGroup, string ufnameOrNull)
    {
      /*PROTECTED REGION ID(1468925071715) ENABLED START*/
      SchemaException.ensure(kind != null);
      SchemaException.ensure(ident != null);
      SchemaException.ensure(tailType != null);
      SchemaException.ensure(cutPath != null);
      SchemaException.ensure(rootPath != null);
      SchemaException.ensure(maxTailQty != null);
      SchemaException.ensure(true);
      return new global::genrap.fileformat.types.clipboard.EntityTail(kind, ident, tailType, cutPath, rootPath, maxTailQty, allowIterGroup, ufnameOrNull);
      /*PROTECTED REGION END*/
    }

    public virtual TailKind getKind()
    {
      return kind;
    }

    public virtual TailIdent getIdent()
    {
      return ident;
    }

    public virtual global::genrap.fileformat.types.expr.EntityRef getTailType()
    {
      return tailType;
    }

    public virtual global::genrap.fileformat.types.expr.LinkPath getCutPath()
    {
      return cutPath;
    }

    public virtual global::genrap.fileformat.types.expr.LinkPath getRootPath()
    {
      return rootPath;
    }

    public virtual Qty getMaxTailQty()
    {
      return maxTailQty;
    }

    public virtual bool getAllowIterGroup()
    {
      return allowIterGroup;
    }

    /// <summary>
    /// May return null, unlike the other getters, whose fields create requires to be non-null.
    /// </summary>
    public virtual string tryGetUfname()
    {
      return ufname;
    }

    /// <summary>
    /// Each set method returns a new instance with one field replaced and the other seven copied,
    /// leaving the receiver unchanged; it applies the same null check create uses for that field.
    /// </summary>
    public virtual global::genrap.fileformat.types.clipboard.EntityTail setKind(TailKind kind)
    {
      /*PROTECTED REGION ID(1468925071716) ENABLED START*/
      SchemaException.ensure(kind != null);
      return new global::genrap.fileformat.types.clipboard.EntityTail(kind, ident, tailType, cutPath, rootPath, maxTailQty, allowIterGroup, ufname);
      /*PROTECTED REGION END*/
    }

    public virtual global::genrap.fileformat.types.clipboard.EntityTail setIdent(TailIdent ident)
    {
      /*PROTECTED REGION ID(1468925071717) ENABLED START*/
      SchemaException.ensure(ident != null);
      return new global::genrap.fileformat.types.clipboard.EntityTail(kind, ident, tailType, cutPath, rootPath, maxTailQty, allowIterGroup, ufname);
      /*PROTECTED REGION END*/
    }

    public virtual global::genrap.fileformat.types.clipboard.EntityTail setTailType(global::genrap.fileformat.types.expr.EntityRef tailType)
    {
      /*PROTECTED REGION ID(1468925071718) ENABLED START*/
      SchemaException.ensure(tailType != null);
      return new global::genrap.fileformat.types.clipboard.EntityTail(kind, ident, tailType, cutPath, rootPath, maxTailQty, allowIterGroup, ufname);
      /*PROTECTED REGION END*/
    }

    public virtual global::genrap.fileformat.types.clipboard.EntityTail setCutPath(global::genrap.fileformat.types.expr.LinkPath cutPath)
    {
      /*PROTECTED REGION ID(1468925071719) ENABLED START*/
      SchemaException.ensure(cutPath != null);
      return new global::genrap.fileformat.types.clipboard.EntityTail(kind, ident, tailType, cutPath, rootPath, maxTailQty, allowIterGroup, ufname);
      /*PROTECTED REGION END*/
    }

    public virtual global::genrap.fileformat.types.clipboard.EntityTail setRootPath(global::genrap.fileformat.types.expr.LinkPath rootPath)
    {
      /*PROTECTED REGION ID(1468925071720) ENABLED START*/
      SchemaException.ensure(rootPath != null);
      return new global::genrap.fileformat.types.clipboard.EntityTail(kind, ident, tailType, cutPath, rootPath, maxTailQty, allowIterGroup, ufname);
      /*PROTECTED REGION END*/
    }

    public virtual global::genrap.fileformat.types.clipboard.EntityTail setMaxTailQty(Qty maxTailQty)
    {
      /*PROTECTED REGION ID(1468925071721) ENABLED START*/
      SchemaException.ensure(maxTailQty != null);
      return new global::genrap.fileformat.types.clipboard.EntityTail(kind, ident, tailType, cutPath, rootPath, maxTailQty, allowIterGroup, ufname);
      /*PROTECTED REGION END*/
    }

    public virtual global::genrap.fileformat.types.clipboard.EntityTail setAllowIterGroup(bool allowIterGroup)
    {
      /*PROTECTED REGION ID(1468925071722) ENABLED START*/
      SchemaException.ensure(true);
      return new global::genrap.fileformat.types.clipboard.EntityTail(kind, ident, tailType, cutPath, rootPath, maxTailQty, allowIterGroup, ufname);
      /*PROTECTED REGION END*/
    }

    /// <summary>
    /// No check here, so passing null clears the optional field.
    /// </summary>
    public virtual global::genrap.fileformat.types.clipboard.EntityTail setUfname(string ufnameOrNull)
    {
      return new global::genrap.fileformat.types.clipboard.EntityTail(kind, ident, tailType, cutPath, rootPath, maxTailQty, allowIterGroup, ufnameOrNull);
    }

    public override bool Equals(object obj)
    {
      // A null or any non-EntityTail argument fails the type test, so eq is only reached with an
      // EntityTail.
      return (obj is global::genrap.fileformat.types.clipboard.EntityTail && eq((global::genrap.fileformat.types.clipboard.EntityTail)obj));
    }

    /// <summary>
    /// Null yields false and the same reference yields true at once; otherwise the eight field
    /// comparers are combined with &amp;&amp;, so the first mismatch stops the comparison.
    /// </summary>
    public virtual bool eq(global::genrap.fileformat.types.clipboard.EntityTail obj)
    {
      if (obj == null)
      {
        return false;
      }
      if (this == (object)obj)
      {
        return true;
      }
      return (eqKind(this, obj) && eqIdent(this, obj) && eqTailType(this, obj) && eqCutPath(this, obj) && eqRootPath(this, obj) && eqMaxTailQty(this, obj) && eqAllowIterGroup(this, obj) && eqUfname(this, obj));
    }

    /// <summary>
    /// Each field comparer treats two nulls as equal and one null as unequal, and otherwise calls
    /// the field type's eq; since create forbids null for the first six fields, the null branches
    /// can only come into play for ufname.
    /// </summary>
    private static bool eqKind(global::genrap.fileformat.types.clipboard.EntityTail o1, global::genrap.fileformat.types.clipboard.EntityTail o2)
    {
      TailKind k1 = o1.getKind();
      TailKind k2 = o2.getKind();
      return (k1 != null ? (k2 != null && k1.eq(k2)) : k2 == null);
    }

    private static bool eqIdent(global::genrap.fileformat.types.clipboard.EntityTail o1, global::genrap.fileformat.types.clipboard.EntityTail o2)
    {
      TailIdent a1 = o1.getIdent();
      TailIdent a2 = o2.getIdent();
      return (a1 != null ? (a2 != null && a1.eq(a2)) : a2 == null);
    }

    private static bool eqTailType(global::genrap.fileformat.types.clipboard.EntityTail o1, global::genrap.fileformat.types.clipboard.EntityTail o2)
    {
      global::genrap.fileformat.types.expr.EntityRef a1 = o1.getTailType();
      global::genrap.fileformat.types.expr.EntityRef a2 = o2.getTailType();
      return (a1 != null ? (a2 != null && a1.eq(a2)) : a2 == null);
    }

    private static bool eqCutPath(global::genrap.fileformat.types.clipboard.EntityTail o1, global::genrap.fileformat.types.clipboard.EntityTail o2)
    {
      global::genrap.fileformat.types.expr.LinkPath a1 = o1.getCutPath();
      global::genrap.fileformat.types.expr.LinkPath a2 = o2.getCutPath();
      return (a1 != null ? (a2 != null && a1.eq(a2)) : a2 == null);
    }

    private static bool eqRootPath(global::genrap.fileformat.types.clipboard.EntityTail o1, global::genrap.fileformat.types.clipboard.EntityTail o2)
    {
      global::genrap.fileformat.types.expr.LinkPath a1 = o1.getRootPath();
      global::genrap.fileformat.types.expr.LinkPath a2 = o2.getRootPath();
      return (a1 != null ? (a2 != null && a1.eq(a2)) : a2 == null);
    }

    private static bool eqMaxTailQty(global::genrap.fileformat.types.clipboard.EntityTail o1, global::genrap.fileformat.types.clipboard.EntityTail o2)
    {
      Qty a1 = o1.getMaxTailQty();
      Qty a2 = o2.getMaxTailQty();
      return (a1 != null ? (a2 != null && a1.eq(a2)) : a2 == null);
    }

    private static bool eqAllowIterGroup(global::genrap.fileformat.types.clipboard.EntityTail o1, global::genrap.fileformat.types.clipboard.EntityTail o2)
    {
      // Plain value comparison of the two flags.
      bool a1 = o1.getAllowIterGroup();
      bool a2 = o2.getAllowIterGroup();
      return a1.Equals(a2);
    }

    private static bool eqUfname(global::genrap.fileformat.types.clipboard.EntityTail o1, global::genrap.fileformat.types.clipboard.EntityTail o2)
    {
      string a1 = o1.tryGetUfname();
      string a2 = o2.tryGetUfname();
      // When both names are present they are compared with StringImpl.equals; an absent name only
      // matches another absent name.
      return (a1 != null ? (a2 != null && com.ms.vjsharp.lang.StringImpl.equals(a1, a2)) : a2 == null);
    }

    /// <summary>
    /// Writes the fields as {name=value, ...} in declaration order, which is also the index order
    /// used by FieldTraverser and Constr.
    /// </summary>
    public override string ToString()
    {
      global::java.lang.StringBuffer bf = new global::java.lang.StringBuffer();
      bf.append("{");
      bf.append("kind=");
      bf.append(getKind());
      bf.append(", ");
      bf.append("ident=");
      bf.append(getIdent());
      bf.append(", ");
      bf.append("tailType=");
      bf.append(getTailType());
      bf.append(", ");
      bf.append("cutPath=");
      bf.append(getCutPath());
      bf.append(", ");
      bf.append("rootPath=");
      bf.append(getRootPath());
      bf.append(", ");
      bf.append("maxTailQty=");
      bf.append(getMaxTailQty());
      bf.append(", ");
      bf.append("allowIterGroup=");
      bf.append(getAllowIterGroup());
      bf.append(", ");
      bf.append("ufname=");
      bf.append(tryGetUfname());
      bf.append("}");
      return bf.ToString();
    }

    public override int GetHashCode()
    {
      // The hash is computed once and then reused; the fields cannot change, so the cached value
      // stays valid.
      if (hash == 0)
      {
        // Starts from TYPE_HASH and XORs in each field's hash plus a per-field constant; for the
        // six fields guaranteed non-null by create, GetHashCode is called directly.
        int result = TYPE_HASH;
        result ^= (-605906716 + kind.GetHashCode());
        result ^= (-1605243232 + ident.GetHashCode());
        result ^= (2100086010 + tailType.GetHashCode());
        result ^= (-1275901385 + cutPath.GetHashCode());
        result ^= (-1666364041 + rootPath.GetHashCode());
        result ^= (1827988370 + maxTailQty.GetHashCode());
        // True contributes 732877390 and false contributes -732877391, so flipping only the flag
        // changes the hash.
        result ^= (true == allowIterGroup ? unchecked((int)732877390) : unchecked((int)-732877391));
        // An absent ufname contributes just the constant 2122719724, so null and a present name
        // usually hash differently.
        result ^= (null != ufname ? 2122719724 + com.ms.vjsharp.lang.StringImpl.hashCode(ufname) : 2122719724);
        // If the XORs cancel to 0, TYPE_HASH is stored instead, so that 0 keeps meaning "not
        // computed".
        hash = (0 == result ? TYPE_HASH : result);
      }
      return hash;
    }

    /// <summary>
    /// Lets generic schema code walk this value field by field through FieldTraverser.
    /// </summary>
    public virtual SchemaTraverser traverser()
    {
      return new SchemaTraverser(new FieldTraverser(this));
    }

    /// <summary>
    /// Returns a fresh builder; see Constr for the call order it expects.
    /// </summary>
    public static global::genrap.fileformat.types.clipboard.EntityTail.Constr constructor()
    {
      return new global::genrap.fileformat.types.clipboard.EntityTail.Constr();
    }


    /// <summary>
    /// Reads fields by index: 0 to 5 return the nested value's own traverser, 6 wraps the flag in a
    /// bool SimpleVal, and 7 returns null when ufname is absent or a string SimpleVal otherwise.
    /// </summary>
    public sealed class FieldTraverser : StructTraverser
    {
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      private readonly global::genrap.fileformat.types.clipboard.EntityTail owner;

      public SchemaTraverser tryGetField(int fieldIndex)
      {
        switch (fieldIndex)
        {
          case 0 :
            return owner.getKind().traverser();
          case 1 :
            return owner.getIdent().traverser();
          case 2 :
            return owner.getTailType().traverser();
          case 3 :
            return owner.getCutPath().traverser();
          case 4 :
            return owner.getRootPath().traverser();
          case 5 :
            return owner.getMaxTailQty().traverser();
          case 6 :
            return new SchemaTraverser(SimpleVal.createBool(owner.getAllowIterGroup()));
          case 7 :
            return (null == owner.tryGetUfname() ? (SchemaTraverser)null : new SchemaTraverser(SimpleVal.createString(owner.tryGetUfname())));
        }
        // Any index outside 0 to 7 throws SchemaException.err().
        throw schema.runtime.err.SchemaException.err();
      }

      /// <summary>
      /// Reports false for every index, so traversal treats no field as defaulted; this matches
      /// skipNextDefField, which always throws.
      /// </summary>
      public bool isDefault(int fieldIndex)
      {
        return false;
      }


      public FieldTraverser(EntityTail tail)
      {
        owner = tail;
      }
    }


    /// <summary>
    /// Builder state for one EntityTail. next is the index of the next field to open, each
    /// ConstrOrNull holds the sub-constructor of the field currently open, and each Val holds a
    /// finished field value.
    /// </summary>
    public sealed class Constr
    {
      /// <summary>
      /// Runs from 0 to 8; after the eighth field has been opened or skipped it is 8, which done
      /// requires.
      /// </summary>
      private int next = 0;

      private bool isDone = false;

      private TailKind.Constr kindConstrOrNull = null;

      private TailIdent.Constr identConstrOrNull = null;

      private global::genrap.fileformat.types.expr.EntityRef.Constr tailTypeConstrOrNull = null;

      private global::genrap.fileformat.types.expr.LinkPath.Constr cutPathConstrOrNull = null;

      private global::genrap.fileformat.types.expr.LinkPath.Constr rootPathConstrOrNull = null;

      private Qty.Constr maxTailQtyConstrOrNull = null;

      private SimpleConstr allowIterGroupConstrOrNull = null;

      private SimpleConstr ufnameConstrOrNull = null;

      private TailKind kindVal;

      private TailIdent identVal;

      private global::genrap.fileformat.types.expr.EntityRef tailTypeVal;

      private global::genrap.fileformat.types.expr.LinkPath cutPathVal;

      private global::genrap.fileformat.types.expr.LinkPath rootPathVal;

      private Qty maxTailQtyVal;

      private bool allowIterGroupVal;

      private string ufnameVal;

      /// <summary>
      /// The FieldConstr wrapper keeps no state of its own, so every wrapper made here advances the
      /// same next counter and fills the same values.
      /// </summary>
      public UntypedConstr asUntyped()
      {
        return new UntypedConstr(new FieldConstr(this));
      }

      /// <summary>
      /// Requires done() to have run first; create then repeats the null checks, so a
      /// sub-constructor that yielded null for a required field still fails here.
      /// </summary>
      public global::genrap.fileformat.types.clipboard.EntityTail dispose()
      {
        SchemaException.ensure(isDone);
        return global::genrap.fileformat.types.clipboard.EntityTail.create(kindVal, identVal, tailTypeVal, cutPathVal, rootPathVal, maxTailQtyVal, allowIterGroupVal, ufnameVal);
      }


      public sealed class FieldConstr : StructConstr
      {
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private readonly global::genrap.fileformat.types.clipboard.EntityTail.Constr owner;

        /// <summary>
        /// Finishes the field opened by the last nextFieldConstr, at index next - 1, stores its
        /// value and clears the sub-constructor. For example, once field 2 has been opened next is
        /// 3, so this call stores tailTypeVal from case 2.
        /// </summary>
        private void disposePrevious()
        {
          switch (owner.next - 1)
          {
            // With next at 0 no field has been opened yet, so there is nothing to finish.
            case -1 :
              break;
            case 0 :
              SchemaException.ensure(owner.kindConstrOrNull != null);
              owner.kindVal = owner.kindConstrOrNull.dispose();
              owner.kindConstrOrNull = null;
              break;
            case 1 :
              SchemaException.ensure(owner.identConstrOrNull != null);
              owner.identVal = owner.identConstrOrNull.dispose();
              owner.identConstrOrNull = null;
              break;
            case 2 :
              SchemaException.ensure(owner.tailTypeConstrOrNull != null);
              owner.tailTypeVal = owner.tailTypeConstrOrNull.dispose();
              owner.tailTypeConstrOrNull = null;
              break;
            case 3 :
              SchemaException.ensure(owner.cutPathConstrOrNull != null);
              owner.cutPathVal = owner.cutPathConstrOrNull.dispose();
              owner.cutPathConstrOrNull = null;
              break;
            case 4 :
              SchemaException.ensure(owner.rootPathConstrOrNull != null);
              owner.rootPathVal = owner.rootPathConstrOrNull.dispose();
              owner.rootPathConstrOrNull = null;
              break;
            case 5 :
              SchemaException.ensure(owner.maxTailQtyConstrOrNull != null);
              owner.maxTailQtyVal = owner.maxTailQtyConstrOrNull.dispose();
              owner.maxTailQtyConstrOrNull = null;
              break;
            case 6 :
              SchemaException.ensure(owner.allowIterGroupConstrOrNull != null);
              // The bool is read back from the SimpleConstr result with asBool.
              owner.allowIterGroupVal = owner.allowIterGroupConstrOrNull.dispose().asBool();
              owner.allowIterGroupConstrOrNull = null;
              break;
            case 7 :
              // Field 7 may have no sub-constructor, because skipNextOptField set ufnameVal to
              // null without opening one; in that case the stored null is kept.
              if (null != owner.ufnameConstrOrNull)
              {
                owner.ufnameVal = owner.ufnameConstrOrNull.dispose().asString();
                owner.ufnameConstrOrNull = null;
              }
              break;
            // Reached when next is above 8, which throws.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, then opens a sub-constructor for the field at the current
        /// index and advances next; the caller fills the returned constructor before the following
        /// call. When next is already 8, the switch finds no case and throws.
        /// </summary>
        public UntypedConstr nextFieldConstr()
        {
          disposePrevious();
          switch ((owner.next)++)
          {
            case 0 :
              owner.kindConstrOrNull = TailKind.constructor();
              return owner.kindConstrOrNull.asUntyped();
            case 1 :
              owner.identConstrOrNull = TailIdent.constructor();
              return owner.identConstrOrNull.asUntyped();
            case 2 :
              owner.tailTypeConstrOrNull = global::genrap.fileformat.types.expr.EntityRef.constructor();
              return owner.tailTypeConstrOrNull.asUntyped();
            case 3 :
              owner.cutPathConstrOrNull = global::genrap.fileformat.types.expr.LinkPath.constructor();
              return owner.cutPathConstrOrNull.asUntyped();
            case 4 :
              owner.rootPathConstrOrNull = global::genrap.fileformat.types.expr.LinkPath.constructor();
              return owner.rootPathConstrOrNull.asUntyped();
            case 5 :
              owner.maxTailQtyConstrOrNull = Qty.constructor();
              return owner.maxTailQtyConstrOrNull.asUntyped();
            case 6 :
              // Fields 6 and 7 are a bool and a string, so a SimpleConstr is wrapped directly
              // instead of using a nested type's constructor.
              owner.allowIterGroupConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(owner.allowIterGroupConstrOrNull);
            case 7 :
              owner.ufnameConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(owner.ufnameConstrOrNull);
          }
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Only field 7 (ufname) may be skipped: it stores null in ufnameVal and opens nothing.
        /// Skipping at any other index throws.
        /// </summary>
        public void skipNextOptField()
        {
          disposePrevious();
          switch ((owner.next)++)
          {
            case 7 :
              owner.ufnameVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field of this type has a default value, so skipping one as defaulted is always an
        /// error.
        /// </summary>
        public void skipNextDefField()
        {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Must run exactly once, after all eight fields were opened or skipped (next == 8); it
        /// closes field 7 and unlocks dispose. For example, seven nextFieldConstr calls, then
        /// skipNextOptField, then done, then dispose yields an EntityTail whose ufname is null.
        /// </summary>
        public void done()
        {
          SchemaException.ensure(!owner.isDone);
          SchemaException.ensure(8 == owner.next);
          disposePrevious();
          owner.isDone = true;
        }


        public FieldConstr(EntityTail.Constr constr)
        {
          owner = constr;
        }
      }

      /// <summary>
      /// Starts with no field opened and the builder not yet done.
      /// </summary>
      public Constr() : 
        base()
      {
        next = 0;
        isDone = false;
      }
    }
  }
}
