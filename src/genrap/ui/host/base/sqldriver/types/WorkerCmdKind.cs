/*
 * Defines a tagged union over four command records, with the record kept in an untyped value
 * field. Variant 0 holds a WorkerQueryCmd, 1 a WorkerConnectCmd, 2 a WorkerProcCmd and 3 a
 * WorkerMetadataCmd. The createX factories set the tag, while the mkX factories first build the
 * record through its own create and then wrap it. Callers test with isX before calling asX,
 * because asX refuses a value of another variant. Equality, hashing and ToString all branch on the
 * tag.
 */
namespace genrap.ui.host.@base.sqldriver.types {
  using System;
  using java.lang;
  using ocean.common;
  using schema.runtime.err;
  
  
  ///<summary>Type definition for datatype WorkerCmdKind</summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class WorkerCmdKind : schema.runtime.datatypes.ImmObject {
    
    private const int TYPE_HASH = 642002544;
    
    private int hash = 0;
    
    /// <summary>
    /// Only the private constructor sets this tag, and only the four createX factories call it, so
    /// any instance holds a value from 0 to 3.
    /// </summary>
    private readonly int variant;
    
    /// <summary>
    /// The runtime type of this value matches the variant, and the asX casts rely on that.
    /// </summary>
    private readonly object value;
    
    // Unexported constructor. Use factories to create instances.
    private WorkerCmdKind(int variant, object value) {
      // A null record is rejected here, so for example createConnect(null) throws.
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }
    
    public static WorkerCmdKind createQuery(WorkerQueryCmd value) {
      return new WorkerCmdKind(0, value);
    }
    
    public static WorkerCmdKind createConnect(WorkerConnectCmd value) {
      return new WorkerCmdKind(1, value);
    }
    
    public static WorkerCmdKind createProc(WorkerProcCmd value) {
      return new WorkerCmdKind(2, value);
    }
    
    public static WorkerCmdKind createMetadata(WorkerMetadataCmd value) {
      return new WorkerCmdKind(3, value);
    }
    
    /// <summary>
    /// Any argument checks come from WorkerQueryCmd.create. The result is wrapped as variant 0.
    /// </summary>
    public static WorkerCmdKind mkQuery(genrap.odl.intf.types.server.Server address, int connectionId, int resourceId, string query, java.lang.Integer limitOrNull, QueryParamsOption @params) {
      return createQuery(WorkerQueryCmd.create(address, connectionId, resourceId, query, limitOrNull, @params));
    }
    
    /// <summary>
    /// The parameter order here is connectionId, then address. This differs from the other mkX
    /// factories and follows WorkerConnectCmd.create.
    /// </summary>
    public static WorkerCmdKind mkConnect(int connectionId, genrap.odl.intf.types.server.Server address) {
      return createConnect(WorkerConnectCmd.create(connectionId, address));
    }
    
    public static WorkerCmdKind mkProc(genrap.odl.intf.types.server.Server address, int connectionId, int resourceId, string query) {
      return createProc(WorkerProcCmd.create(address, connectionId, resourceId, query));
    }
    
    public static WorkerCmdKind mkMetadata(genrap.odl.intf.types.server.Server address, int connectionId, int resourceId, string query) {
      return createMetadata(WorkerMetadataCmd.create(address, connectionId, resourceId, query));
    }
    
    // Returns true if this is of the named variant.
    public virtual bool isQuery() {
      return this.variant == 0;
    }
    
    public virtual WorkerQueryCmd asQuery() {
      // The tag is checked before the cast, so calling asQuery on, say, a connect variant fails
      // this check instead of reaching the cast.
      SchemaException.ensure(this.isQuery());
      return ((WorkerQueryCmd)(value));
    }
    
    public virtual bool isConnect() {
      return this.variant == 1;
    }
    
    public virtual WorkerConnectCmd asConnect() {
      SchemaException.ensure(this.isConnect());
      return ((WorkerConnectCmd)(value));
    }
    
    public virtual bool isProc() {
      return this.variant == 2;
    }
    
