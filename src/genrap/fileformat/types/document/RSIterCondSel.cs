/*
 * RSIterCondSel is an immutable value that pairs an integer pos with two RSIterRow values, begin
 * and end. Both rows must be non-null, while pos may be any Int32. Setters return new instances.
 * FieldTraverser exposes pos as a simple int value at index 0 and the rows through their own
 * traversers at 1 and 2. Constr builds an instance field by field in the order pos, begin, end: it
 * reads pos from a SimpleConstr as an int and turns each row sub-constructor into a value when the
 * next field starts. done, then dispose, complete the build through create.
 */
#pragma warning disable 108
#pragma warning disable 162

namespace genrap.fileformat.types.document
{
  using System;
  using System.ComponentModel;
  using schema.runtime.err;

  /// <summary>
  /// Equality compares pos by value and the rows with their eq methods. The hash code is computed
  /// on first use and then cached.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSIterCondSel:
    schema.runtime.datatypes.ImmObject
  {
    /// <summary>
    /// One schema descriptor shared by all instances, built from the runtime type.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSIterCondSel));
    public const System.String TYPE_NAME = "RSIterCondSel";
    /// <summary>
    /// Seed of the hash mix. It is also the stored result when the mix comes out as 0.
    /// </summary>
    private const System.Int32 TYPE_HASH = 1748825759;
    /// <summary>
    /// Cached hash code. The value 0 means it has not been computed yet.
    /// </summary>
    private System.Int32 hash;
    /// <summary>
    /// Has no range restriction: negative values and zero are accepted as they are.
    /// </summary>
    private readonly System.Int32 pos;
    private readonly genrap.fileformat.types.document.RSIterRow begin;
    private readonly genrap.fileformat.types.document.RSIterRow end;
    /// <summary>
    /// Performs no checks of its own. Callers check begin and end first. hash starts at 0 on every
    /// new instance.
    /// </summary>
    private RSIterCondSel(System.Int32 pos, genrap.fileformat.types.document.RSIterRow begin, genrap.fileformat.types.document.RSIterRow end)
    {
      this.hash = 0;
      this.pos = pos;
      this.begin = begin;
      this.end = end;
    }

    /// <summary>
    /// pos carries no constraint, so its check always passes. Only a null begin or end is rejected
    /// through SchemaException.ensure, before any object is allocated.
    /// </summary>
    public static RSIterCondSel create(System.Int32 pos, genrap.fileformat.types.document.RSIterRow begin, genrap.fileformat.types.document.RSIterRow end)
    {
      SchemaException.ensure(true);
      SchemaException.ensure(begin != null);
      SchemaException.ensure(end != null);
      return new genrap.fileformat.types.document.RSIterCondSel(pos, begin, end);
    }

    public virtual System.Int32 getPos()
    {
      return this.pos;
    }

    public virtual genrap.fileformat.types.document.RSIterRow getBegin()
    {
      return this.begin;
    }

    public virtual genrap.fileformat.types.document.RSIterRow getEnd()
    {
      return this.end;
    }

    /// <summary>
    /// Any Int32 is accepted. The result shares begin and end with this instance.
    /// </summary>
    public virtual genrap.fileformat.types.document.RSIterCondSel setPos(System.Int32 pos)
    {
      SchemaException.ensure(true);
      return new genrap.fileformat.types.document.RSIterCondSel(pos, this.begin, this.end);
    }

    /// <summary>
    /// Copy-on-write: begin must be non-null, while pos and end are carried over. setEnd follows
    /// the same pattern.
    /// </summary>
    public virtual genrap.fileformat.types.document.RSIterCondSel setBegin(genrap.fileformat.types.document.RSIterRow begin)
    {
      SchemaException.ensure(begin != null);
      return new genrap.fileformat.types.document.RSIterCondSel(this.pos, begin, this.end);
    }

    public virtual genrap.fileformat.types.document.RSIterCondSel setEnd(genrap.fileformat.types.document.RSIterRow end)
    {
      SchemaException.ensure(end != null);
      return new genrap.fileformat.types.document.RSIterCondSel(this.pos, this.begin, end);
    }

    /// <summary>
    /// Only RSIterCondSel instances reach eq. Every other object, and null, gives false.
    /// </summary>
    public override System.Boolean Equals(System.Object obj)
    {
      return obj is genrap.fileformat.types.document.RSIterCondSel && this.eq((genrap.fileformat.types.document.RSIterCondSel)obj);
    }

    /// <summary>
    /// The checks run in the order pos, begin, end and stop at the first mismatch.
    /// </summary>
    public virtual System.Boolean eq(genrap.fileformat.types.document.RSIterCondSel obj)
    {
      if(obj == null)
      {
        return false;
      }

      // If both references point to the same object, the answer is true without comparing any
      // fields.
      if(this == obj)
      {
        return true;
      }

      return eqPos(this, obj) && eqBegin(this, obj) && eqEnd(this, obj);
    }

    private static System.Boolean eqPos(genrap.fileformat.types.document.RSIterCondSel o1, genrap.fileformat.types.document.RSIterCondSel o2)
    {
      System.Int32 x1 = o1.getPos();
      System.Int32 x2 = o2.getPos();
      // Plain integer comparison: for example, 3 and 3 are equal, and 3 and -3 are not.
      return x1 == x2;
    }

    private static System.Boolean eqBegin(genrap.fileformat.types.document.RSIterCondSel o1, genrap.fileformat.types.document.RSIterCondSel o2)
    {
      genrap.fileformat.types.document.RSIterRow x1 = o1.getBegin();
      genrap.fileformat.types.document.RSIterRow x2 = o2.getBegin();
      // Two nulls are equal and exactly one null is unequal. create forbids null rows, so normally
      // x1.eq(x2) decides.
      return x1 == null? x2 == null: x2 != null && x1.eq(x2);
    }

    private static System.Boolean eqEnd(genrap.fileformat.types.document.RSIterCondSel o1, genrap.fileformat.types.document.RSIterCondSel o2)
    {
      genrap.fileformat.types.document.RSIterRow x1 = o1.getEnd();
      genrap.fileformat.types.document.RSIterRow x2 = o2.getEnd();
      return x1 == null? x2 == null: x2 != null && x1.eq(x2);
    }

    /// <summary>
    /// For pos 5 this gives text of the form {pos=5, begin=..., end=...}. Each row appears through
    /// its own string form.
    /// </summary>
    public override System.String ToString()
    {
      java.lang.StringBuffer str = new java.lang.StringBuffer();
      str.append("{");
      str.append("pos=");
      str.append(this.getPos());
      str.append(", ");
      str.append("begin=");
      str.append((System.Object)this.getBegin());
      str.append(", ");
      str.append("end=");
      str.append((System.Object)this.getEnd());
      str.append("}");
      return str.ToString();
    }

    /// <summary>
    /// The hash is computed lazily. Each field's hash, shifted by a fixed offset, is XOR-ed into
    /// TYPE_HASH, and additions wrap on overflow.
    /// </summary>
    public override System.Int32 GetHashCode()
    {
      if(this.hash == 0)
      {
        System.Int32 hashT = TYPE_HASH;
        // pos is mixed in directly rather than through a hash call. For example, pos 0 contributes
        // 1227385604.
        hashT = hashT ^ (pos + 1227385604);
        hashT = hashT ^ (begin.GetHashCode() + -1611676327);
        hashT = hashT ^ (end.GetHashCode() + 1227374987);
        // A mix of exactly 0 is stored as TYPE_HASH instead, so the cache never looks empty after
        // it has been computed.
        this.hash = hashT == 0? TYPE_HASH: hashT;
      }

      return this.hash;
    }

    /// <summary>
    /// Wraps a FieldTraverser over this instance.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
    {
      return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
    }
    /// <summary>
    /// Maps a field index to a traverser, in the same order Constr uses.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.InnerAttribute]
    public class FieldTraverser: schema.runtime.accessors.traversers.StructTraverser
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private genrap.fileformat.types.document.RSIterCondSel owner;

        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex)
        {
            System.Int32 switchcond = fieldIndex;

            switch(switchcond)
            {
                case 0:
                    // pos is wrapped as a SimpleVal int value, so traversal sees a leaf value
                    // rather than a struct.
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(this.owner.getPos()));

                case 1:
                    // Indexes 1 and 2 hand out the traversers of the two rows.
                    return this.owner.getBegin().traverser();

                case 2:
                    return this.owner.getEnd().traverser();
            }

