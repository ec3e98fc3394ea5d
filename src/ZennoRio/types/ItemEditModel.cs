/*
 * Holds an immutable pairing of an Items collection with a selected id. Instances are built only
 * through create, which refuses a null collection, and each set method hands back a new instance
 * rather than altering this one. Equality compares both fields, delegating the collection
 * comparison to its own eq, and the hash code is computed lazily once and kept in a field.
 */
using StringBuffer = java.lang.StringBuffer;
namespace ZennoRio.types {
    using System;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ItemEditModel : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 1217686860;
        
        /// <summary>
        /// Cached hash code; 0 means "not yet computed", which is why GetHashCode never stores 0
        /// here.
        /// </summary>
        private int hash;
        
        private readonly ZennoRio.ds.Items items;
        
        private readonly int selId;
        
        private ItemEditModel(ZennoRio.ds.Items items, int selId) {
            this.hash = 0;
            this.items = items;
            this.selId = selId;
        }
        
        /// <summary>
        /// Only way to obtain an instance, since the constructor is private; a null items argument
        /// fails the SchemaException check, while any int, including 0 or negatives, is accepted as
        /// selId.
        /// </summary>
        public static ItemEditModel create(ZennoRio.ds.Items items, int selId) {
            schema.runtime.err.SchemaException.ensure((Object)items != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new ItemEditModel(items, selId);
        }
        
        public virtual ZennoRio.ds.Items getItems() {
            return this.items;
        }
        
        public virtual int getSelId() {
            int _t = this.selId;
            return _t;
        }
        
        /// <summary>
        /// Carries the current selId into a fresh instance; the receiver is unchanged, so callers
        /// must keep the returned object.
        /// </summary>
        public virtual ItemEditModel setItems(ZennoRio.ds.Items items) {
            schema.runtime.err.SchemaException.ensure((Object)items != null);
            return new ItemEditModel(items, this.selId);
        }
        
        public virtual ItemEditModel setSelId(int selId) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ItemEditModel(this.items, selId);
        }
        
        public override bool Equals(object obj) {
            return obj is ItemEditModel && this.eq(((ItemEditModel)(obj))) ? true : false;
        }
        
        /// <summary>
        /// Gives false for null, true straight away for the same reference, and otherwise needs
        /// both the collections (via their eq) and the selected ids to match.
        /// </summary>
        public virtual bool eq(ItemEditModel obj) {
            return (Object)obj == null? false: (Object)this == (Object)obj? true: ItemEditModel.eqItems(this, obj) && ItemEditModel.eqSelId(this, obj)? true: false;
        }
        
        private static bool eqItems(ItemEditModel o1, ItemEditModel o2) {
            return (Object)o1.getItems() == null? (Object)o2.getItems() == null? true: false: (Object)o2.getItems() == null || !o1.getItems().eq(o2.getItems())? false: true;
        }
        
        private static bool eqSelId(ItemEditModel o1, ItemEditModel o2) {
            return o1.getSelId() == o2.getSelId()? true: false;
        }
        
        /// <summary>
        /// Builds text such as {items=..., selId=3}, with the collection rendered by its own string
        /// conversion.
        /// </summary>
        public override string ToString() {
            StringBuffer _t = new StringBuffer();
            _t.append("{");
            _t.append("items=");
            _t.append(this.getItems());
            _t.append(", ");
            _t.append("selId=");
            _t.append(this.getSelId());
            _t.append("}");
            return _t.ToString();
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                int _s = ItemEditModel.TYPE_HASH;
                _s ^= -1604766608 + this.items.GetHashCode();
                _s ^= -1595972667 + this.selId;
                // A combined value of 0 would read as "not computed" and force a recompute on
                // every call, so TYPE_HASH is stored in its place.
                this.hash = _s != 0? _s: ItemEditModel.TYPE_HASH;
            }
            int _t = this.hash;
            return _t;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
