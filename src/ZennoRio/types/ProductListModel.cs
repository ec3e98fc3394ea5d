/*
 * Represents an immutable product list together with the id of the selected entry. create checks
 * that the list is not null, and setProducts or setSelId each return a new model with one field
 * swapped, leaving the original intact. Two models are equal when their lists match via eq and
 * their ids are identical; the hash is derived from the same two fields and cached after its first
 * computation.
 */
using StringBuffer = java.lang.StringBuffer;
namespace ZennoRio.types {
    using System;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ProductListModel : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -1828142820;
        
        /// <summary>
        /// Holds the computed hash, or 0 while it has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly ZennoRio.ds.Products products;
        
        private readonly int selId;
        
        private ProductListModel(ZennoRio.ds.Products products, int selId) {
            this.hash = 0;
            this.products = products;
            this.selId = selId;
        }
        
        /// <summary>
        /// The private constructor is reached only here; a null products list fails the check, and
        /// selId may be any int.
        /// </summary>
        public static ProductListModel create(ZennoRio.ds.Products products, int selId) {
            schema.runtime.err.SchemaException.ensure((Object)products != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new ProductListModel(products, selId);
        }
        
        public virtual ZennoRio.ds.Products getProducts() {
            return this.products;
        }
        
        public virtual int getSelId() {
            int _t = this.selId;
            return _t;
        }
        
        /// <summary>
        /// Returns a copy pointing at the new list with the same selId; a null list is rejected
        /// just as in create.
        /// </summary>
        public virtual ProductListModel setProducts(ZennoRio.ds.Products products) {
            schema.runtime.err.SchemaException.ensure((Object)products != null);
            return new ProductListModel(products, this.selId);
        }
        
        public virtual ProductListModel setSelId(int selId) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ProductListModel(this.products, selId);
        }
        
        public override bool Equals(object obj) {
            return obj is ProductListModel && this.eq(((ProductListModel)(obj))) ? true : false;
        }
        
        /// <summary>
        /// Short-circuits on null (false) and on identity (true) before comparing the lists and
        /// then the ids.
        /// </summary>
        public virtual bool eq(ProductListModel obj) {
            return (Object)obj == null? false: (Object)this == (Object)obj? true: ProductListModel.eqProducts(this, obj) && ProductListModel.eqSelId(this, obj)? true: false;
        }
        
        /// <summary>
        /// Null-aware list comparison: both null counts as equal, exactly one null as unequal,
        /// otherwise the lists' own eq decides.
        /// </summary>
        private static bool eqProducts(ProductListModel o1, ProductListModel o2) {
            return (Object)o1.getProducts() == null? (Object)o2.getProducts() == null? true: false: (Object)o2.getProducts() == null || !o1.getProducts().eq(o2.getProducts())? false: true;
        }
        
        private static bool eqSelId(ProductListModel o1, ProductListModel o2) {
            return o1.getSelId() == o2.getSelId()? true: false;
        }
        
        /// <summary>
        /// Output looks like {products=..., selId=2}.
        /// </summary>
        public override string ToString() {
            StringBuffer _t = new StringBuffer();
            _t.append("{");
            _t.append("products=");
            _t.append(this.getProducts());
            _t.append(", ");
            _t.append("selId=");
            _t.append(this.getSelId());
            _t.append("}");
            return _t.ToString();
        }
        
        /// <summary>
        /// Computed only while the cache is 0; the readonly fields keep a cached value valid for
        /// the object's lifetime.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int _s = ProductListModel.TYPE_HASH;
                _s ^= 1791821492 + this.products.GetHashCode();
                _s ^= -1595972667 + this.selId;
                // A zero result is replaced by TYPE_HASH so that 0 keeps meaning "not computed".
                this.hash = _s != 0? _s: ProductListModel.TYPE_HASH;
            }
            int _t = this.hash;
            return _t;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
