/*
 * Holds an immutable conditional selection made of an integer pos and two required RSTableSelPtr
 * bounds, begin and end. create and the setters reject null bounds, so every instance has both
 * set. The schema runtime reads the three fields by index through FieldTraverser. It builds an
 * instance through Constr and FieldConstr, which must receive pos, begin and end in that order
 * before done and then dispose produce the value.
 */
using System;

using schema.runtime;
using schema.runtime.types;
using schema.runtime.@internal;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.document {
  public class RSTableCondSel : ImmObject {

    public static readonly Schema SCHEMA = RSTableSchema.RSTableCondSel();

    public const string TYPE_NAME = "RSTableCondSel";
    private const int TYPE_HASH = 1194510091;
    private int hash;
    private readonly int pos;
    private readonly RSTableSelPtr begin;
    private readonly RSTableSelPtr end;

    private RSTableCondSel(int pos, RSTableSelPtr begin, RSTableSelPtr end) {
      hash = 0;
      this.pos = pos;
      this.begin = begin;
      this.end = end;
    }

    public static RSTableCondSel create(int pos, RSTableSelPtr begin, RSTableSelPtr end) {
      SchemaException.ensure(begin != null);
      SchemaException.ensure(end != null);
      return new RSTableCondSel(pos, begin, end);
    }

    public virtual int getPos() {
      return pos;
    }

    public virtual RSTableSelPtr getBegin() {
      return begin;
    }

    public virtual RSTableSelPtr getEnd() {
      return end;
    }

    /// <summary>
    /// Passes the existing bounds through unchecked; they were already validated when this instance
    /// was made.
    /// </summary>
    public virtual RSTableCondSel setPos(int pos) {
      return new RSTableCondSel(pos, begin, end);
    }

    public virtual RSTableCondSel setBegin(RSTableSelPtr begin) {
      SchemaException.ensure(begin != null);
      return new RSTableCondSel(pos, begin, end);
    }

    public virtual RSTableCondSel setEnd(RSTableSelPtr end) {
      SchemaException.ensure(end != null);
      return new RSTableCondSel(pos, begin, end);
    }

    public override bool Equals(Object obj) {
      return (obj is RSTableCondSel) && eq((RSTableCondSel) obj);
    }

    public virtual bool eq(RSTableCondSel obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      // Fields are compared in declaration order, and the first mismatch short-circuits the rest.
      return eqPos(this, obj) && eqBegin(this, obj) && eqEnd(this, obj);
    }

    private static bool eqPos(RSTableCondSel o1, RSTableCondSel o2) {
      int val1 = o1.getPos();
      int val2 = o2.getPos();
      return val1 == val2;
    }

    private static bool eqBegin(RSTableCondSel o1, RSTableCondSel o2) {
      RSTableSelPtr val1 = o1.getBegin();
      RSTableSelPtr val2 = o2.getBegin();
      return val1 == null ? val2 == null : (val2 != null && (val1.eq(val2)));
    }

    private static bool eqEnd(RSTableCondSel o1, RSTableCondSel o2) {
      RSTableSelPtr val1 = o1.getEnd();
      RSTableSelPtr val2 = o2.getEnd();
      return val1 == null ? val2 == null : (val2 != null && (val1.eq(val2)));
    }

    public override String ToString() {
      java.lang.StringBuffer sb = new java.lang.StringBuffer();
      sb.append("{");
      sb.append("pos=");
      sb.append(getPos());
      sb.append(", ");
      sb.append("begin=");
      sb.append((Object) getBegin());
      sb.append(", ");
      sb.append("end=");
      sb.append((Object) getEnd());
      sb.append("}");
      return sb.ToString();
    }

    public override int GetHashCode() {
      // Computed lazily as TYPE_HASH XORed with each field's hash plus its own fixed offset. begin
      // and end are dereferenced directly because construction guarantees they are non-null. A
      // result of 0 is replaced by TYPE_HASH so the cache is not recomputed.
      if (hash == 0) {
        int _hash = TYPE_HASH;
        _hash ^= pos + 1227385604;
        _hash ^= begin.GetHashCode() + -1611676327;
        _hash ^= end.GetHashCode() + 1227374987;
        hash = _hash != 0 ? _hash : TYPE_HASH;
      }
      return hash;
    }

    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser(new FieldTraverser(this));
    }

    public static Constr constructor() {
      return new Constr();
    }

    // Struct constructor of RSTableCondSel
    public class Constr {
      /// <summary>
      /// Index of the next field: 0 is pos, 1 is begin, 2 is end, and done requires 3.
      /// </summary>
      private int next = 0;
      private bool isDone = false;
      private SimpleConstr posConstrOrNull = null;
      private RSTableSelPtr.Constr beginConstrOrNull = null;
      private RSTableSelPtr.Constr endConstrOrNull = null;
      /// <summary>
      /// Finished field values, filled in by disposePrevious as each next field starts or done
      /// runs.
      /// </summary>
      private int posVal;
      private RSTableSelPtr beginVal;
      private RSTableSelPtr endVal;

      public Constr() {
      }

      public virtual UntypedConstr asUntyped() {
        return new UntypedConstr(new FieldConstr(this));
      }

      /// <summary>
      /// Valid only after done; the finished values then pass through the null checks in create.
      /// </summary>
      public virtual RSTableCondSel dispose() {
        SchemaException.ensure(isDone);
        return RSTableCondSel.create(posVal, beginVal, endVal);
      }

      public class FieldConstr : StructConstr {
        private readonly Constr ctor;

        public FieldConstr(Constr ctor) {
          this.ctor = ctor;
        }

        private void disposePrevious() {
          // Finalizes field next - 1. Each field is required, so a missing sub-constructor fails
          // the ensure rather than being treated as skipped.
          switch (ctor.next - 1) {
            case -1: return;
            case 0: {
              SchemaException.ensure(ctor.posConstrOrNull != null);
              // pos arrives as a generic simple value and is read back as an int.
              ctor.posVal = ctor.posConstrOrNull.dispose().asInt();
              ctor.posConstrOrNull = null;
              break;
            }
            case 1: {
              SchemaException.ensure(ctor.beginConstrOrNull != null);
              ctor.beginVal = ctor.beginConstrOrNull.dispose();
              ctor.beginConstrOrNull = null;
              break;
            }
            case 2: {
              SchemaException.ensure(ctor.endConstrOrNull != null);
              ctor.endVal = ctor.endConstrOrNull.dispose();
              ctor.endConstrOrNull = null;
              break;
            }
            default: {
              throw SchemaException.err();
            }
          }
        }

        public virtual UntypedConstr nextFieldConstr() {
          disposePrevious();
          // Post-increment: the first call starts pos and sets next to 1, the second starts begin,
          // and the third starts end. A fourth call finalizes end and then throws.
          switch (ctor.next++) {
            case 0:ctor.posConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(ctor.posConstrOrNull);
            case 1:ctor.beginConstrOrNull = RSTableSelPtr.constructor();
              return ctor.beginConstrOrNull.asUntyped();
            case 2:ctor.endConstrOrNull = RSTableSelPtr.constructor();
              return ctor.endConstrOrNull.asUntyped();
            default: {
              throw SchemaException.err();
            }
          }
        }

        /// <summary>
        /// No field is optional, so this always throws, after finalizing the previous field and
        /// advancing next.
        /// </summary>
        public virtual void skipNextOptField() {
          disposePrevious();
          switch (ctor.next++) {
            default: {
              throw SchemaException.err();
            }
          }
        }

        public virtual void skipNextDefField() {
          throw SchemaException.err();
        }

        public virtual void done() {
          SchemaException.ensure(!ctor.isDone);
          // Requires all three fields to have been started; the last one, end, is finalized by the
          // disposePrevious call that follows.
          SchemaException.ensure(ctor.next == 3);
          disposePrevious();
          ctor.isDone = true;
        }
      }
    }

    // Struct traverser of RSTableCondSel
    public class FieldTraverser : StructTraverser {
      private readonly RSTableCondSel val;

      public FieldTraverser(RSTableCondSel val) {
        this.val = val;
      }

      public virtual SchemaTraverser tryGetField(int fieldIndex) {
        switch (fieldIndex) {
          case 0: {
            // pos has no traverser of its own, so it is wrapped as a simple int value.
            return new SchemaTraverser(SimpleVal.createInt(val.getPos()));
          }
          case 1: {
            return val.getBegin().traverser();
          }
          case 2: {
            return val.getEnd().traverser();
          }
        }
        // Any index other than 0, 1 or 2 is an error.
        throw SchemaException.err();
      }

      public virtual bool isDefault(int fieldIndex) {
        return false;
      }

    }

  }

}
