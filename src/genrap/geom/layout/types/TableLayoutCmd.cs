/*
 * Holds one immutable table-layout command made of three parts: a row position (TableRowItemPos),
 * the cell heights, and the step to perform (TableLayoutCmdStep). Outside the class, instances
 * come from create, from the set* methods or from MemberwiseClone, since the constructor is
 * private. create and each setter check their arguments for null with SchemaException.ensure, and
 * each setter returns a new object with one part replaced, leaving the receiver unchanged.
 * Equality compares the three parts pairwise through their own eq methods. The hash combines their
 * hash codes once and caches the result in a mutable field.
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
public class TableLayoutCmd: ImmObject {
    private const int TYPE_HASH=-983081566;
	
    /// <summary>
    /// Cached hash, where 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash=0;
	
    private readonly genrap.geom.layout.types.TableRowItemPos ptr;
    
    private readonly genrap.geom.layout.types.CellHeights cellHeights;
    
    private readonly genrap.geom.layout.types.TableLayoutCmdStep step;
    
    /// <summary>
    /// The constructor checks nothing itself, so every caller outside the class must go through
    /// create or a setter to get the null checks.
    /// </summary>
    private TableLayoutCmd(genrap.geom.layout.types.TableRowItemPos ptr,genrap.geom.layout.types.CellHeights cellHeights,genrap.geom.layout.types.TableLayoutCmdStep step) {
        this.ptr=ptr;
        this.cellHeights=cellHeights;
        this.step=step;
    
    }			
    
    /// <summary>
    /// All three arguments must be non-null, and this is checked before construction. Later code
    /// such as GetHashCode relies on that and dereferences the fields without null tests.
    /// </summary>
    public static genrap.geom.layout.types.TableLayoutCmd create(genrap.geom.layout.types.TableRowItemPos ptr,genrap.geom.layout.types.CellHeights cellHeights,genrap.geom.layout.types.TableLayoutCmdStep step) {
        SchemaException.ensure(ptr!=null);
        SchemaException.ensure(cellHeights!=null);
        SchemaException.ensure(step!=null);
        return new genrap.geom.layout.types.TableLayoutCmd(ptr,        cellHeights,        step);
    
    }			
    public virtual genrap.geom.layout.types.TableRowItemPos getPtr() {
        return ptr;
    }
    
    public virtual genrap.geom.layout.types.CellHeights getCellHeights() {
        return cellHeights;
    }
    
    public virtual genrap.geom.layout.types.TableLayoutCmdStep getStep() {
        return step;
    }
    
    /// <summary>
    /// Returns a copy with ptr replaced, while cellHeights and step are shared by reference with
    /// the unchanged receiver. The other two setters work the same way.
    /// </summary>
    public virtual genrap.geom.layout.types.TableLayoutCmd setPtr(genrap.geom.layout.types.TableRowItemPos ptr) {
        SchemaException.ensure(ptr!=null);
        return new genrap.geom.layout.types.TableLayoutCmd(ptr,        cellHeights,        step);
    
    }
    
    public virtual genrap.geom.layout.types.TableLayoutCmd setCellHeights(genrap.geom.layout.types.CellHeights cellHeights) {
        SchemaException.ensure(cellHeights!=null);
        return new genrap.geom.layout.types.TableLayoutCmd(ptr,        cellHeights,        step);
    
    }
    
    public virtual genrap.geom.layout.types.TableLayoutCmd setStep(genrap.geom.layout.types.TableLayoutCmdStep step) {
        SchemaException.ensure(step!=null);
        return new genrap.geom.layout.types.TableLayoutCmd(ptr,        cellHeights,        step);
    
    }
	
    public override bool Equals(object obj) {
        return obj is genrap.geom.layout.types.TableLayoutCmd&&eq((genrap.geom.layout.types.TableLayoutCmd)obj);
    
    }

    /// <summary>
    /// Reference identity short-circuits to true. Otherwise all three parts must match, checked in
    /// the order ptr, cellHeights, step, and stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(genrap.geom.layout.types.TableLayoutCmd obj) {
        if (obj==null) return false;
        if (this==obj) return true;
        return  eqPtr(this,obj)&&        eqCellHeights(this,obj)&&        eqStep(this,obj);

    }			
    private static bool eqPtr(genrap.geom.layout.types.TableLayoutCmd o1,genrap.geom.layout.types.TableLayoutCmd o2) {
        genrap.geom.layout.types.TableRowItemPos x1=o1.getPtr();
        genrap.geom.layout.types.TableRowItemPos x2=o2.getPtr();
        // The null branches only matter for objects whose parts were never checked, because create
        // and the setters require non-null parts.
        return x1==null?x2==null:x2!=null&&x1.eq(x2);
    
    }
    
    private static bool eqCellHeights(genrap.geom.layout.types.TableLayoutCmd o1,genrap.geom.layout.types.TableLayoutCmd o2) {
        genrap.geom.layout.types.CellHeights x1=o1.getCellHeights();
        genrap.geom.layout.types.CellHeights x2=o2.getCellHeights();
        return x1==null?x2==null:x2!=null&&x1.eq(x2);
    
    }
    
    private static bool eqStep(genrap.geom.layout.types.TableLayoutCmd o1,genrap.geom.layout.types.TableLayoutCmd o2) {
        genrap.geom.layout.types.TableLayoutCmdStep x1=o1.getStep();
        genrap.geom.layout.types.TableLayoutCmdStep x2=o2.getStep();
        return x1==null?x2==null:x2!=null&&x1.eq(x2);
    
    }
	
    /// <summary>
    /// Produces {ptr=..., cellHeights=..., step=...}, using each part's own ToString.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer b=new java.lang.StringBuffer();
        b.append("{");
        b.append("ptr=");b.append((object)getPtr());
        b.append(", ");
        b.append("cellHeights=");b.append((object)getCellHeights());
        b.append(", ");
        b.append("step=");b.append((object)getStep());
        b.append("}");
        return b.ToString();
    
    }
    
    /// <summary>
    /// XORs each part's hash, plus a per-field constant, into the seed. If the result is 0, the
    /// seed is stored instead, so the 0 sentinel keeps meaning not computed. Two threads may both
    /// compute the hash, but they arrive at the same value.
    /// </summary>
    public override int GetHashCode() {
        if (hash==0) {
            int h=-983081566;
            h^=ptr.GetHashCode()+1227385758;
            h^=cellHeights.GetHashCode()+-900351718;
            h^=step.GetHashCode()+-605658084;
            hash=(h==0)?-983081566:h;
        }
        return hash;
    
    }
	
    /// <summary>
    /// Calls ObjectImpl.clone and discards its result, then returns the shallow copy from
    /// base.MemberwiseClone. The copy shares the three parts and carries over the cached hash.
    /// </summary>
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    
    }
    
}

}
