namespace genrap.fileformat.types.expr
{
  /// <summary>
  /// * Linia 32 Cod QC 32 String cheie
  /// Identifică atributul.
  /// </summary>
  public class AttrRef : schema.runtime.datatypes.ImmObject
  {
    /// <summary>
    /// * Linia 32 Cod QC 32 String cheie
    /// Identifică atributul.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = schema.runtime.types.SchemaImplementation.JAVA;

    /// <summary>
    /// == "AttrRef"
    /// </summary>
    public const string TYPE_NAME = "AttrRef";
    /// <summary>
    /// Seed for the hash of every AttrRef, so an AttrRef and another type with equal field hashes
    /// are unlikely to collide.
    /// </summary>
    private const int TYPE_HASH = 989785282;

    /// <summary>
    /// Zero means not yet computed; GetHashCode never stores zero, so one computation is cached for
    /// the object's lifetime.
    /// </summary>
    private int hash; // = 0
    private readonly string key; // FIELD

    /// <summary>
    /// * Linia 32 Cod QC 32 String cheie
    /// Identifică atributul.
    /// </summary>
    private AttrRef(string key)
    {
      hash = 0;
      this.key = key;
    }

    /// <summary>
    /// * Linia 32 Cod QC 32 String cheie
    /// Identifică atributul.
    /// </summary>
    public static AttrRef create(string key)
    {
      // Null keys are rejected here, so every AttrRef built through create or setKey has a
      // non-null key.
      schema.runtime.err.SchemaException.ensure(key != null);
      return new AttrRef(key);
    }

    /// <summary>
    /// * Linia 32 Cod QC 32 String cheie
    /// Identifică atributul.
    /// </summary>
    public virtual string getKey()
    {
      return key;
    }

    /// <summary>
    /// * Linia 32 Cod QC 32 String cheie
    /// Identifică atributul.
    /// </summary>
    public virtual AttrRef setKey(string key)
    {
      // Returns a new instance rather than changing this one; the object stays immutable and its
      // cached hash stays valid.
      schema.runtime.err.SchemaException.ensure(key != null);
      return new AttrRef(key);
    }

    /// <summary>
    /// Like <see cref="Equals(object)"/> except the parameter is typed.
    /// True if the argument is not null and all fields are equal.
    /// </summary>
    /// <param name="obj">the object with which to compare.</param>
    /// <returns>true if this object equals the argument; false otherwise.</returns>
    public virtual bool eq(/*@NN*/AttrRef obj)
    {
      if (obj == null) return false;
      if (this == obj) return true;
      return eqKey(this, obj);
    }

    private static bool eqKey(/*@NN*/AttrRef o1, /*@NN*/AttrRef o2)
    {
      string v1 = o1.getKey();
      string v2 = o2.getKey();
      // Null-tolerant comparison even though create forbids null, so eq cannot throw on a key.
      return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
    }

    /// <summary>
    /// Compares this object to the specified object. The result is
    /// true if and only if the argument is not null and is an AttrRef
    /// object that has the same values for all fields (i.e. <see cref="eq"/> is true).
    /// </summary>
    /// <param name="obj">the object to compare with.</param>
    /// <returns>true if the objects are the same; false otherwise.</returns>
    public override bool Equals(object obj)
    {
      return obj is AttrRef && eq((AttrRef)obj);
    }

    /// <summary>
    /// Returns a string representation of the object.
    /// </summary>
    /// <returns>a string representation of the object.</returns>
    public override string ToString()
    {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");

      buf.append("key="); buf.append(getKey());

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
        // The key's Java-style string hash is offset by a per-field constant before mixing, so the
        // value matches the J# string hash rather than .NET's.
        hash_ ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        // A mixed result of zero would look like "not computed" and be recalculated on every call,
        // so it is replaced by the type seed.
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
      private readonly AttrRef owner;

      public FieldTraverser(AttrRef owner)
      {
        this.owner = owner;
      }

      public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
      {
        switch (fieldIndex)
        {
          case 0/* key */: return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getKey()));
          default: throw schema.runtime.err.SchemaException.err();
        }
      }

      /// <summary>
      /// The key field has no default value, so it is never reported as default.
      /// </summary>
      public virtual bool isDefault(int fieldIndex) { return false; }
    }

    /// <summary>
    /// Create a new constructor.
    /// </summary>
    public static Constr constructor()
    {
      return new Constr();
    }

    /// <summary>
    /// Constructor for <see cref="AttrRef"/>.
    /// </summary>
    public class Constr
    {
      private int next = 0;
      private bool isDone = false;

      /// <summary>
      /// Holds the key's builder only while it is the current field; cleared once its value has
      /// been taken.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr keyConstrOrNull = null;

      private string keyVal;

      public Constr() { }

      /// <summary>
      /// Construct the constructor as an untyped constructor.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
      {
        return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
      }

      public virtual AttrRef dispose()
      {
        // The built value is only available after done has succeeded on the untyped constructor.
        schema.runtime.err.SchemaException.ensure(isDone);
        return AttrRef.create(keyVal);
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
          // next counts fields already opened, so next - 1 is the field whose builder is still
          // pending; -1 means none has been opened yet.
          switch (owner.next - 1)
          {
            case 0/* key */: schema.runtime.err.SchemaException.ensure(owner.keyConstrOrNull != null);
              owner.keyVal = owner.keyConstrOrNull.dispose().asString();
              owner.keyConstrOrNull = null;
            break;
            case -1/* no previous */: break;
            default: throw schema.runtime.err.SchemaException.err();
          }
        }

        public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
        {
          disposePrevious();
          // The post-increment moves to the following field even when the index is invalid and the
          // call throws.
          switch (owner.next++)
          {
            case 0/* key */:
              owner.keyConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              return new schema.runtime.accessors.constructors.UntypedConstr(owner.keyConstrOrNull);
            default: throw schema.runtime.err.SchemaException.err();
          }
        }

        public virtual void skipNextOptField()
        {
          disposePrevious();
          // The key is required and there are no optional fields, so skipping always fails.
          switch (owner.next++)
          {
            default: throw schema.runtime.err.SchemaException.err();
          }
        }

        public virtual void skipNextDefField()
        {
          throw schema.runtime.err.SchemaException.err();
        }

        public virtual void done()
        {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // Exactly one field must have been opened before finishing; e.g. done after one
          // nextFieldConstr has next == 1.
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          // Takes the key value from the last open builder before marking the constructor done.
          disposePrevious();
          owner.isDone = true;
        }
      }
    }
  }
}
