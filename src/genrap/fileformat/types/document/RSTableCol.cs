/*
 * Models an immutable table column record whose only field is an optional width, with value
 * equality, a cached hash, and schema-driven traversal and construction. Readers walk an instance
 * through FieldTraverser, which exposes field 0 as the width's own traverser, or null when the
 * width is absent. Building goes the other way: Constr holds the pending state, FieldConstr
 * advances it one field at a time, and Constr.dispose yields the instance only after done has been
 * called. Setters never mutate; they return a new instance.
 */
using System;

namespace genrap.fileformat.types.document {
  using SchemaException = schema.runtime.err.SchemaException;
  using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
  using Schema = schema.runtime.types.Schema;
  using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
  using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
  using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
  using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
  using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
  using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
  using StructConstr = schema.runtime.accessors.constructors.StructConstr;
  using StringBuffer = java.lang.StringBuffer;
  using Length = genrap.fileformat.types.@base.Length;
  
  public class RSTableCol : schema.runtime.datatypes.ImmObject {
    public const string TYPE_NAME = "RSTableCol";

    private const int TYPE_HASH = 540094515;

    public static readonly Schema SCHEMA = new Schema(typeof(RSTableCol));

    /// <summary>
    /// Filled lazily by GetHashCode, where 0 means not yet computed; that is why a computed 0 is
    /// replaced by TYPE_HASH.
    /// </summary>
    private int hash;

    private readonly Length width;

    private RSTableCol(Length width)
    {
      this.hash = 0;
      this.width = width;
    }

    public static RSTableCol create(Length widthOrNull)
    {
      return new RSTableCol(widthOrNull);
    }

    public virtual Length tryGetWidth()
    {
      return this.width;
    }

    /// <summary>
    /// Returns a fresh column rather than changing this one; width is the only field, so nothing
    /// else needs copying.
    /// </summary>
    public virtual RSTableCol setWidth(Length widthOrNull)
    {
      return new RSTableCol(widthOrNull);
    }

    public override bool Equals(Object obj)
    {
      return obj is RSTableCol && this.eq((RSTableCol) obj);
    }

    /// <summary>
    /// Null compares unequal and the same reference compares equal before any field check; eqWidth
    /// then treats two absent widths as equal and otherwise defers to Length.eq.
    /// </summary>
    public virtual bool eq(RSTableCol obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      return RSTableCol.eqWidth(this, obj);
    }

    private static bool eqWidth(RSTableCol o1, RSTableCol o2)
    {
      Length header = o1.tryGetWidth();
      Length header2 = o2.tryGetWidth();
      if (header == null) {
        if (header2 != null)
          return false;
      }
      else if (header2 == null || !header.eq(header2))
        return false;
      return true;
    }

    public override String ToString()
    {
      StringBuffer stringBuffer = new StringBuffer();
      stringBuffer.append("{");
      stringBuffer.append("width=");
      stringBuffer.append(this.tryGetWidth());
      stringBuffer.append("}");
      return stringBuffer.ToString();
    }

    public override int GetHashCode()
    {
      if (this.hash == 0) {
        int num = RSTableCol.TYPE_HASH;
        // A null width contributes the bare offset, so a column without a width hashes to
        // TYPE_HASH XOR that offset; a present width adds its own hash to the offset first.
        num ^= ((this.width != null) ? (this.width.GetHashCode() + -1592165770) : -1592165770);
        this.hash = ((num != 0) ? num : RSTableCol.TYPE_HASH);
      }
      return this.hash;
    }

    public virtual SchemaTraverser traverser()
    {
      return new SchemaTraverser(new RSTableCol.FieldTraverser(this));
    }

    public static RSTableCol.Constr constructor()
    {
      return new RSTableCol.Constr();
    }

    static RSTableCol()
    {
      RSTableCol.SCHEMA = SchemaDefs.RSTableCol_defs.getSchema();
    }

    public class Constr {
      /// <summary>
      /// Count of fields already started or skipped; only 0 (nothing yet) and 1 (width handled) are
      /// valid.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Non-null only while a width is being built and has not yet been folded into widthVal.
      /// </summary>
      private Length.Constr widthConstrOrNull;

      private Length widthVal;

      public Constr()
      {
        this.next = 0;
        this.isDone = false;
        this.widthConstrOrNull = null;
      }

      public virtual UntypedConstr asUntyped()
      {
        return new UntypedConstr(new RSTableCol.Constr.FieldConstr(this));
      }

      public virtual RSTableCol dispose()
      {
        SchemaException.ensure(this.isDone);
        return RSTableCol.create(this.widthVal);
      }

      public class FieldConstr : StructConstr {
        private RSTableCol.Constr owner;

        private void disposePrevious()
        {
          // Finishes the field begun by the previous step: next-1 of -1 means nothing began, and 0
          // means width. Its constructor is null when width was skipped, so widthVal keeps the
          // null set by skipNextOptField.
          switch (this.owner.next - 1) {
            case -1:
              break;
            case 0:
              if (this.owner.widthConstrOrNull != null) {
                this.owner.widthVal = this.owner.widthConstrOrNull.dispose();
                this.owner.widthConstrOrNull = null;
              }
              break;
            default:
              throw SchemaException.err();
          }
        }

        public virtual UntypedConstr nextFieldConstr()
        {
          RSTableCol.Constr.FieldConstr h = this;
          h.disposePrevious();
          // The first call hands out a Length constructor for width and bumps next to 1; any later
          // call finishes width, sees 1 and throws.
          switch (h.owner.next++) {
            case 0:
              h.owner.widthConstrOrNull = Length.constructor();
              return h.owner.widthConstrOrNull.asUntyped();
          }
          throw SchemaException.err();
        }

        public virtual void skipNextOptField()
        {
          RSTableCol.Constr.FieldConstr h = this;
          h.disposePrevious();
          switch (h.owner.next++) {
            case 0:
              // Width is optional, so skipping records it as absent.
              h.owner.widthVal = null;
              return;
          }
          throw SchemaException.err();
        }

        public virtual void skipNextDefField()
        {
          throw SchemaException.err();
        }

        public virtual void done()
        {
          bool b = true;
          RSTableCol.Constr.FieldConstr h = this;
          // isDone XOR true is true only while not yet done, so a second done fails; next must be
          // 1, meaning width was started or skipped before finishing.
          SchemaException.ensure(this.owner.isDone ^ b);
          SchemaException.ensure(this.owner.next == 1);
          h.disposePrevious();
          this.owner.isDone = true;
        }

        public FieldConstr(RSTableCol.Constr owner)
        {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : StructTraverser {
      private RSTableCol owner;

      public virtual SchemaTraverser tryGetField(int fieldIndex)
      {
        switch (fieldIndex) {
          case 0:
            // An absent width yields null instead of a traverser; indices other than 0 throw.
            if (this.owner.tryGetWidth() == null)
              return null;
            return this.owner.tryGetWidth().traverser();
        }
        throw SchemaException.err();
      }

      public virtual bool isDefault(int fieldIndex)
      {
        return false;
      }

      public FieldTraverser(RSTableCol owner)
      {
        this.owner = owner;
      }
    }
  }
}