            // Any index outside 0 to 2 raises a SchemaException.
            throw SchemaException.err();
        }

        /// <summary>
        /// Always false. No field is reported as holding a default.
        /// </summary>
        public virtual System.Boolean isDefault(System.Int32 fieldIndex)
        {
            return false;
        }

        /// <summary>
        /// Stores the instance being traversed. Nothing is copied.
        /// </summary>
        public FieldTraverser(genrap.fileformat.types.document.RSIterCondSel owner)
        {
            this.owner = owner;
            if(owner == null)
              com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
        }

        /// <summary>
        /// Shallow copy through base.MemberwiseClone, keeping the same owner.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
          com.ms.vjsharp.lang.ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
          return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }

    /// <summary>
    /// Each call returns a fresh, single-use builder.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static Constr constructor()
    {
      return new Constr();
    }
    /// <summary>
    /// Builds an RSIterCondSel field by field in the order pos, begin, end. It is driven through
    /// the FieldConstr returned by asUntyped.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr
    {
      /// <summary>
      /// Index of the next field to open. Its value minus 1 is the field currently open.
      /// </summary>
      private System.Int32 next;
      private System.Boolean isDone;
      /// <summary>
      /// Open only while pos is being filled. The value is read out of it as an int when the next
      /// field starts.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr posConstrOrNull;
      private genrap.fileformat.types.document.RSIterRow.Constr beginConstrOrNull;
      private genrap.fileformat.types.document.RSIterRow.Constr endConstrOrNull;
      /// <summary>
      /// Finished field values handed to create. posVal stays 0 until pos has been flushed.
      /// </summary>
      private System.Int32 posVal;
      private genrap.fileformat.types.document.RSIterRow beginVal;
      private genrap.fileformat.types.document.RSIterRow endVal;
      [com.ms.vjsharp.cor.JavaFlags(2)]
      public Constr()
      {
        this.next = 0;
        this.isDone = false;
        this.posConstrOrNull = null;
        this.beginConstrOrNull = null;
        this.endConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
      {
        // Each call wraps a new FieldConstr over this same builder state.
        return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
      }

      /// <summary>
      /// This may be called only after done. create then checks again that both rows are non-null.
      /// </summary>
      public virtual genrap.fileformat.types.document.RSIterCondSel dispose()
      {
        SchemaException.ensure(this.isDone);
        return genrap.fileformat.types.document.RSIterCondSel.create(this.posVal, this.beginVal, this.endVal);
      }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
          com.ms.vjsharp.lang.ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
          return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// The untyped face of Constr. All of its state lives in the owning builder.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class FieldConstr: schema.runtime.accessors.constructors.StructConstr
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private genrap.fileformat.types.document.RSIterCondSel.Constr owner;

            /// <summary>
            /// Flushes whichever field was opened last into its value. That sub-constructor must
            /// already be filled, because dispose is called on it here.
            /// </summary>
            private void disposePrevious()
            {
              // For example, with next at 1, pos was opened last, so case 0 reads the SimpleConstr
              // result as an int.
              System.Int32 switchcond = this.owner.next - 1;

              switch(switchcond)
              {
                  // No field has been opened yet, so there is nothing to flush.
                  case -1:
                    break;

                  case 0:
                    SchemaException.ensure(this.owner.posConstrOrNull != null);
                    // The simple value is converted with asInt, so pos takes whatever int the
                    // caller put into the SimpleConstr.
                    this.owner.posVal = this.owner.posConstrOrNull.dispose().asInt();
                    this.owner.posConstrOrNull = null;
                    break;

                  case 1:
                    SchemaException.ensure(this.owner.beginConstrOrNull != null);
                    this.owner.beginVal = this.owner.beginConstrOrNull.dispose();
                    this.owner.beginConstrOrNull = null;
                    break;

                  case 2:
                    SchemaException.ensure(this.owner.endConstrOrNull != null);
                    this.owner.endVal = this.owner.endConstrOrNull.dispose();
                    this.owner.endConstrOrNull = null;
                    break;

                  // The cursor has run past the last field.
                  default:
                    throw SchemaException.err();
              }
            }

            /// <summary>
            /// Each call flushes the previous field and opens the next. Calls one to three open
            /// pos, begin and end in turn, leaving next at 1, 2 and 3.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
            {
              this.disposePrevious();

              // Post-increment: the switch sees the old index while next already moves on.
              switch(this.owner.next++)
              {
                  case 0:
                    this.owner.posConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                    // Unlike the rows, pos is filled through a bare SimpleConstr wrapped directly
                    // as an UntypedConstr.
                    return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.posConstrOrNull);

                  case 1:
                    this.owner.beginConstrOrNull = genrap.fileformat.types.document.RSIterRow.constructor();
                    return this.owner.beginConstrOrNull.asUntyped();

                  case 2:
                    this.owner.endConstrOrNull = genrap.fileformat.types.document.RSIterRow.constructor();
                    return this.owner.endConstrOrNull.asUntyped();
              }

              // A fourth call arrives here after flushing end, leaving next at 4, so done can no
              // longer pass.
              throw SchemaException.err();
            }

            /// <summary>
            /// This flushes the previous field and advances the cursor, then always throws.
            /// </summary>
            public virtual void skipNextOptField()
            {
              this.disposePrevious();
              this.owner.next++;
              throw SchemaException.err();
            }

            /// <summary>
            /// Always throws.
            /// </summary>
            public virtual void skipNextDefField()
            {
              throw SchemaException.err();
            }

            /// <summary>
            /// Allowed once only, with all three fields opened. It flushes end and marks the
            /// builder finished for dispose.
            /// </summary>
            public virtual void done()
            {
              SchemaException.ensure(!this.owner.isDone);
              // next equal to 3 means end is the open field and has not been flushed yet.
              SchemaException.ensure(this.owner.next == 3);
              this.disposePrevious();
              this.owner.isDone = true;
            }

          /// <summary>
          /// Binds the FieldConstr to its builder.
          /// </summary>
          public FieldConstr(genrap.fileformat.types.document.RSIterCondSel.Constr owner)
          {
            this.owner = owner;
            if(owner == null)
              com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
          }

            /// <summary>
            /// Shallow copy through base.MemberwiseClone, sharing the owner.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
              com.ms.vjsharp.lang.ObjectImpl.clone(this);
              return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString()
            {
              return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }

    /// <summary>
    /// Shallow copy through base.MemberwiseClone. The cached hash and both rows are carried over.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }

}