    public virtual WorkerProcCmd asProc() {
      SchemaException.ensure(this.isProc());
      return ((WorkerProcCmd)(value));
    }
    
    public virtual bool isMetadata() {
      return this.variant == 3;
    }
    
    public virtual WorkerMetadataCmd asMetadata() {
      SchemaException.ensure(this.isMetadata());
      return ((WorkerMetadataCmd)(value));
    }
    
    /// <summary>Checks that this value has a known variant.
    /// Throws Err if no variant matches.</summary>
    public virtual void match() {
      // The branches are empty because the method only validates. The final throw is reached only
      // for a tag outside 0 to 3.
      if (this.isQuery()) {
        ;
      }
      else {
        if (this.isConnect()) {
          ;
        }
        else {
          if (this.isProc()) {
            ;
          }
          else {
            if (this.isMetadata()) {
              ;
            }
            else {
              throw Err.errM(this);
            }
          }
        }
      }
    }
    
    /// <summary>Does case analysis and unpacks the value of the matching variant.
    /// Throws Err if no variant matches.</summary>
    public virtual void matchUnpack() {
      // The unpacked record is discarded. The call still runs the asX tag check and cast for the
      // current variant.
      if (this.isQuery()) {
        this.asQuery();
      }
      else {
        if (this.isConnect()) {
          this.asConnect();
        }
        else {
          if (this.isProc()) {
            this.asProc();
          }
          else {
            if (this.isMetadata()) {
              this.asMetadata();
            }
            else {
              throw Err.errM(this);
            }
          }
        }
      }
    }
    
    /// <summary>
    /// The output wraps the record's text in the variant name. For example, a connect variant
    /// prints as connect({connectionId=5, address=...}).
    /// </summary>
    public override string ToString() {
      if (this.isQuery()) {
        return new StringBuffer().append("query(").append(this.asQuery()).append(")").ToString();
      }
      else {
        if (this.isConnect()) {
          return new StringBuffer().append("connect(").append(this.asConnect()).append(")").ToString();
        }
        else {
          if (this.isProc()) {
            return new StringBuffer().append("proc(").append(this.asProc()).append(")").ToString();
          }
          else {
            if (this.isMetadata()) {
              return new StringBuffer().append("metadata(").append(this.asMetadata()).append(")").ToString();
            }
            else {
              // The error here comes from SchemaException.err, unlike the Err.errM that match and
              // matchUnpack throw.
              throw SchemaException.err();
            }
          }
        }
      }
    }
    
    public virtual bool eq(WorkerCmdKind obj) {
      if (obj == null) {
        return false;
      }
      if (this == obj) {
        return true;
      }
      // Both the tag and the record must match, and the record is compared with its Equals. The
      // value == null branch cannot be taken, because the constructor forbids null.
      if ((variant == obj.variant) && (value == null ? obj.value == null : value.Equals(obj.value))) {
        return true;
      }
      return false;
    }
    
    public override bool Equals(object obj) {
      return (obj is WorkerCmdKind) && this.eq(((WorkerCmdKind)(obj)));
    }
    
    public override int GetHashCode() {
      if (this.hash == 0) {
        // This gives a different seed per variant. For variant 0 it is 0*(0-79)+1601 = 1601, for 1
        // it is 1*(-78)+1601 = 1523, for 2 it is 2*(-77)+1601 = 1447, and for 3 it is 3*(-76)+1601
        // = 1373.
        int h = (this.variant * (this.variant - 79)) + 1601;
        object value = this.value;
        if (value != null) {
          // A string value is hashed with StringImpl.hashCode, and any other value with
          // ObjectImpl.hashCode.
          h = h ^ ((value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(value))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
        }
        else {
          // This branch is not reached for instances built through the constructor, which rejects
          // null.
          h = h ^ 642002544;
        }
        // A zero result is replaced by the same constant as TYPE_HASH, so 0 stays the empty-cache
        // marker.
        this.hash = h == 0 ? 642002544 : h;
      }
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
      // The caller receives base.MemberwiseClone's shallow copy, which shares the same record and
      // cached hash.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
