/*
 * Represents an immutable conditional table selection made of an integer position plus required
 * begin and end selection pointers, with field-wise equality, a cached hash, and schema traversal
 * and construction. Validation sits in create, which rejects a null begin or end; Constr.dispose
 * goes through create as well. Construction is sequential: FieldConstr hands out a constructor for
 * pos, then begin, then end, finishing each one when the next is requested. done finishes the last
 * field and unlocks dispose. FieldTraverser reads the same three fields back by index, wrapping
 * pos as a simple int value.
 */
using System;

namespace genrap.fileformat.types.document {
  using SchemaException = schema.runtime.err.SchemaException;
  using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
  using Schema = schema.runtime.types.Schema;
  using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
  using SimpleVal = schema.runtime.accessors.types.SimpleVal;
  using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
  using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
  using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
  using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
  using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
  using StructConstr = schema.runtime.accessors.constructors.StructConstr;
  using StringBuffer = java.lang.StringBuffer;
  
  public class RSTableCondSel : schema.runtime.datatypes.ImmObject {
    public const string TYPE_NAME = "RSTableCondSel";

    private const int TYPE_HASH = 1194510091;

    public static readonly Schema SCHEMA = new Schema(typeof(RSTableCondSel));

    /// <summary>
    /// Cache for GetHashCode; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly int pos;

    private readonly RSTableSelPtr begin;

    private readonly RSTableSelPtr end;

    private RSTableCondSel(int pos, RSTableSelPtr begin, RSTableSelPtr end)
    {
      this.hash = 0;
      this.pos = pos;
      this.begin = begin;
      this.end = end;
    }

    /// <summary>
    /// pos may be any int, but begin and end must be non-null; setBegin and setEnd repeat the check
    /// for their own field.
    /// </summary>
    public static RSTableCondSel create(int pos, RSTableSelPtr begin, RSTableSelPtr end)
    {
      SchemaException.ensure(true);
      SchemaException.ensure(begin != null);
      SchemaException.ensure(end != null);
      return new RSTableCondSel(pos, begin, end);
    }

    public virtual int getPos()
    {
      return this.pos;
    }

    public virtual RSTableSelPtr getBegin()
    {
      return this.begin;
    }

    public virtual RSTableSelPtr getEnd()
    {
      return this.end;
    }

    public virtual RSTableCondSel setPos(int pos)
    {
      SchemaException.ensure(true);
      return new RSTableCondSel(pos, this.begin, this.end);
    }

    public virtual RSTableCondSel setBegin(RSTableSelPtr begin)
    {
      SchemaException.ensure(begin != null);
      return new RSTableCondSel(this.pos, begin, this.end);
    }

    public virtual RSTableCondSel setEnd(RSTableSelPtr end)
    {
      SchemaException.ensure(end != null);
      return new RSTableCondSel(this.pos, this.begin, end);
    }

    public override bool Equals(Object obj)
    {
      return obj is RSTableCondSel && this.eq((RSTableCondSel) obj);
    }

    public virtual bool eq(RSTableCondSel obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      // Fields are compared in declaration order, and the first mismatch stops the comparison; a
      // null argument is unequal, and the same reference is equal without any field check.
      return RSTableCondSel.eqPos(this, obj) && RSTableCondSel.eqBegin(this, obj) && RSTableCondSel.eqEnd(this, obj);
    }

    private static bool eqPos(RSTableCondSel o1, RSTableCondSel o2)
    {
      int header = o1.getPos();
      int header2 = o2.getPos();
      return header == header2;
    }

    private static bool eqBegin(RSTableCondSel o1, RSTableCondSel o2)
    {
      RSTableSelPtr header = o1.getBegin();
      RSTableSelPtr header2 = o2.getBegin();
      // Null-tolerant comparison: two nulls are equal, a single null is not, and otherwise
      // RSTableSelPtr.eq decides.
      if (header == null) {
        if (header2 != null)
          return false;
      }
      else if (header2 == null || !header.eq(header2))
        return false;
      return true;
    }

    private static bool eqEnd(RSTableCondSel o1, RSTableCondSel o2)
    {
      RSTableSelPtr header = o1.getEnd();
      RSTableSelPtr header2 = o2.getEnd();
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
      stringBuffer.append("pos=");
      stringBuffer.append(this.getPos());
      stringBuffer.append(", ");
      stringBuffer.append("begin=");
      stringBuffer.append(this.getBegin());
      stringBuffer.append(", ");
      stringBuffer.append("end=");
      stringBuffer.append(this.getEnd());
      stringBuffer.append("}");
      return stringBuffer.ToString();
    }

    public override int GetHashCode()
    {
      if (this.hash == 0) {
        int num = RSTableCondSel.TYPE_HASH;
        // Each field's hash is shifted by its own constant before being XORed in, so the same
        // pointer value contributes differently in begin than in end. A result of 0 is replaced by
        // TYPE_HASH so that the cache is not recomputed on every call.
        num ^= this.pos + 1227385604;
        num ^= this.begin.GetHashCode() + -1611676327;
        num ^= this.end.GetHashCode() + 1227374987;
        this.hash = ((num != 0) ? num : RSTableCondSel.TYPE_HASH);
      }
      return this.hash;
    }

