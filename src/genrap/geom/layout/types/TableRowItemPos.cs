/*
 * Marks a position in a table row as one of two cases: pos, which wraps a TableRowLinePtr, or
 * last, which has no payload and comes from one shared instance. It uses the same
 * variant-plus-value layout as TableLayoutCmdStep, with variant 0 for pos and 1 for last. asPos
 * checks the variant before casting, and equality and hashing key on the variant and the payload.
 */
using com.ms.vjsharp.cor;using com.ms.vjsharp.lang;
using genrap.geom.layout;
using genrap.geom;
using genrap.geom.layout.types;
using genrap.reportschema;
using java.lang;
using java.util;
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;

namespace genrap.geom.layout.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class TableRowItemPos: ImmObject {
    private const int TYPE_HASH=278289749;

    private int hash=0;

    /// <summary>
    /// The last instance that createLast returns every time.
    /// </summary>
    private static readonly genrap.geom.layout.types.TableRowItemPos CONST_LAST = new TableRowItemPos(1);

    private readonly int variant;
    
    /// <summary>
    /// Holds the TableRowLinePtr for pos. It is null only for last, because the two-argument
    /// constructor requires a non-null value.
    /// </summary>
    private readonly object value;
    
    private TableRowItemPos(int variant) {
        this.variant=variant;
        value=null;

    }
    
    private TableRowItemPos(int variant,object value) {
        SchemaException.ensure(value!=null);
        this.variant=variant;
        this.value=value;

    }			
    
    public static genrap.geom.layout.types.TableRowItemPos createPos(genrap.reportschema.TableRowLinePtr value) {
        return new genrap.geom.layout.types.TableRowItemPos(0,value);

    }
    
    public static genrap.geom.layout.types.TableRowItemPos createLast() {
        return CONST_LAST;

    }			
    
    public virtual bool isPos() {
        return variant==0;

    }
    
    /// <summary>
    /// When called on last, this fails the ensure check rather than returning null.
    /// </summary>
    public virtual genrap.reportschema.TableRowLinePtr asPos() {
        SchemaException.ensure(isPos());
        return (genrap.reportschema.TableRowLinePtr)value;
    
    }
    
    public virtual bool isLast() {
        return (variant==1);

    }			
    
    /// <summary>
    /// Accepts both known variants and throws Err.errM for anything else.
    /// </summary>
    public virtual void match() {
        if (isPos()) { return; }
        if (isLast()) { return; }
        throw Err.errM(this);
    
    }
    
    public virtual void matchUnpack() {
        if (isPos()) { asPos();               return; }
        if (isLast()) { return; }
        throw Err.errM(this);
    
    }			
    public override string ToString() {
        if (isPos()) { return new java.lang.StringBuffer().append("pos(").append((object)asPos()).append(")").ToString(); }
        if (isLast()) { return "last"; }
        throw SchemaException.err();

    }			
    public virtual bool eq(genrap.geom.layout.types.TableRowItemPos obj) {
        if (obj==null) return false;
        if (this==obj) return true;
        // Two last values have null payloads and so compare equal. Two pos values compare their
        // pointers with Equals.
        return  (variant==obj.variant)&&(value==null?obj.value==null:obj.value!=null&&value.Equals(obj.value));

    }
    
    public override bool Equals(object obj) {
        return obj is genrap.geom.layout.types.TableRowItemPos&&eq((genrap.geom.layout.types.TableRowItemPos)obj);

    }            
    public override int GetHashCode() {
        int h;
        if (hash==0) {
            // The starting value is 1601 for pos and 1*(-78)+1601 = 1523 for last. Last then XORs
            // in the type seed because it has no payload. A result of 0 is replaced by the seed so
            // that 0 keeps meaning not computed.
            h=variant*(variant-79)+1601;
            if ((value!=null)) { h^=(value is string)?StringImpl.hashCode((string)value):ObjectImpl.hashCode(value); }else { h^=278289749; }
            hash=(h==0)?278289749:h;
        }
        return hash;
    
    }
	
    /// <summary>
    /// Shallow copy that shares the pointer payload and the cached hash.
    /// </summary>
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();

    }

}

}
