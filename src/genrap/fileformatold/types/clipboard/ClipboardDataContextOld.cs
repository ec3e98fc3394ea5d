/*
 * Holds an immutable pair of entity parameters and query value parameters, both non-null, with the
 * value semantics and schema accessors the runtime uses. The second field, vparams, has a default,
 * RSQueryValueParams.EMPTY: the Constr builder can skip it through skipNextDefField, and
 * FieldTraverser.isDefault reports when an instance holds that default. Fields are built in order,
 * params at index 0 and vparams at index 1, each through its own nested constructor, and dispose
 * then passes both values to create. Setters return new instances instead of mutating the
 * receiver.
 */
namespace genrap.fileformatold.types.clipboard {
using System.ComponentModel;


using com.ms.vjsharp.lang;


using schema.runtime.accessors.constructors;

using schema.runtime.accessors.traversers;

using schema.runtime.datatypes;

using schema.runtime.err;

using schema.runtime.types;

using com.ms.vjsharp.cor;
public class ClipboardDataContextOld : schema.runtime.datatypes.ImmObject {
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ClipboardDataContextOld));
    public const string TYPE_NAME = "ClipboardDataContextOld";
    
    /// <summary>
    /// Seed for GetHashCode, and also the value stored instead when the mixed hash comes out as
    /// exactly 0.
    /// </summary>
    private const int TYPE_HASH = -1924452264;
    
    /// <summary>
    /// Lazily cached hash code, where 0 means not yet computed.
    /// </summary>
    private int hash;
    
    private readonly genrap.fileformatold.types.document.RSEntityParams @params;
    
    private readonly genrap.fileformatold.types.query.RSQueryValueParams vparams;
    
    /// <summary>
    /// The value vparams receives when the builder skips it, and the value isDefault compares
    /// against.
    /// </summary>
    private static readonly genrap.fileformatold.types.query.RSQueryValueParams DEFAULT_VPARAMS_VALUE = genrap.fileformatold.types.query.RSQueryValueParams.EMPTY;
    
    /// <summary>
    /// Private, so instances are made only by create and the setters, which do the null checks;
    /// this constructor checks nothing itself.
    /// </summary>
    private ClipboardDataContextOld(genrap.fileformatold.types.document.RSEntityParams @params, genrap.fileformatold.types.query.RSQueryValueParams vparams) {
        this.hash = 0;
        this.@params = @params;
        this.vparams = vparams;
    }
    
    /// <summary>
    /// Both arguments are checked for null, including vparams, so its default has to arrive as an
    /// actual EMPTY value rather than as null.
    /// </summary>
    public static ClipboardDataContextOld create(genrap.fileformatold.types.document.RSEntityParams @params, genrap.fileformatold.types.query.RSQueryValueParams vparams) {
        schema.runtime.err.SchemaException.ensure(@params != null);
        schema.runtime.err.SchemaException.ensure(vparams != null);
        return new ClipboardDataContextOld(@params, vparams);
    }
    
    public virtual genrap.fileformatold.types.document.RSEntityParams getParams() {
        return @params;
    }
    
    public virtual genrap.fileformatold.types.query.RSQueryValueParams getVparams() {
        return vparams;
    }
    
    /// <summary>
    /// Returns a new instance with the given params and the current vparams; the receiver is
    /// unchanged.
    /// </summary>
    public virtual ClipboardDataContextOld setParams(genrap.fileformatold.types.document.RSEntityParams @params) {
        schema.runtime.err.SchemaException.ensure(@params != null);
        return new ClipboardDataContextOld(@params, vparams);
    }
    
    /// <summary>
    /// Returns a new instance with the given vparams and the current params; passing the default
    /// value here is allowed and makes isDefault true for that field.
    /// </summary>
    public virtual ClipboardDataContextOld setVparams(genrap.fileformatold.types.query.RSQueryValueParams vparams) {
        schema.runtime.err.SchemaException.ensure(vparams != null);
        return new ClipboardDataContextOld(@params, vparams);
    }
    
    /// <summary>
    /// Tests the type first and then delegates to eq, so null or an object of any other type
    /// compares unequal.
    /// </summary>
    public override bool Equals(object obj) {
        return ((obj is ClipboardDataContextOld) && eq(((ClipboardDataContextOld)obj))? 1 : 0) != 0;
    }
    
    /// <summary>
    /// Reference equality short-circuits the common case; otherwise both fields must match through
    /// their own eq methods.
    /// </summary>
    public virtual bool eq(ClipboardDataContextOld obj) {
        if (obj == null) {
            return false;
        }
        if ((object)this == (object)obj) {
            return true;
        }
        return (eqParams(this, obj) && eqVparams(this, obj)? 1 : 0) != 0;
    }
    
    /// <summary>
    /// Two nulls count as equal and a single null as unequal; when both are present the result
    /// comes from RSEntityParams.eq.
    /// </summary>
    private static bool eqParams(ClipboardDataContextOld o1, ClipboardDataContextOld o2) {
        genrap.fileformatold.types.document.RSEntityParams v1 = o1.getParams();
        genrap.fileformatold.types.document.RSEntityParams v2 = o2.getParams();
        if (v1 == null ? v2 == null : (v2 != null && v1.eq(v2))) {
            return true;
        } else {
            return false;
        }
    }
    
    /// <summary>
    /// Same null handling as eqParams, with RSQueryValueParams.eq deciding when both values are
    /// present.
    /// </summary>
    private static bool eqVparams(ClipboardDataContextOld o1, ClipboardDataContextOld o2) {
        genrap.fileformatold.types.query.RSQueryValueParams v1 = o1.getVparams();
        genrap.fileformatold.types.query.RSQueryValueParams v2 = o2.getVparams();
        if (v1 == null ? v2 == null : (v2 != null && v1.eq(v2))) {
            return true;
        } else {
            return false;
        }
    }
    
    /// <summary>
    /// Produces text of the form {params=P, vparams=V}, using each field's own string form.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("params=");
        sb.append((object)getParams());
        sb.append(", ");
        sb.append("vparams=");
        sb.append((object)getVparams());
        sb.append("}");
        return sb.ToString();
    }
    
    /// <summary>
    /// The hash starts from TYPE_HASH, and each field's hash plus a fixed per-field offset is XORed
    /// into it. A result of exactly 0 is replaced by TYPE_HASH so the cache does not look
    /// uncomputed. Equal fields, such as two default vparams, therefore give equal hashes.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int hash = TYPE_HASH;
            hash = hash ^ (@params.GetHashCode() + 1975075542);
            hash = hash ^ (vparams.GetHashCode() + -1752880596);
            this.hash = (hash != 0? hash : TYPE_HASH);
        }
        return hash;
    }
    
    /// <summary>
    /// Wraps a FieldTraverser so that schema-generic code can walk the two fields by index.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
        return new schema.runtime.accessors.traversers.SchemaTraverser(new ClipboardDataContextOld.FieldTraverser(this));
    }
    
    [JavaFlags(25)]
    public static ClipboardDataContextOld.Constr constructor() {
        return new ClipboardDataContextOld.Constr();
    }
    
    [JavaFlags(41)]
    public class Constr {
        private int next;
        
        private bool isDone;
        
        private genrap.fileformatold.types.document.RSEntityParams.Constr paramsConstrOrNull;
        
        private genrap.fileformatold.types.query.RSQueryValueParams.Constr vparamsConstrOrNull;
        
        private genrap.fileformatold.types.document.RSEntityParams paramsVal;
        
        private genrap.fileformatold.types.query.RSQueryValueParams vparamsVal;
        
        [JavaFlags(2)]
        public Constr() {
            this.next = 0;
            this.isDone = false;
            this.paramsConstrOrNull = null;
            this.vparamsConstrOrNull = null;
        }
        
        /// <summary>
        /// Generic code drives the build through this view: it calls nextFieldConstr or
        /// skipNextDefField for each field, and then calls done.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(new ClipboardDataContextOld.Constr.FieldConstr(this));
        }
        
        /// <summary>
        /// Valid only after done. The result goes through create, so a field left null is caught
        /// there.
        /// </summary>
        public virtual ClipboardDataContextOld dispose() {
            schema.runtime.err.SchemaException.ensure(this.isDone);
            return ClipboardDataContextOld.create(paramsVal, vparamsVal);
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
        
        [InnerAttribute(), JavaFlags(32)]
        public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(32770)]
            private ClipboardDataContextOld.Constr constr;
            
            /// <summary>
            /// Finishes the field at index next - 1. Case -1 means nothing has been started yet.
            /// Params always goes through a nested constructor, so a null one there fails the
            /// check.
            /// </summary>
            private void disposePrevious() {
                switch (this.constr.next - 1) {
                    case 0: {
                        SchemaException.ensure(this.constr.paramsConstrOrNull != null);
                        this.constr.paramsVal = this.constr.paramsConstrOrNull.dispose();
                        this.constr.paramsConstrOrNull = null;
                        break;
                    }
                    
                    case 1: {
                        // vparams may have been skipped, in which case skipNextDefField has
                        // already stored the default and no nested constructor exists. Example:
                        // nextFieldConstr (next 0 to 1), then skipNextDefField (params disposed,
                        // default stored, next 2), then done, which arrives here with a null
                        // constructor and keeps the default.
                        if (this.constr.vparamsConstrOrNull != null) {
                            this.constr.vparamsVal = this.constr.vparamsConstrOrNull.dispose();
                            this.constr.vparamsConstrOrNull = null;
                        }
                        break;
                    }
                    
                    case -1: {
                        break;
                    }
                    
                    default: {
                        throw SchemaException.err();
                    }
                    
                }
            }
            
            /// <summary>
            /// Closes the previous field, then starts the nested constructor for index next and
            /// advances next. Index 0 gets an RSEntityParams constructor and index 1 an
            /// RSQueryValueParams constructor; a third call is an error.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                this.disposePrevious();
                switch (this.constr.next++) {
                    case 0: {
                        this.constr.paramsConstrOrNull = genrap.fileformatold.types.document.RSEntityParams.constructor();
                        return this.constr.paramsConstrOrNull.asUntyped();
                    }
                    
                    case 1: {
                        this.constr.vparamsConstrOrNull = genrap.fileformatold.types.query.RSQueryValueParams.constructor();
                        return this.constr.vparamsConstrOrNull.asUntyped();
                    }
                    
                    default: {
                        throw SchemaException.err();
                    }
                    
                }
            }
            
            /// <summary>
            /// There is no optional field, so every call ends in the error. The previous field has
            /// already been closed and next advanced by then.
            /// </summary>
            public virtual void skipNextOptField() {
                this.disposePrevious();
                switch (this.constr.next++) {
                    default: {
                        throw SchemaException.err();
                    }
                    
                }
            }
            
            /// <summary>
            /// Only index 1, vparams, has a default: the previous field is closed and the default
            /// is stored directly, with no nested constructor. Skipping params at index 0 is an
            /// error, as is any later index.
            /// </summary>
            public virtual void skipNextDefField() {
                this.disposePrevious();
                switch (this.constr.next++) {
                    case 1: {
                        this.constr.vparamsVal = ClipboardDataContextOld.DEFAULT_VPARAMS_VALUE;
                        break;
                    }
                    
                    default: {
                        throw SchemaException.err();
                    }
                    
                }
            }
            
            /// <summary>
            /// Allowed only once, and only after both fields have been started or skipped (next ==
            /// 2). The final disposePrevious stores the vparams value unless it was already
            /// defaulted.
            /// </summary>
            public virtual void done() {
                SchemaException.ensure(!this.constr.isDone);
                SchemaException.ensure((this.constr.next == 2? 1 : 0) != 0);
                this.disposePrevious();
                this.constr.isDone = true;
            }
            
            public FieldConstr(ClipboardDataContextOld.Constr constr) {
                this.constr = constr;
                ObjectImpl.getClass(constr);
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
    
    [InnerAttribute(), JavaFlags(32)]
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(32770)]
        private ClipboardDataContextOld target;
        
        /// <summary>
        /// Index 0 yields the params traverser and index 1 the vparams traverser; any other index
        /// is an error.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
                case 0: {
                    return this.target.getParams().traverser();
                }
                
                case 1: {
                    return this.target.getVparams().traverser();
                }
                
                default: {
                    throw SchemaException.err();
                }
                
            }
        }
        
        /// <summary>
        /// Only vparams can be default. It is reported as default when it equals
        /// DEFAULT_VPARAMS_VALUE by eq, so a writer may omit it. Params at index 0 never counts as
        /// default.
        /// </summary>
        public virtual bool isDefault(int fieldIndex) {
            switch (fieldIndex) {
                case 1: {
                    // Mirrors the null handling of eqVparams, with the default value as the left
                    // side of the comparison.
                    return ((ClipboardDataContextOld.DEFAULT_VPARAMS_VALUE == null? this.target.getVparams() == null : (this.target.getVparams() != null && ClipboardDataContextOld.DEFAULT_VPARAMS_VALUE.eq(this.target.getVparams())))? 1 : 0) != 0;
                }
                
                default: {
                    return false;
                }
                
            }
        }
        
        public FieldTraverser(ClipboardDataContextOld target) {
            this.target = target;
            ObjectImpl.getClass(target);
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}
}