    public virtual SchemaTraverser traverser()
    {
      return new SchemaTraverser(new RSTableCondSel.FieldTraverser(this));
    }

    public static RSTableCondSel.Constr constructor()
    {
      return new RSTableCondSel.Constr();
    }

    static RSTableCondSel()
    {
      RSTableCondSel.SCHEMA = SchemaDefs.RSTableCondSel_defs.getSchema();
    }

    public class Constr {
      /// <summary>
      /// Number of fields started so far, from 0 to 3; disposePrevious uses next-1 to find the
      /// field still open.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// pos is read through a generic SimpleConstr and converted with asInt when it is finished.
      /// </summary>
      private SimpleConstr posConstrOrNull;

      private RSTableSelPtr.Constr beginConstrOrNull;

      private RSTableSelPtr.Constr endConstrOrNull;

      private int posVal;

      private RSTableSelPtr beginVal;

      private RSTableSelPtr endVal;

      public Constr()
      {
        this.next = 0;
        this.isDone = false;
        this.posConstrOrNull = null;
        this.beginConstrOrNull = null;
        this.endConstrOrNull = null;
      }

      public virtual UntypedConstr asUntyped()
      {
        return new UntypedConstr(new RSTableCondSel.Constr.FieldConstr(this));
      }

      public virtual RSTableCondSel dispose()
      {
        SchemaException.ensure(this.isDone);
        // Goes through create, so the non-null checks on begin and end apply to built values too.
        return RSTableCondSel.create(this.posVal, this.beginVal, this.endVal);
      }

      public class FieldConstr : StructConstr {
        private RSTableCondSel.Constr owner;

        private void disposePrevious()
        {
          // next-1 selects the field opened by the previous nextFieldConstr, and -1 means none
          // yet. Each case requires that field's constructor to exist, stores its result and
          // clears the constructor, so finishing the same field again fails the ensure.
          switch (this.owner.next - 1) {
            case -1:
              break;
            case 0:
              {
                SchemaException.ensure(this.owner.posConstrOrNull != null);
                int v = this.owner.posConstrOrNull.dispose().asInt();
                this.owner.posConstrOrNull = null;
                this.owner.posVal = v;
                break;
              }
            case 1:
              {
                SchemaException.ensure(this.owner.beginConstrOrNull != null);
                RSTableSelPtr v2 = this.owner.beginConstrOrNull.dispose();
                this.owner.beginConstrOrNull = null;
                this.owner.beginVal = v2;
                break;
              }
            case 2:
              {
                SchemaException.ensure(this.owner.endConstrOrNull != null);
                RSTableSelPtr v3 = this.owner.endConstrOrNull.dispose();
                this.owner.endConstrOrNull = null;
                this.owner.endVal = v3;
                break;
              }
            default:
              throw SchemaException.err();
          }
        }

        public virtual UntypedConstr nextFieldConstr()
        {
          RSTableCondSel.Constr.FieldConstr h = this;
          h.disposePrevious();
          // The first call opens pos and sets next to 1, the second finishes pos and opens begin,
          // and the third finishes begin and opens end; a fourth finishes end, finds 3 and throws.
          switch (h.owner.next++) {
            case 0:
              h.owner.posConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(h.owner.posConstrOrNull);
            case 1:
              h.owner.beginConstrOrNull = RSTableSelPtr.constructor();
              return h.owner.beginConstrOrNull.asUntyped();
            case 2:
              h.owner.endConstrOrNull = RSTableSelPtr.constructor();
              return h.owner.endConstrOrNull.asUntyped();
          }
          throw SchemaException.err();
        }

        public virtual void skipNextOptField()
        {
          RSTableCondSel.Constr.FieldConstr h = this;
          h.disposePrevious();
          h.owner.next++;
          // No field here is optional, so skipping always throws.
          throw SchemaException.err();
        }

        public virtual void skipNextDefField()
        {
          throw SchemaException.err();
        }

        public virtual void done()
        {
          bool b = true;
          RSTableCondSel.Constr.FieldConstr h = this;
          SchemaException.ensure(this.owner.isDone ^ b);
          // All three fields must have been opened; finishing end here is what fills endVal before
          // dispose reads it.
          SchemaException.ensure(this.owner.next == 3);
          h.disposePrevious();
          this.owner.isDone = true;
        }

        public FieldConstr(RSTableCondSel.Constr owner)
        {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : StructTraverser {
      private RSTableCondSel owner;

      public virtual SchemaTraverser tryGetField(int fieldIndex)
      {
        switch (fieldIndex) {
          case 0:
            // pos is a plain int, so it is wrapped in a simple int value instead of a nested
            // traverser; begin and end are never null here because create and the setters reject
            // null.
            return new SchemaTraverser(SimpleVal.createInt(this.owner.getPos()));
          case 1:
            return this.owner.getBegin().traverser();
          case 2:
            return this.owner.getEnd().traverser();
        }
        throw SchemaException.err();
      }

      public virtual bool isDefault(int fieldIndex)
      {
        // No field has a default, which matches skipNextDefField always throwing.
        return false;
      }

      public FieldTraverser(RSTableCondSel owner)
      {
        this.owner = owner;
      }
    }
  }
}
