/*
 * Stores one immutable row: a non-null Cells collection plus an integer content id. Rows are made
 * with create and changed only by deriving new ones through setCells or setContentId. Two rows are
 * equal when their cells match via eq and their content ids are identical, and the hash over both
 * fields is worked out once and then cached.
 */
using StringBuffer = java.lang.StringBuffer;
namespace ZennoRio.types {
    using System;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Row : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 82362;
        
        /// <summary>
        /// Cached hash; 0 until GetHashCode first computes it.
        /// </summary>
        private int hash;
        
        private readonly Cells cells;
        
        private readonly int contentId;
        
        private Row(Cells cells, int contentId) {
            this.hash = 0;
            this.cells = cells;
            this.contentId = contentId;
        }
        
        /// <summary>
        /// Refuses a null cells collection; any contentId value is accepted.
        /// </summary>
        public static Row create(Cells cells, int contentId) {
            schema.runtime.err.SchemaException.ensure((Object)cells != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new Row(cells, contentId);
        }
        
        public virtual Cells getCells() {
            return this.cells;
        }
        
        public virtual int getContentId() {
            int _t = this.contentId;
            return _t;
        }
        
        /// <summary>
        /// Builds a new row with the given cells and the current contentId, also rejecting null.
        /// </summary>
        public virtual Row setCells(Cells cells) {
            schema.runtime.err.SchemaException.ensure((Object)cells != null);
            return new Row(cells, this.contentId);
        }
        
        public virtual Row setContentId(int contentId) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Row(this.cells, contentId);
        }
        
        public override bool Equals(object obj) {
            return obj is Row && this.eq(((Row)(obj))) ? true : false;
        }
        
        /// <summary>
        /// Returns false for null and true for the same reference, then compares cells before
        /// content id.
        /// </summary>
        public virtual bool eq(Row obj) {
            return (Object)obj == null? false: (Object)this == (Object)obj? true: Row.eqCells(this, obj) && Row.eqContentId(this, obj)? true: false;
        }
        
        /// <summary>
        /// Handles nulls symmetrically, although rows from create or setCells always carry non-null
        /// cells.
        /// </summary>
        private static bool eqCells(Row o1, Row o2) {
            return (Object)o1.getCells() == null? (Object)o2.getCells() == null? true: false: (Object)o2.getCells() == null || !o1.getCells().eq(o2.getCells())? false: true;
        }
        
        private static bool eqContentId(Row o1, Row o2) {
            return o1.getContentId() == o2.getContentId()? true: false;
        }
        
        /// <summary>
        /// Renders as {cells=..., contentId=7}.
        /// </summary>
        public override string ToString() {
            StringBuffer _t = new StringBuffer();
            _t.append("{");
            _t.append("cells=");
            _t.append(this.getCells());
            _t.append(", ");
            _t.append("contentId=");
            _t.append(this.getContentId());
            _t.append("}");
            return _t.ToString();
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                int _s = Row.TYPE_HASH;
                // Calls cells.GetHashCode directly, relying on the non-null check in create and
                // setCells.
                _s ^= -1610747903 + this.cells.GetHashCode();
                _s ^= 356612132 + this.contentId;
                // Stores TYPE_HASH instead of 0 so the cache is not taken as empty on the next
                // call.
                this.hash = _s != 0? _s: Row.TYPE_HASH;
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
