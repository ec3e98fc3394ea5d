/*
 * Holds an immutable four-field value (relRef, forward, an optional userDefRel and iterate),
 * together with a reader and a builder that both address fields by index 0 to 3. Each set method
 * returns a new RelLink rather than changing this one, so the lazily cached hash stays valid.
 * FieldTraverser hands the fields to schema traversal code one index at a time. Constr, driven
 * through its FieldConstr, receives the fields in the same index order, one nested constructor at
 * a time, and lets dispose() call create() only after done(). Field 2 may be skipped as absent and
 * field 3 as defaulted.
 */
namespace genrap.fileformat.types.expr {
  using System;
  using System.ComponentModel;
  using com.ms.vjsharp.cor;

  [JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
  public class RelLink : schema.runtime.datatypes.ImmObject {
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RelLink));
    public const string TYPE_NAME = @"RelLink";
    private const int TYPE_HASH = -1540456429;
    /// <summary>
    /// Caches GetHashCode; 0 means not yet computed, which is why GetHashCode never stores 0 as a
    /// result.
    /// </summary>
    private int hash;
    private readonly RelRef relRef;
    private readonly bool forward;
    private readonly UserDefRel userDefRel;
    private readonly bool iterate;
    /// <summary>
    /// Used when construction skips field 3; isDefault also treats iterate == false as the default
    /// state.
    /// </summary>
    private const bool DEFAULT_ITERATE_VALUE = false;
    private RelLink(RelRef relRef, bool forward, UserDefRel userDefRel, bool iterate) {
      hash = 0;
      this.relRef = relRef;
      this.forward = forward;
      this.userDefRel = userDefRel;
      this.iterate = iterate;
    } 
    /// <summary>
    /// Public entry point for new values: relRef is checked non-null through
    /// SchemaException.ensure, while userDefRel may be null to mean absent.
    /// </summary>
    public static RelLink create(RelRef relRef, bool forward, UserDefRel userDefRelOrNull, bool iterate) {
      schema.runtime.err.SchemaException.ensure(relRef != null);
      return new RelLink(relRef, forward, userDefRelOrNull, iterate);
    } 
    public virtual RelRef getRelRef() {
      return this.relRef;
    } 
    public virtual bool getForward() {
      return this.forward;
    } 
    public virtual UserDefRel tryGetUserDefRel() {
      return this.userDefRel;
    } 
    public virtual bool getIterate() {
      return this.iterate;
    } 
    /// <summary>
    /// Returns a copy with relRef replaced, under the same non-null check as create; the other
    /// setters copy without checks.
    /// </summary>
    public virtual RelLink setRelRef(RelRef relRef) {
      schema.runtime.err.SchemaException.ensure(relRef != null);
      return new RelLink(relRef, this.forward, this.userDefRel, this.iterate);
    } 
    public virtual RelLink setForward(bool forward) {
      return new RelLink(this.relRef, forward, this.userDefRel, this.iterate);
    } 
    public virtual RelLink setUserDefRel(UserDefRel userDefRelOrNull) {
      return new RelLink(this.relRef, this.forward, userDefRelOrNull, this.iterate);
    } 
    public virtual RelLink setIterate(bool iterate) {
      return new RelLink(this.relRef, this.forward, this.userDefRel, iterate);
    } 
    public override bool Equals(System.Object obj) {
      return (obj is RelLink) && eq((RelLink)obj);
    } 
    /// <summary>
    /// Null gives false, the same reference gives true, and otherwise fields are compared in
    /// declaration order, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(RelLink obj) {
      if (obj == null) {
        return false;
      }
      if ((object)this == (object)obj) {
        return true;
      }
      return eqRelRef(this, obj) && eqForward(this, obj) && eqUserDefRel(this, obj) && eqIterate(this, obj);
    } 
    /// <summary>
    /// Two nulls count as equal and one null as unequal, although create rejects a null relRef;
    /// otherwise the comparison is delegated to RelRef.eq.
    /// </summary>
    private static bool eqRelRef(RelLink o1, RelLink o2) {
      RelRef v1 = o1.getRelRef();
      RelRef v2 = o2.getRelRef();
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
    private static bool eqForward(RelLink o1, RelLink o2) {
      bool v1 = o1.getForward();
      bool v2 = o2.getForward();
      return v1 == v2;
    } 
    private static bool eqUserDefRel(RelLink o1, RelLink o2) {
      UserDefRel v1 = o1.tryGetUserDefRel();
      UserDefRel v2 = o2.tryGetUserDefRel();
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
    private static bool eqIterate(RelLink o1, RelLink o2) {
      bool v1 = o1.getIterate();
      bool v2 = o2.getIterate();
      return v1 == v2;
    } 
    /// <summary>
    /// Produces text shaped like {relRef=..., forward=true, userDefRel=..., iterate=false}, using
    /// each field's own string form.
    /// </summary>
    public override System.String ToString() {
      java.lang.StringBuffer v = new java.lang.StringBuffer();
      v.append(@"{");
      v.append(@"relRef=");
      v.append((object)getRelRef());
      v.append(@", ");
      v.append(@"forward=");
      v.append(getForward());
      v.append(@", ");
      v.append(@"userDefRel=");
      v.append((object)tryGetUserDefRel());
      v.append(@", ");
      v.append(@"iterate=");
      v.append(getIterate());
      v.append(@"}");
      return v.ToString();
    } 
    /// <summary>
    /// XORs into TYPE_HASH each field's hash plus a per-field constant; a boolean contributes one
    /// of two constants and an absent userDefRel contributes its constant alone. relRef is used
    /// without a null check because create guarantees it. If the XOR lands on 0, TYPE_HASH is
    /// stored instead, so the 0 sentinel keeps meaning "not computed".
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int v = TYPE_HASH;
        v ^= relRef.GetHashCode() + 2035834506;
        v ^= forward ? 1214149493 : -1214149494;
        v ^= userDefRel != null ? userDefRel.GetHashCode() + -945998001 : -945998001;
        v ^= iterate ? -287315670 : 287315669;
        hash = v != 0 ? v : TYPE_HASH;
      }
      return hash;
    } 
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
      return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
    } 
    [JavaFlags(32)]
    [InnerAttribute]
    [JavaInterfaces(@"1;schema/runtime/accessors/traversers/StructTraverser;")]
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      [JavaFlags(32770)]
      [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      private RelLink owner;
      /// <summary>
      /// Indices 0 and 2 delegate to the nested value's own traverser, and the booleans at 1 and 3
      /// are wrapped as SimpleVal. Index 2 yields null when userDefRel is absent. Any index outside
      /// 0 to 3 throws the exception from SchemaException.err().
      /// </summary>
      public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        switch (fieldIndex) {
          case 0: {
            return owner.getRelRef().traverser();
          }
          case 1: {
            return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getForward()));
          }
          case 2: {
            return owner.tryGetUserDefRel() != null ? owner.tryGetUserDefRel().traverser() : null;
          }
          case 3: {
            return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getIterate()));
          }
        }
        throw schema.runtime.err.SchemaException.err();
      } 
      /// <summary>
      /// Only field 3 can be in its default state, which holds when iterate is false; every other
      /// index reports false.
      /// </summary>
      public virtual bool isDefault(int fieldIndex) {
        switch (fieldIndex) {
          case 3: {
            return !owner.getIterate();
          }
        }
        return false;
      } 
      public FieldTraverser(RelLink arg) {
        this.owner = arg;
      } 
    } 
    [JavaFlags(25)]
    public static Constr constructor() {
      return new Constr();
    } 
    /// <summary>
    /// Mutable builder: next counts fields started or skipped, a ConstrOrNull field holds the
    /// nested constructor of the field now being filled, and the Val fields hold finished values.
    /// </summary>
    [JavaFlags(41)]
    public class Constr {
      private int next;
      private bool isDone;
      private RelRef.Constr relRefConstrOrNull;
      private schema.runtime.accessors.constructors.SimpleConstr forwardConstrOrNull;
      private UserDefRel.Constr userDefRelConstrOrNull;
      private schema.runtime.accessors.constructors.SimpleConstr iterateConstrOrNull;
      private RelRef relRefVal;
      private bool forwardVal;
      private UserDefRel userDefRelVal;
      private bool iterateVal;
      [JavaFlags(2)]
      public Constr() {
        next = 0;
        isDone = false;
        relRefConstrOrNull = null;
        forwardConstrOrNull = null;
        userDefRelConstrOrNull = null;
        iterateConstrOrNull = null;
      } 
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
      } 
      /// <summary>
      /// Requires done() to have run first; building through create means a missing relRef is
      /// rejected here.
      /// </summary>
      public virtual RelLink dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RelLink.create(relRefVal, forwardVal, userDefRelVal, iterateVal);
      } 
      [InnerAttribute]
      [JavaFlags(32)]
      [JavaInterfaces(@"1;schema/runtime/accessors/constructors/StructConstr;")]
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        [JavaFlags(32770)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private Constr owner;
        /// <summary>
        /// Finishes the field begun by the previous call, whose index is next - 1, and moves its
        /// value into the matching Val field. Fields 0 and 1 are required, so their constructor
        /// must exist. Fields 2 and 3 may have been skipped, leaving a null constructor and a Val
        /// already set by the skip. Index -1 means nothing has been started yet. For example, after
        /// field 1 is requested, next is 2, so the following call reads the bool out of
        /// forwardConstrOrNull.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case 0: {
              schema.runtime.err.SchemaException.ensure(owner.relRefConstrOrNull != null);
              owner.relRefVal = owner.relRefConstrOrNull.dispose();
              owner.relRefConstrOrNull = null;
              break;
            }
            case 1: {
              schema.runtime.err.SchemaException.ensure(owner.forwardConstrOrNull != null);
              owner.forwardVal = owner.forwardConstrOrNull.dispose().asBool();
              owner.forwardConstrOrNull = null;
              break;
            }
            case 2: {
              if (owner.userDefRelConstrOrNull != null) {
                owner.userDefRelVal = owner.userDefRelConstrOrNull.dispose();
                owner.userDefRelConstrOrNull = null;
              }
              break;
            }
            case 3: {
              if (owner.iterateConstrOrNull != null) {
                owner.iterateVal = owner.iterateConstrOrNull.dispose().asBool();
                owner.iterateConstrOrNull = null;
              }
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
        /// Finishes the previous field, then returns an untyped constructor for the field at the
        /// old value of next and advances next. The caller must fill that constructor before the
        /// next call on this object. With next at 4, the switch finds no case and throws, so a
        /// fifth field cannot be requested.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          this.disposePrevious();
          int v1 = owner.next++;
          switch (v1) {
            case 0: {
              owner.relRefConstrOrNull = RelRef.constructor();
              return owner.relRefConstrOrNull.asUntyped();
            }
            case 1: {
              owner.forwardConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              return new schema.runtime.accessors.constructors.UntypedConstr(owner.forwardConstrOrNull);
            }
            case 2: {
              owner.userDefRelConstrOrNull = UserDefRel.constructor();
              return owner.userDefRelConstrOrNull.asUntyped();
            }
            case 3: {
              owner.iterateConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              return new schema.runtime.accessors.constructors.UntypedConstr(owner.iterateConstrOrNull);
            }
          }
          throw schema.runtime.err.SchemaException.err();
        } 
        /// <summary>
        /// Valid only when the next field is index 2, which is then recorded as absent (null). Any
        /// other index throws, but next has already advanced by then.
        /// </summary>
        public virtual void skipNextOptField() {
          this.disposePrevious();
          int v1 = owner.next++;
          switch (v1) {
            case 2: {
              owner.userDefRelVal = null;
              return;
            }
          }
          throw schema.runtime.err.SchemaException.err();
        } 
        /// <summary>
        /// Valid only for index 3, which takes DEFAULT_ITERATE_VALUE; any other index throws after
        /// next has advanced.
        /// </summary>
        public virtual void skipNextDefField() {
          this.disposePrevious();
          int v1 = owner.next++;
          switch (v1) {
            case 3: {
              owner.iterateVal = RelLink.DEFAULT_ITERATE_VALUE;
              return;
            }
          }
          throw schema.runtime.err.SchemaException.err();
        } 
        /// <summary>
        /// Requires that done() has not run yet and that all four fields were started or skipped
        /// (next == 4). It then finishes field 3 and sets isDone so that dispose() may build the
        /// value.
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
