/*
 * Immutable tagged union with three cases: an attribute held as a string, an ExprWithName, or a
 * payload-less unknown variant. The variant int selects the case (0 attr, 1 expr, 2
 * unknownVariant), and the single value field holds a payload whose type matches that tag. The
 * unknown case is one shared instance. The schema runtime reads a value through
 * VariantTraverserImpl, which gives the case name and a traverser for the payload. It rebuilds one
 * through Constr, where one variant name is chosen and its payload is built, and done then
 * assembles the result that dispose returns.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.expr;
using genrap.fileformat.types.ufn;
using java.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.ufn
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttrOrExpr : ImmObject
  {
    public static readonly Schema SCHEMA = new Schema(typeof(AttrOrExpr));
    public const string TYPE_NAME = "AttrOrExpr";
    private const int TYPE_HASH = 1668103145;

    private int hash;
    /// <summary>
    /// Shared instance returned by createUnknownVariant; it is the only place the one-argument
    /// constructor is used, so only this case has a null value.
    /// </summary>
    private static readonly AttrOrExpr CONST_UNKNOWNVARIANT = new AttrOrExpr(2);
    private readonly int variant;
    private readonly object value;

    private AttrOrExpr(int variant)
    {
      this.hash = 0;
      this.variant = variant;
      this.value = null;
    }

    /// <summary>
    /// Rejects a null payload, so attr and expr values are never null.
    /// </summary>
    private AttrOrExpr(int variant, object value)
    {
      this.hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Tag 0 goes with a string payload and tag 1 with an ExprWithName; asAttr and asExpr cast
    /// value on that assumption.
    /// </summary>
    public static AttrOrExpr createAttr(string value)
    {
      return new AttrOrExpr(0, (object) value);
    }

    public static AttrOrExpr createExpr(ExprWithName value)
    {
      return new AttrOrExpr(1, (object) value);
    }

    public static AttrOrExpr createUnknownVariant()
    {
      return CONST_UNKNOWNVARIANT;
    }

    /// <summary>
    /// Builds the ExprWithName from expr and name, then wraps it as the expr case.
    /// </summary>
    public static AttrOrExpr mkExpr(ValueExpr expr, string name)
    {
      return createExpr(ExprWithName.create(expr, name));
    }

    public virtual bool isAttr()
    {
      return this.variant == 0;
    }

    /// <summary>
    /// The ensure throws unless the tag is 0, so the cast below only ever sees string payloads.
    /// </summary>
    public virtual string asAttr()
    {
      SchemaException.ensure(this.isAttr());
      return (string) this.value;
    }

    public virtual bool isExpr()
    {
      return this.variant == 1;
    }

    public virtual ExprWithName asExpr()
    {
      SchemaException.ensure(this.isExpr());
      return (ExprWithName) this.value;
    }

    public virtual bool isUnknownVariant()
    {
      return this.variant == 2;
    }

    /// <summary>
    /// Returns quietly for the three known tags and raises Err.errM for any other tag value; it
    /// checks the case without reading the payload.
    /// </summary>
    public virtual void match()
    {
      if (this.isAttr())
        return;
      if (this.isExpr())
        return;
      if (!this.isUnknownVariant())
        throw Err.errM(((object) this));
    }

    /// <summary>
    /// Like match, but it also calls the accessor for a payload-carrying case, which checks the tag
    /// again; the unknown case returns without reading anything.
    /// </summary>
    public virtual void matchUnpack()
    {
      if (this.isAttr())
      {
        this.asAttr();
      }
      else
      {
        if (!this.isExpr())
        {
          if (!this.isUnknownVariant())
            throw Err.errM(((object) this));
          else
            return;
        }
        this.asExpr();
      }
    }

    /// <summary>
    /// Different tags are never equal. With the same tag, payloads are compared with Equals, so
    /// attr strings compare by content and two unknown values are equal through their null
    /// payloads.
    /// </summary>
    public virtual bool eq(AttrOrExpr obj)
    {
      if (obj == null)
        return false;
      if ((object) this == (object) obj)
        return true;
      if (this.variant != obj.variant)
        return false;
      if (this.value == null)
        return obj.value == null;
      return obj.value != null && this.value.Equals(obj.value);
    }

    public override bool Equals(object obj)
    {
      return obj is AttrOrExpr && this.eq((AttrOrExpr) obj);
    }

    /// <summary>
    /// Renders attr(...), expr(...) or unknownVariant; the final throw only runs for a tag outside
    /// 0 to 2.
    /// </summary>
    public override string ToString()
    {
      if (this.isAttr())
        return new StringBuffer().append("attr(").append(this.asAttr()).append(")").ToString();
      if (this.isExpr())
        return new StringBuffer().append("expr(").append(((object) this.asExpr())).append(")").ToString();
      if (this.isUnknownVariant())
        return "unknownVariant";
      throw SchemaException.err();
    }

    /// <summary>
    /// The seed variant*(variant-79)+1601 gives 1601 for attr, 1523 for expr and 1447 for unknown.
    /// The payload hash is XORed in, using StringImpl.hashCode for strings, or TYPE_HASH when there
    /// is no payload. A zero result is stored as TYPE_HASH so the cache is not mistaken for
    /// uncomputed.
    /// </summary>
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int num = this.variant * (this.variant - 79) + 1601;
        if (this.value != null)
          num ^= this.value is string ? StringImpl.hashCode((string) this.value) : ObjectImpl.hashCode(this.value);
        else
          num ^= TYPE_HASH;
        this.hash = num != 0 ? num : TYPE_HASH;
      }
      return this.hash;
    }

    public virtual SchemaTraverser traverser()
    {
      return new SchemaTraverser(((VariantTraverser) new AttrOrExpr.VariantTraverserImpl(this)));
    }

    [JavaFlags(25)]
    public static AttrOrExpr.Constr constructor()
    {
      return new AttrOrExpr.Constr();
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

    [JavaFlags(41)]
    public class Constr
    {
      [JavaFlags(2)]
      public Constr()
      {
        this.attrConstr = (SimpleConstr) null;
        this.exprConstr = (ExprWithName.Constr) null;
        this.chosen = -1;
        this.resultOrNull = (AttrOrExpr) null;
      }

      /// <summary>
      /// Each call wraps this same builder in a new VariantConstrImpl, so all wrappers share its
      /// chosen case and result.
      /// </summary>
      public virtual UntypedConstr asUntyped()
      {
        return new UntypedConstr(((VariantConstr) new AttrOrExpr.Constr.VariantConstrImpl(this)));
      }

      /// <summary>
      /// Requires done to have run first, and returns the same instance on every call.
      /// </summary>
      public virtual AttrOrExpr dispose()
      {
        SchemaException.ensure(this.resultOrNull != null);
        return this.resultOrNull;
      }

      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [JavaFlags(4227077)]
      public new virtual object MemberwiseClone()
      {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [JavaFlags(4227073)]
      public override string ToString()
      {
        return ObjectImpl.jloToString(this);
      }

      private SimpleConstr attrConstr;
      private ExprWithName.Constr exprConstr;
      private int chosen;
      private AttrOrExpr resultOrNull;

      [JavaFlags(32)]
      [InnerAttribute]
      [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
      public class VariantConstrImpl : VariantConstr
      {
        /// <summary>
        /// Picks a case that carries a payload: "attr" opens a SimpleConstr, "expr" opens an
        /// ExprWithName constructor, and any other name throws. The ensure permits only one choice
        /// per builder.
        /// </summary>
        public virtual UntypedConstr typedVariantConstr(string variantName)
        {
          SchemaException.ensure(this.owner.chosen == -1);
          if (StringImpl.equals(variantName, "attr"))
          {
            this.owner.chosen = 0;
            this.owner.attrConstr = SimpleConstr.create();
            return new UntypedConstr(this.owner.attrConstr);
          }
          if (!StringImpl.equals(variantName, "expr"))
            throw SchemaException.err();
          this.owner.chosen = 1;
          this.owner.exprConstr = ExprWithName.constructor();
          return this.owner.exprConstr.asUntyped();
        }

        /// <summary>
        /// Picks the payload-less case. Only "unknownVariant" is accepted, and only while no case
        /// has been chosen yet.
        /// </summary>
        public virtual void untypedVariantConstr(string variantName)
        {
          SchemaException.ensure(this.owner.chosen == -1);
          if (!StringImpl.equals(variantName, "unknownVariant"))
            throw SchemaException.err();
          this.owner.chosen = 2;
        }

        /// <summary>
        /// Builds the result by disposing the chosen case's sub-constructor. If no case was chosen,
        /// chosen is still -1 and the default branch throws. The first ensure makes a second done
        /// fail instead of building again.
        /// </summary>
        public virtual void done()
        {
          SchemaException.ensure(this.owner.resultOrNull == null);
          switch (this.owner.chosen)
          {
            case 0:
              this.owner.resultOrNull = AttrOrExpr.createAttr(this.owner.attrConstr.dispose().asString());
              break;
            case 1:
              this.owner.resultOrNull = AttrOrExpr.createExpr(this.owner.exprConstr.dispose());
              break;
            case 2:
              this.owner.resultOrNull = AttrOrExpr.createUnknownVariant();
              break;
            default:
              throw SchemaException.err();
          }
        }

        public VariantConstrImpl(AttrOrExpr.Constr owner)
        {
          this.owner = owner;
          if (owner == null)
            ObjectImpl.getClass(owner);
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone()
        {
          ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
          return ObjectImpl.jloToString(this);
        }

        [JavaFlags(32770)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private AttrOrExpr.Constr owner;
      }
    }

    [InnerAttribute]
    [JavaFlags(32)]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
    public class VariantTraverserImpl : VariantTraverser
    {
      /// <summary>
      /// Returns null for the unknown case because it has no payload, so callers must expect a null
      /// traverser.
      /// </summary>
      public virtual SchemaTraverser tryGetValue()
      {
        if (this.owner.isAttr())
          return new SchemaTraverser(SimpleVal.createString(this.owner.asAttr()));
        if (this.owner.isExpr())
          return this.owner.asExpr().traverser();
        if (this.owner.isUnknownVariant())
          return (SchemaTraverser) null;
        throw SchemaException.err();
      }

      /// <summary>
      /// These names match the ones VariantConstrImpl accepts, so a value that is read out can be
      /// rebuilt under the same names.
      /// </summary>
      public virtual string getVariantName()
      {
        if (this.owner.isAttr())
          return "attr";
        if (this.owner.isExpr())
          return "expr";
        if (this.owner.isUnknownVariant())
          return "unknownVariant";
        throw SchemaException.err();
      }

      public VariantTraverserImpl(AttrOrExpr owner)
      {
        this.owner = owner;
        if (owner == null)
          ObjectImpl.getClass(owner);
      }

      [JavaFlags(4227077)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public new virtual object MemberwiseClone()
      {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [JavaFlags(4227073)]
      public override string ToString()
      {
        return ObjectImpl.jloToString(this);
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [JavaFlags(32770)]
      private AttrOrExpr owner;
    }
  }
}
