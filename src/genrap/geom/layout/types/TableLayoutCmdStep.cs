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
public class TableLayoutCmdStep: ImmObject {
    private const int TYPE_HASH=-511494258;

    private int hash=0;

    /// <summary>
    /// The single end instance that createEnd returns. eq still compares by variant and value, so a
    /// clone of it also counts as equal.
    /// </summary>
    private static readonly genrap.geom.layout.types.TableLayoutCmdStep CONST_END = new TableLayoutCmdStep(2);

    /// <summary>
    /// Case tag: 0 is layoutingRow, 1 is layoutingMissingSpans, 2 is end. The is* methods,
    /// ToString, eq and GetHashCode all key on it.
    /// </summary>
    private readonly int variant;
    
    /// <summary>
    /// Payload for variants 0 and 1. It is null only for end, because the two-argument constructor
    /// requires a non-null value.
    /// </summary>
    private readonly object value;
    
    private TableLayoutCmdStep(int variant) {
        this.variant=variant;
        value=null;

    }
    
    private TableLayoutCmdStep(int variant,object value) {
        SchemaException.ensure(value!=null);
        this.variant=variant;
        this.value=value;

    }			
    
    public static genrap.geom.layout.types.TableLayoutCmdStep createLayoutingRow(genrap.geom.layout.types.LayoutingRowArg value) {
        return new genrap.geom.layout.types.TableLayoutCmdStep(0,value);

    }
    
    public static genrap.geom.layout.types.TableLayoutCmdStep createLayoutingMissingSpans(genrap.geom.layout.types.MissingSpanArg value) {
        return new genrap.geom.layout.types.TableLayoutCmdStep(1,value);

    }
    
    public static genrap.geom.layout.types.TableLayoutCmdStep createEnd() {
        return CONST_END;

    }			
    
    /// <summary>
    /// Shortcut that wraps a bool in LayoutingRowArg.create. mkLayoutingMissingSpans does the same
    /// with MissingSpanArg.create.
    /// </summary>
    public static genrap.geom.layout.types.TableLayoutCmdStep mkLayoutingRow(bool first) {
        return createLayoutingRow(genrap.geom.layout.types.LayoutingRowArg.create(first));

    }
    
    public static genrap.geom.layout.types.TableLayoutCmdStep mkLayoutingMissingSpans(bool beginRow) {
        return createLayoutingMissingSpans(genrap.geom.layout.types.MissingSpanArg.create(beginRow));

    }
    
    public virtual bool isLayoutingRow() {
        return variant==0;

    }
    
    /// <summary>
    /// Calling this on a different case fails the ensure check instead of attempting a bad cast.
    /// </summary>
    public virtual genrap.geom.layout.types.LayoutingRowArg asLayoutingRow() {
        SchemaException.ensure(isLayoutingRow());
        return (genrap.geom.layout.types.LayoutingRowArg)value;
    
    }
    
    public virtual bool isLayoutingMissingSpans() {
        return (variant==1);

    }
    
    public virtual genrap.geom.layout.types.MissingSpanArg asLayoutingMissingSpans() {
        SchemaException.ensure(isLayoutingMissingSpans());
        return (genrap.geom.layout.types.MissingSpanArg)value;
    
    }
    
    public virtual bool isEnd() {
        return (variant==2);

    }			
    
    /// <summary>
    /// Throws Err.errM for a variant outside 0 to 2. The private constructors are reached only
    /// through the factories, which use 0, 1 and 2.
    /// </summary>
    public virtual void match() {
        if (isLayoutingRow()) { return; }
        if (isLayoutingMissingSpans()||isEnd()) { return; }
        throw Err.errM(this);
    
    }
    
    /// <summary>
    /// Like match, but it also runs the as* accessor for each case that has a payload, so a payload
    /// of the wrong type would fail here at the cast.
    /// </summary>
    public virtual void matchUnpack() {
        if (isLayoutingRow()) { asLayoutingRow();                      return; }
        if (isLayoutingMissingSpans()) { asLayoutingMissingSpans();   return; }
        if (isEnd()) { return; }
        throw Err.errM(this);
    
    }			
    /// <summary>
    /// Output forms are layoutingRow(arg), layoutingMissingSpans(arg) and end.
    /// </summary>
    public override string ToString() {
        if (isLayoutingRow()) { return new java.lang.StringBuffer().append("layoutingRow(").append((object)asLayoutingRow()).append(")").ToString(); }
        if (isLayoutingMissingSpans()) { return new java.lang.StringBuffer().append("layoutingMissingSpans(").append((object)asLayoutingMissingSpans()).append(")").ToString(); }
        if (isEnd()) { return "end"; }
        throw SchemaException.err();

    }			
    public virtual bool eq(genrap.geom.layout.types.TableLayoutCmdStep obj) {
        if (obj==null) return false;
        if (this==obj) return true;
        // Equal when the variants match and the payloads are equal by Equals. For two end steps
        // both values are null, so they compare equal.
        return  (variant==obj.variant)&&(value==null?obj.value==null:obj.value!=null&&value.Equals(obj.value));

    }
    
    public override bool Equals(object obj) {
        return obj is genrap.geom.layout.types.TableLayoutCmdStep&&eq((genrap.geom.layout.types.TableLayoutCmdStep)obj);

    }            
    public override int GetHashCode() {
        int h;
        if (hash==0) {
            // The starting value depends on the variant: 0 gives 1601, 1 gives 1*(-78)+1601 =
            // 1523, and 2 gives 2*(-77)+1601 = 1447. A payload's hash is then XORed in, or the
            // type seed is XORed in when there is no payload, as for end.
            h=variant*(variant-79)+1601;
            if ((value!=null)) { h^=(value is string)?StringImpl.hashCode((string)value):ObjectImpl.hashCode(value); }else { h^=-511494258; }
            // 0 is the not-computed marker, so a computed 0 is replaced by the seed.
            hash=(h==0)?-511494258:h;
        }
        return hash;
    
    }
	
    /// <summary>
    /// Returns a shallow copy that shares the payload and cached hash with the original.
    /// </summary>
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();

    }

}

}
