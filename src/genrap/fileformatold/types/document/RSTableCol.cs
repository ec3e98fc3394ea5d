/*
 * Holds one table column as an immutable value whose only field, width, may be absent. The schema
 * runtime reads it through traverser(), a FieldTraverser exposing field 0. It builds one through
 * constructor(): the Constr is driven via asUntyped() and FieldConstr, and dispose() returns the
 * value once done has run. Setters return new instances, so the cached hash never goes stale.
 */
using System;

using schema.runtime;
using schema.runtime.types;
using schema.runtime.@internal;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

using base_Length = genrap.fileformatold.types.@base.Length;

namespace genrap.fileformatold.types.document {
  public class RSTableCol : ImmObject {

    public static readonly Schema SCHEMA = RSTableSchema.RSTableCol();

    public const string TYPE_NAME = "RSTableCol";
    private const int TYPE_HASH = 540094515;
    private int hash;
    private readonly base_Length width;


    private RSTableCol(base_Length width) {
      hash = 0;
      this.width = width;
    }

    public static RSTableCol create(base_Length widthOrNull) {
      return new RSTableCol(widthOrNull);
    }

    public virtual base_Length tryGetWidth() {
      return width;
    }

    public virtual RSTableCol setWidth(base_Length widthOrNull) {
      return new RSTableCol(widthOrNull);
    }

    public override bool Equals(Object obj) {
      return (obj is RSTableCol) && eq((RSTableCol) obj);
    }

    public virtual bool eq(RSTableCol obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      return eqWidth(this, obj);
    }

    private static bool eqWidth(RSTableCol o1, RSTableCol o2) {
      base_Length val1 = o1.tryGetWidth();
      base_Length val2 = o2.tryGetWidth();
      // Two absent widths count as equal, and an absent and a present one never do; otherwise
      // Length.eq decides.
      return val1 == null ? val2 == null : (val2 != null && (val1.eq(val2)));
    }

    public override String ToString() {
      java.lang.StringBuffer sb = new java.lang.StringBuffer();
      sb.append("{");
      sb.append("width=");
      sb.append((Object) tryGetWidth());
      sb.append("}");
      return sb.ToString();
    }

    public override int GetHashCode() {
      // Computed once, on the first call. If the XOR comes out as 0 it is stored as TYPE_HASH
      // instead, so a zero result never forces a recomputation on later calls.
      if (hash == 0) {
        int _hash = TYPE_HASH;
        // An absent width contributes only the fixed offset, so null and a width whose hash is 0
        // hash alike; Equals still tells them apart.
        _hash ^= width != null ? width.GetHashCode () + -1592165770 : -1592165770;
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

    // Struct constructor of RSTableCol
    public class Constr {
      /// <summary>
      /// Counts calls to nextFieldConstr and skipNextOptField; done requires it to be exactly 1.
      /// </summary>
      private int next = 0;
      private bool isDone = false;
      private base_Length.Constr widthConstrOrNull = null;
      private base_Length widthVal;

      public Constr() {
      }

      public virtual UntypedConstr asUntyped() {
        return new UntypedConstr(new FieldConstr(this));
      }

      public virtual RSTableCol dispose() {
        SchemaException.ensure(isDone);
        return RSTableCol.create(widthVal);
      }

      // Constructor for variable of type Option of Length
      public class FieldConstr : StructConstr {
        private readonly Constr ctor;

        public FieldConstr(Constr ctor) {
          this.ctor = ctor;
        }

        private void disposePrevious() {
          // Finalizes the field begun by the previous call. A value of -1 means none began yet. A
          // value of 0 is width, which is disposed into widthVal unless it was skipped and its
          // sub-constructor left null.
          switch (ctor.next - 1) {
            case -1: return;
            case 0: {
              if (ctor.widthConstrOrNull != null) {
                ctor.widthVal = ctor.widthConstrOrNull.dispose();
                ctor.widthConstrOrNull = null;
              }
              break;
            }
            default: {
              throw SchemaException.err();
            }
          }
        }

        public virtual UntypedConstr nextFieldConstr() {
          disposePrevious();
          // Post-increment: the switch sees the old index, so the first call builds width and sets
          // next to 1.
          switch (ctor.next++) {
            case 0:ctor.widthConstrOrNull = base_Length.constructor();
              return ctor.widthConstrOrNull.asUntyped();
            default: {
              throw SchemaException.err();
            }
          }
        }

        public virtual void skipNextOptField() {
          disposePrevious();
          switch (ctor.next++) {
            case 0: {
              // Skipping the optional width records it as absent; widthConstrOrNull stays null, so
              // disposePrevious leaves widthVal alone.
              ctor.widthVal = null;
              break;
            }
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
          // Checks completeness before finalizing: width must have been started or skipped by
          // exactly one call.
          SchemaException.ensure(ctor.next == 1);
          disposePrevious();
          ctor.isDone = true;
        }
      }
    }

    // Struct traverser of RSTableCol
    public class FieldTraverser : StructTraverser {
      private readonly RSTableCol val;

      public FieldTraverser(RSTableCol val) {
        this.val = val;
      }

      public virtual SchemaTraverser tryGetField(int fieldIndex) {
        switch (fieldIndex) {
          case 0: {
            // An absent width yields a null traverser rather than an error.
            return val.tryGetWidth() == null ? null : val.tryGetWidth().traverser();
          }
        }
        throw SchemaException.err();
      }

      public virtual bool isDefault(int fieldIndex) {
        return false;
      }

    }

  }

}
