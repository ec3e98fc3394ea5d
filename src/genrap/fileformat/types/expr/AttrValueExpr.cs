namespace genrap.fileformat.types.expr
{
  /// <summary>
  /// * Linia 34 Cod QC 34 - Valoare din atribut
  /// Liniile 36-38
  /// Specifica refenerintele spre atributele respective
  ///
  /// Valoarea atributului identificat.
  /// </summary>
  public class AttrValueExpr : schema.runtime.datatypes.ImmObject
  {
    /// <summary>
    /// * Linia 34 Cod QC 34 - Valoare din atribut
    /// Liniile 36-38
    /// Specifica refenerintele spre atributele respective
    ///
    /// Valoarea atributului identificat.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = schema.runtime.types.SchemaImplementation.JAVA;

    /// <summary>
    /// == "AttrValueExpr"
    /// </summary>
    public const string TYPE_NAME = "AttrValueExpr";
    /// <summary>
    /// Seed for the hash of every AttrValueExpr, so it differs from types with equal field hashes.
    /// </summary>
    private const int TYPE_HASH = -1780435979;

    /// <summary>
    /// Zero means not yet computed; see the replacement of a zero result in GetHashCode.
    /// </summary>
    private int hash; // = 0
    private readonly EnvRef envRef; // FIELD
    private readonly AttrRef attrRef; // FIELD
    private readonly LinkPath linkPath; // FIELD
    private readonly genrap.fileformat.types.datatypes.DataType type; // FIELD
    /// <summary>
    /// Default link path, built once by running an empty LinkPath constructor; used by
    /// skipNextDefField and isDefault, so LinkPath must accept zero fields.
    /// </summary>
    private static readonly LinkPath DEFAULT_LINKPATH_VALUE = LinkPath.EMPTY;

    /// <summary>
    /// * Linia 34 Cod QC 34 - Valoare din atribut
    /// Liniile 36-38
    /// Specifica refenerintele spre atributele respective
    ///
    /// Valoarea atributului identificat.
    /// </summary>
    private AttrValueExpr(EnvRef envRef, AttrRef attrRef, LinkPath linkPath, genrap.fileformat.types.datatypes.DataType type)
    {
      hash = 0;
      this.envRef = envRef;
      this.attrRef = attrRef;
      this.linkPath = linkPath;
      this.type = type;
    }

    /// <summary>
    /// * Linia 34 Cod QC 34 - Valoare din atribut
    /// Liniile 36-38
    /// Specifica refenerintele spre atributele respective
    ///
    /// Valoarea atributului identificat.
    /// </summary>
    public static AttrValueExpr create(EnvRef envRef, AttrRef attrRef, LinkPath linkPath, genrap.fileformat.types.datatypes.DataType type)
    {
      // All four fields are mandatory: every instance built through create or a setter has
      // non-null fields, which GetHashCode and the traverser rely on.
      schema.runtime.err.SchemaException.ensure(envRef != null);
      schema.runtime.err.SchemaException.ensure(attrRef != null);
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    /// <summary>
    /// * Linia 34 Cod QC 34 - Valoare din atribut
    /// Liniile 36-38
    /// Specifica refenerintele spre atributele respective
    ///
    /// Valoarea atributului identificat.
    /// </summary>
    public virtual EnvRef getEnvRef()
    {
      return envRef;
    }

    /// <summary>
    /// * Linia 34 Cod QC 34 - Valoare din atribut
    /// Liniile 36-38
    /// Specifica refenerintele spre atributele respective
    ///
    /// Valoarea atributului identificat.
    /// </summary>
    public virtual AttrRef getAttrRef()
    {
      return attrRef;
    }

    /// <summary>
    /// * Linia 34 Cod QC 34 - Valoare din atribut
    /// Liniile 36-38
    /// Specifica refenerintele spre atributele respective
    ///
    /// Valoarea atributului identificat.
    /// </summary>
    public virtual LinkPath getLinkPath()
    {
      return linkPath;
    }

    /// <summary>
    /// * Linia 34 Cod QC 34 - Valoare din atribut
    /// Liniile 36-38
    /// Specifica refenerintele spre atributele respective
    ///
    /// Valoarea atributului identificat.
    /// </summary>
    public virtual genrap.fileformat.types.datatypes.DataType getType()
    {
      return type;
    }

    /// <summary>
    /// * Linia 34 Cod QC 34 - Valoare din atribut
    /// Liniile 36-38
    /// Specifica refenerintele spre atributele respective
    ///
    /// Valoarea atributului identificat.
    /// </summary>
    public virtual AttrValueExpr setEnvRef(EnvRef envRef)
    {
      schema.runtime.err.SchemaException.ensure(envRef != null);
      // Each setter copies the other three fields into a new instance, leaving this one and its
      // cached hash unchanged.
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    /// <summary>
    /// * Linia 34 Cod QC 34 - Valoare din atribut
    /// Liniile 36-38
    /// Specifica refenerintele spre atributele respective
    ///
    /// Valoarea atributului identificat.
    /// </summary>
    public virtual AttrValueExpr setAttrRef(AttrRef attrRef)
    {
      schema.runtime.err.SchemaException.ensure(attrRef != null);
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    /// <summary>
    /// * Linia 34 Cod QC 34 - Valoare din atribut
    /// Liniile 36-38
    /// Specifica refenerintele spre atributele respective
    ///
    /// Valoarea atributului identificat.
    /// </summary>
    public virtual AttrValueExpr setLinkPath(LinkPath linkPath)
    {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    /// <summary>
    /// * Linia 34 Cod QC 34 - Valoare din atribut
    /// Liniile 36-38
    /// Specifica refenerintele spre atributele respective
    ///
    /// Valoarea atributului identificat.
    /// </summary>
    public virtual AttrValueExpr setType(genrap.fileformat.types.datatypes.DataType type)
    {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    /// <summary>
    /// Like <see cref="Equals(object)"/> except the parameter is typed.
    /// True if the argument is not null and all fields are equal.
    /// </summary>
    /// <param name="obj">the object with which to compare.</param>
    /// <returns>true if this object equals the argument; false otherwise.</returns>
    public virtual bool eq(/*@NN*/AttrValueExpr obj)
    {
      if (obj == null) return false;
      if (this == obj) return true;
      // Fields are compared in declaration order and stop at the first difference.
      return eqEnvRef(this, obj)
      && eqAttrRef(this, obj)
      && eqLinkPath(this, obj)
      && eqType(this, obj);
    }

    private static bool eqEnvRef(/*@NN*/AttrValueExpr o1, /*@NN*/AttrValueExpr o2)
    {
      EnvRef v1 = o1.getEnvRef();
      EnvRef v2 = o2.getEnvRef();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqAttrRef(/*@NN*/AttrValueExpr o1, /*@NN*/AttrValueExpr o2)
    {
      AttrRef v1 = o1.getAttrRef();
      AttrRef v2 = o2.getAttrRef();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqLinkPath(/*@NN*/AttrValueExpr o1, /*@NN*/AttrValueExpr o2)
    {
      LinkPath v1 = o1.getLinkPath();
      LinkPath v2 = o2.getLinkPath();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqType(/*@NN*/AttrValueExpr o1, /*@NN*/AttrValueExpr o2)
    {
      genrap.fileformat.types.datatypes.DataType v1 = o1.getType();
      genrap.fileformat.types.datatypes.DataType v2 = o2.getType();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    /// <summary>
    /// Compares this object to the specified object. The result is
    /// true if and only if the argument is not null and is an AttrValueExpr
    /// object that has the same values for all fields (i.e. <see cref="eq"/> is true).
    /// </summary>
    /// <param name="obj">the object to compare with.</param>
    /// <returns>true if the objects are the same; false otherwise.</returns>
    public override bool Equals(object obj)
    {
      return obj is AttrValueExpr && eq((AttrValueExpr)obj);
    }

    /// <summary>
    /// Returns a string representation of the object.
    /// </summary>
    /// <returns>a string representation of the object.</returns>
    public override string ToString()
    {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");

      buf.append("envRef="); buf.append((object)getEnvRef());
      buf.append(", ");
      buf.append("attrRef="); buf.append((object)getAttrRef());
      buf.append(", ");
      buf.append("linkPath="); buf.append((object)getLinkPath());
      buf.append(", ");
      buf.append("type="); buf.append((object)getType());

      buf.append("}");
      return buf.ToString();
    }

    /// <summary>
    /// Returns a hash code value for the object, combined from the hash codes of all fields.
    /// The hash is persistent: it's computed once and reused afterwards.
    /// </summary>
    /// <returns>a hash code value for the object.</returns>
    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int hash_ = TYPE_HASH;
        // Each field hash is offset by its own constant before mixing, so swapping two fields with
        // equal hashes still changes the result.
        hash_ ^= envRef.GetHashCode() + 1672265142;
        hash_ ^= attrRef.GetHashCode() + 1216427410;
        hash_ ^= linkPath.GetHashCode() + -305319793;
        hash_ ^= type.GetHashCode() + -605623158;
        // A zero result is replaced by the seed so the cache never stores zero and loses its
        // effect.
        hash = (hash_ == 0) ? TYPE_HASH : hash_;
      }
      return hash;
    }

    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
    {
      schema.runtime.accessors.traversers.StructTraverser t_ = new FieldTraverser(this);
      return new schema.runtime.accessors.traversers.SchemaTraverser(t_);
    }

    private class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
    {
      private readonly AttrValueExpr owner;

      public FieldTraverser(AttrValueExpr owner)
      {
        this.owner = owner;
      }

      public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
      {
        switch (fieldIndex)
        {
          // Field indexes 0 to 3 follow declaration order and must match the order used by the
          // constructor.
          case 0/* envRef */: return owner.getEnvRef().traverser();
          case 1/* attrRef */: return owner.getAttrRef().traverser();
          case 2/* linkPath */: return owner.getLinkPath().traverser();
          case 3/* type */: return owner.getType().traverser();
          default: throw schema.runtime.err.SchemaException.err();
        }
      }

      public virtual bool isDefault(int fieldIndex)
      {
        switch (fieldIndex)
        {
          // Only linkPath has a default; it counts as default when it equals the value produced by
          // an empty LinkPath constructor.
          case 2/* linkPath */: return (DEFAULT_LINKPATH_VALUE == null ? owner.getLinkPath() == null : DEFAULT_LINKPATH_VALUE.eq(owner.getLinkPath()));
          default: return false;
        }
      }
    }

    /// <summary>
    /// Create a new constructor.
    /// </summary>
    public static Constr constructor()
    {
      return new Constr();
    }

    /// <summary>
    /// Constructor for <see cref="AttrValueExpr"/>.
    /// </summary>
    public class Constr
    {
      private int next = 0;
      private bool isDone = false;

      private EnvRef.Constr envRefConstrOrNull = null;
      private AttrRef.Constr attrRefConstrOrNull = null;
      /// <summary>
      /// Holds the builder for the field opened last; each is cleared after its value is taken.
      /// </summary>
      private LinkPath.Constr linkPathConstrOrNull = null;
      private genrap.fileformat.types.datatypes.DataType.Constr typeConstrOrNull = null;

      private EnvRef envRefVal;
      private AttrRef attrRefVal;
      private LinkPath linkPathVal;
      private genrap.fileformat.types.datatypes.DataType typeVal;

      public Constr() { }

      /// <summary>
      /// Construct the constructor as an untyped constructor.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
      {
        return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
      }

      public virtual AttrValueExpr dispose()
      {
        // The built value is only available after done has succeeded on the untyped constructor.
        schema.runtime.err.SchemaException.ensure(isDone);
        return AttrValueExpr.create(envRefVal, attrRefVal, linkPathVal, typeVal);
      }

      private class FieldConstr : schema.runtime.accessors.constructors.StructConstr
      {
        private readonly Constr owner;

        public FieldConstr(Constr owner)
        {
          this.owner = owner;
        }

        private void disposePrevious()
        {
          // next - 1 is the field whose builder is still pending; -1 means no field opened yet.
          switch (owner.next - 1)
          {
            case 0/* envRef */: schema.runtime.err.SchemaException.ensure(owner.envRefConstrOrNull != null);
              owner.envRefVal = owner.envRefConstrOrNull.dispose();
              owner.envRefConstrOrNull = null;
            break;
            case 1/* attrRef */: schema.runtime.err.SchemaException.ensure(owner.attrRefConstrOrNull != null);
              owner.attrRefVal = owner.attrRefConstrOrNull.dispose();
              owner.attrRefConstrOrNull = null;
            break;
            // A skipped linkPath has no builder because skipNextDefField already set the default,
            // so a missing builder is not an error here, unlike the other fields.
            case 2/* linkPath */: if (owner.linkPathConstrOrNull != null)
              {
                owner.linkPathVal = owner.linkPathConstrOrNull.dispose();
                owner.linkPathConstrOrNull = null;
              }
            break;
            case 3/* type */: schema.runtime.err.SchemaException.ensure(owner.typeConstrOrNull != null);
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
            break;
            case -1/* no previous */: break;
            default: throw schema.runtime.err.SchemaException.err();
          }
        }

        public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
        {
          disposePrevious();
          // The post-increment moves to the next field index even when the call throws.
          switch (owner.next++)
          {
            case 0/* envRef */:
              owner.envRefConstrOrNull = EnvRef.constructor();
              return owner.envRefConstrOrNull.asUntyped();
            case 1/* attrRef */:
              owner.attrRefConstrOrNull = AttrRef.constructor();
              return owner.attrRefConstrOrNull.asUntyped();
            case 2/* linkPath */:
              owner.linkPathConstrOrNull = LinkPath.constructor();
              return owner.linkPathConstrOrNull.asUntyped();
            case 3/* type */:
              owner.typeConstrOrNull = genrap.fileformat.types.datatypes.DataType.constructor();
              return owner.typeConstrOrNull.asUntyped();
            default: throw schema.runtime.err.SchemaException.err();
          }
        }

        public virtual void skipNextOptField()
        {
          disposePrevious();
          // No field is optional, so skipping always fails.
          switch (owner.next++)
          {
            default: throw schema.runtime.err.SchemaException.err();
          }
        }

        public virtual void skipNextDefField()
        {
          disposePrevious();
          switch (owner.next++)
          {
            // Only linkPath can be skipped; it takes the shared default, and disposePrevious then
            // finds no builder for it.
            case 2/* linkPath */: owner.linkPathVal = DEFAULT_LINKPATH_VALUE;
            break;
            default: throw schema.runtime.err.SchemaException.err();
          }
        }

        public virtual void done()
        {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // All four fields must have been opened or skipped, in order, before finishing.
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          // Takes the type value from the last open builder; without this step typeVal stays null
          // and dispose fails in create.
          disposePrevious();
          owner.isDone = true;
        }
      }
    }
  }
}
