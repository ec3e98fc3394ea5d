/*
 * Pairs a non-null SelectItem with a nullable flag as an immutable value. create and each setter
 * check their argument with SchemaException.ensure and return a fresh instance, leaving the
 * receiver unchanged. Equality compares the item through SelectItem.eq and the flag directly. The
 * hash is computed on first request and kept in a mutable field.
 */
using genrap.odl_sql.sql.types;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.odl_sql.engine.planner.types{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class NullInfoSelectItem : ImmObject {
    private const int TYPE_HASH = 1824889604;
    /// <summary>
    /// Cached hash. 0 means it has not been computed yet, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;
    private readonly SelectItem item;
    private readonly bool nullable;
    private NullInfoSelectItem(SelectItem item, bool nullable) {
        hash = 0;
        this.item = item;
        this.nullable = nullable;
    }
    public static NullInfoSelectItem create(SelectItem item, bool nullable) {
        
        // A null item is rejected here, so every instance built by create holds an item;
        // GetHashCode relies on this when it calls item.GetHashCode without a check.
        SchemaException.ensure(((item) != null));
        
        SchemaException.ensure(true);
        
        return new NullInfoSelectItem(item, nullable);
        
    }
    public virtual SelectItem getItem() {
        return item;
    }
    
    public virtual bool getNullable() {
        return nullable;
    }
    
    /// <summary>
    /// Returns a copy with the new item and the current flag. The receiver is unchanged, and the
    /// copy starts with its own empty hash cache.
    /// </summary>
    public virtual NullInfoSelectItem setItem(SelectItem item) {
        
        SchemaException.ensure(((item) != null));
        
        return new NullInfoSelectItem(item, nullable);
        
    }
    
    public virtual NullInfoSelectItem setNullable(bool nullable) {
        
        SchemaException.ensure(true);
        
        return new NullInfoSelectItem(item, nullable);
        
    }
    
    public override bool Equals(object obj) {
        
        return ((obj is NullInfoSelectItem) && eq(((NullInfoSelectItem)(obj))));
        
    }
    
    public virtual bool eq(NullInfoSelectItem obj) {
        
        if ((obj == null)) {
            return false;
        }
        
        if ((this == obj)) {
            return true;
        }
        
        // Both the item and the flag must match; the trailing "|| false" does not change the
        // result.
        return (((eqItem(this, obj) && eqNullable(this, obj)) || false));
        
    }
    
    private static bool eqItem(NullInfoSelectItem o1, NullInfoSelectItem o2) {
        
        SelectItem v = o1.getItem();
        SelectItem w = o2.getItem();
        if ((v == null)) {
            if (!((w == null))) {
                return false;
            }
        }
        else {
            if (((w == null) || !v.eq(w))) {
                return false;
            }
        }
        
        return true;
        
    }
    
    private static bool eqNullable(NullInfoSelectItem o1, NullInfoSelectItem o2) {
        
        bool nullable1 = o1.getNullable();
        bool nullable2 = o2.getNullable();
        
        return ((nullable1 == nullable2));
        
    }
    
    public override string ToString() {
        
        java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer();
        stringbuffer.append("{");
        stringbuffer.append("item=");
        stringbuffer.append(getItem());
        stringbuffer.append(", ");
        stringbuffer.append("nullable=");
        stringbuffer.append(getNullable());
        stringbuffer.append("}");
        
        return stringbuffer.ToString();
        
    }
    
    public override int GetHashCode() {
        
        // The hash is computed lazily, once per instance. The fields it reads are readonly, so the
        // cached value stays valid.
        if ((hash == 0)) {
            
            int i = TYPE_HASH;
            i ^= (item.GetHashCode() + -605955997);
            i ^= (nullable ? 889615537 : -889615538);
            // If the XOR mix comes out as exactly 0, TYPE_HASH is stored instead, so later calls
            // do not recompute it.
            hash = ((i != 0) ? i : TYPE_HASH);
            
        }
        
        return hash;
        
    }
    
}
}
