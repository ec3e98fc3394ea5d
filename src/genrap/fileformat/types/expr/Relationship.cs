/*
 * Holds an immutable relationship value made of four required fields (entFrom, entTo, qtyFrom,
 * qtyTo), all checked non-null in create and in each setter. FieldTraverser reads the fields by
 * index 0 to 3. Constr, driven through FieldConstr, builds them in that same order from nested
 * EntityRef and RelQty constructors and produces the value with dispose() once done() has run. No
 * field is optional or defaulted, so isDefault is false for every index and both skip methods end
 * in an exception.
 */
namespace genrap.fileformat.types.expr {
  using System;
  using System.ComponentModel;
  using com.ms.vjsharp.cor;

  [JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
  public class Relationship : schema.runtime.datatypes.ImmObject {
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Relationship));
    public const string TYPE_NAME = @"Relationship";
    private const int TYPE_HASH = -97531304;
    /// <summary>
    /// Caches GetHashCode; 0 marks "not yet computed", so a computed result of 0 is replaced by
    /// TYPE_HASH.
    /// </summary>
    private int hash;
    private readonly EntityRef entFrom;
    private readonly EntityRef entTo;
    private readonly RelQty qtyFrom;
    private readonly RelQty qtyTo;
    private Relationship(EntityRef entFrom, EntityRef entTo, RelQty qtyFrom, RelQty qtyTo) {
      hash = 0;
      this.entFrom = entFrom;
      this.entTo = entTo;
      this.qtyFrom = qtyFrom;
      this.qtyTo = qtyTo;
    } 
    /// <summary>
    /// All four parts must be non-null, checked through SchemaException.ensure; the constructor
    /// itself performs no checks.
    /// </summary>
    public static Relationship create(EntityRef entFrom, EntityRef entTo, RelQty qtyFrom, RelQty qtyTo) {
      schema.runtime.err.SchemaException.ensure(entFrom != null);
      schema.runtime.err.SchemaException.ensure(entTo != null);
      schema.runtime.err.SchemaException.ensure(qtyFrom != null);
      schema.runtime.err.SchemaException.ensure(qtyTo != null);
      return new Relationship(entFrom, entTo, qtyFrom, qtyTo);
    } 
    public virtual EntityRef getEntFrom() {
      return this.entFrom;
    } 
    public virtual EntityRef getEntTo() {
      return this.entTo;
    } 
    public virtual RelQty getQtyFrom() {
      return this.qtyFrom;
    } 
    public virtual RelQty getQtyTo() {
      return this.qtyTo;
    } 
    /// <summary>
    /// Each setter returns a copy with one field replaced and repeats that field's non-null check,
    /// so every instance keeps all four fields set.
    /// </summary>
    public virtual Relationship setEntFrom(EntityRef entFrom) {
      schema.runtime.err.SchemaException.ensure(entFrom != null);
      return new Relationship(entFrom, this.entTo, this.qtyFrom, this.qtyTo);
    } 
    public virtual Relationship setEntTo(EntityRef entTo) {
      schema.runtime.err.SchemaException.ensure(entTo != null);
      return new Relationship(this.entFrom, entTo, this.qtyFrom, this.qtyTo);
    } 
    public virtual Relationship setQtyFrom(RelQty qtyFrom) {
      schema.runtime.err.SchemaException.ensure(qtyFrom != null);
      return new Relationship(this.entFrom, this.entTo, qtyFrom, this.qtyTo);
    } 
    public virtual Relationship setQtyTo(RelQty qtyTo) {
      schema.runtime.err.SchemaException.ensure(qtyTo != null);
      return new Relationship(this.entFrom, this.entTo, this.qtyFrom, qtyTo);
    } 
    public override bool Equals(System.Object obj) {
      return (obj is Relationship) && eq((Relationship)obj);
    } 
    /// <summary>
    /// Null gives false, the same reference gives true, and otherwise the four fields are compared
    /// in order, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(Relationship obj) {
      if (obj == null) {
        return false;
      }
      if ((object)this == (object)obj) {
        return true;
      }
      return eqEntFrom(this, obj) && eqEntTo(this, obj) && eqQtyFrom(this, obj) && eqQtyTo(this, obj);
    } 
    /// <summary>
    /// Handles null on either side for uniformity, even though instances never hold null here;
    /// non-null values are compared with EntityRef.eq.
    /// </summary>
    private static bool eqEntFrom(Relationship o1, Relationship o2) {
      EntityRef v1 = o1.getEntFrom();
      EntityRef v2 = o2.getEntFrom();
      if (v1 == null) {
        return v2 == null;
      }
      if (v2 == null) {
        return false;
      }
      if (!v1.eq(v2)) {
        return false;
      }
      return true;
    } 
    private static bool eqEntTo(Relationship o1, Relationship o2) {
      EntityRef v1 = o1.getEntTo();
      EntityRef v2 = o2.getEntTo();
      if (v1 == null) {
        return v2 == null;
      }
      if (v2 == null) {
        return false;
      }
      if (!v1.eq(v2)) {
        return false;
      }
      return true;
    } 
    /// <summary>
    /// Same null handling as the entity comparisons, with RelQty.eq deciding for two non-null
    /// values.
    /// </summary>
    private static bool eqQtyFrom(Relationship o1, Relationship o2) {
      RelQty v1 = o1.getQtyFrom();
      RelQty v2 = o2.getQtyFrom();
      if (v1 == null) {
        return v2 == null;
      }
      if (v2 == null) {
        return false;
      }
      if (!v1.eq(v2)) {
        return false;
      }
      return true;
    } 
    private static bool eqQtyTo(Relationship o1, Relationship o2) {
      RelQty v1 = o1.getQtyTo();
      RelQty v2 = o2.getQtyTo();
      if (v1 == null) {
        return v2 == null;
      }
      if (v2 == null) {
        return false;
      }
      if (!v1.eq(v2)) {
        return false;
      }
      return true;
    } 
    /// <summary>
    /// Produces text shaped like {entFrom=..., entTo=..., qtyFrom=..., qtyTo=...}, using each
    /// part's own string form.
    /// </summary>
    public override System.String ToString() {
      java.lang.StringBuffer v = new java.lang.StringBuffer();
      v.append(@"{");
      v.append(@"entFrom=");
      v.append((object)getEntFrom());
      v.append(@", ");
      v.append(@"entTo=");
      v.append((object)getEntTo());
      v.append(@", ");
      v.append(@"qtyFrom=");
      v.append((object)getQtyFrom());
      v.append(@", ");
      v.append(@"qtyTo=");
      v.append((object)getQtyTo());
      v.append(@"}");
      return v.ToString();
    } 
    /// <summary>
    /// Every field's GetHashCode is called directly, which relies on create and the setters keeping
    /// all four fields non-null. Each field's hash plus its own constant is XORed into TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int v = TYPE_HASH;
        v ^= entFrom.GetHashCode() + 298420197;
        v ^= entTo.GetHashCode() + -1608625802;
        v ^= qtyFrom.GetHashCode() + -1760045008;
        v ^= qtyTo.GetHashCode() + -1597359999;
        hash = v != 0 ? v : TYPE_HASH;
      }
      return hash;
    } 
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
      return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
    } 
    [JavaInterfaces(@"1;schema/runtime/accessors/traversers/StructTraverser;")]
    [InnerAttribute]
    [JavaFlags(32)]
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      [JavaFlags(32770)]
      [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      private Relationship owner;
      /// <summary>
      /// Each index from 0 to 3 returns the matching nested value's traverser; any other index
      /// throws.
      /// </summary>
      public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        switch (fieldIndex) {
          case 0: {
            return owner.getEntFrom().traverser();
          }
          case 1: {
            return owner.getEntTo().traverser();
          }
          case 2: {
            return owner.getQtyFrom().traverser();
          }
          case 3: {
            return owner.getQtyTo().traverser();
          }
        }
        throw schema.runtime.err.SchemaException.err();
      } 
      public virtual bool isDefault(int fieldIndex) {
        return false;
      } 
      public FieldTraverser(Relationship arg) {
        this.owner = arg;
      } 
    } 
    [JavaFlags(25)]
    public static Constr constructor() {
      return new Constr();
    } 
    [JavaFlags(41)]
    public class Constr {
      private int next;
      private bool isDone;
      private EntityRef.Constr entFromConstrOrNull;
      private EntityRef.Constr entToConstrOrNull;
      private RelQty.Constr qtyFromConstrOrNull;
      private RelQty.Constr qtyToConstrOrNull;
      private EntityRef entFromVal;
      private EntityRef entToVal;
      private RelQty qtyFromVal;
      private RelQty qtyToVal;
      [JavaFlags(2)]
      public Constr() {
        next = 0;
        isDone = false;
        entFromConstrOrNull = null;
        entToConstrOrNull = null;
        qtyFromConstrOrNull = null;
        qtyToConstrOrNull = null;
      } 
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
      } 
      /// <summary>
      /// Requires done() first; building through create means a missing part is rejected here.
      /// </summary>
      public virtual Relationship dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return Relationship.create(entFromVal, entToVal, qtyFromVal, qtyToVal);
      } 
      [JavaFlags(32)]
      [InnerAttribute]
      [JavaInterfaces(@"1;schema/runtime/accessors/constructors/StructConstr;")]
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        [JavaFlags(32770)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private Constr owner;
        /// <summary>
        /// Finishes the field begun by the previous call (index next - 1). Because every field is
        /// required, each case insists that its constructor exists before reading the value out and
        /// clearing it. Index -1 means nothing has been started yet.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case 0: {
              schema.runtime.err.SchemaException.ensure(owner.entFromConstrOrNull != null);
              owner.entFromVal = owner.entFromConstrOrNull.dispose();
              owner.entFromConstrOrNull = null;
              break;
            }
            case 1: {
              schema.runtime.err.SchemaException.ensure(owner.entToConstrOrNull != null);
              owner.entToVal = owner.entToConstrOrNull.dispose();
              owner.entToConstrOrNull = null;
              break;
            }
            case 2: {
              schema.runtime.err.SchemaException.ensure(owner.qtyFromConstrOrNull != null);
              owner.qtyFromVal = owner.qtyFromConstrOrNull.dispose();
              owner.qtyFromConstrOrNull = null;
              break;
            }
            case 3: {
              schema.runtime.err.SchemaException.ensure(owner.qtyToConstrOrNull != null);
              owner.qtyToVal = owner.qtyToConstrOrNull.dispose();
              owner.qtyToConstrOrNull = null;
              break;
            }
            case -1: {
              break;
            }
            default: {
              throw schema.runtime.err.SchemaException.err();
            }
          }
        } 
        /// <summary>
        /// Example: on the third call next is 2, so disposePrevious finishes entTo, a RelQty
        /// constructor for qtyFrom is returned, and next becomes 3. A fifth request throws.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          this.disposePrevious();
          int v1 = owner.next++;
          switch (v1) {
            case 0: {
              owner.entFromConstrOrNull = EntityRef.constructor();
              return owner.entFromConstrOrNull.asUntyped();
            }
            case 1: {
              owner.entToConstrOrNull = EntityRef.constructor();
              return owner.entToConstrOrNull.asUntyped();
            }
            case 2: {
              owner.qtyFromConstrOrNull = RelQty.constructor();
              return owner.qtyFromConstrOrNull.asUntyped();
            }
            case 3: {
              owner.qtyToConstrOrNull = RelQty.constructor();
              return owner.qtyToConstrOrNull.asUntyped();
            }
          }
          throw schema.runtime.err.SchemaException.err();
        } 
        /// <summary>
        /// No field here is optional, so this always ends in an exception, but only after the
        /// previous field is finished and next has advanced past a field that was never started.
        /// </summary>
        public virtual void skipNextOptField() {
          this.disposePrevious();
          owner.next++;
          throw schema.runtime.err.SchemaException.err();
        } 
        /// <summary>
        /// Throws at once and leaves the builder state unchanged, since no field has a default.
        /// </summary>
        public virtual void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        } 
        /// <summary>
        /// Requires that done() has not run yet and that all four fields were requested (next ==
        /// 4). It then finishes qtyTo and sets isDone so that dispose() may build the value.
        /// </summary>
        public virtual void done() {
          bool v = true;
          schema.runtime.err.SchemaException.ensure(owner.isDone == !(v));
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          this.disposePrevious();
          owner.isDone = true;
        } 
        public FieldConstr(Constr arg) {
          this.owner = arg;
        } 
      } 
    } 
  }
}
