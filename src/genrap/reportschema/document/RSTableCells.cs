/*
 * Holds an immutable list of grid slots backed by an ObjectArray. Each add, put, insert, remove
 * and move returns a new RSTableCells wrapping the array operation's result and leaves the
 * receiver as it was. Equality and hashing delegate to the backing array, and get casts the stored
 * entries back to RSTableCellOption.
 */
namespace genrap.reportschema.document {
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTableCells : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty list over ObjectArray.ZERO, with the same content that the public
        /// constructor gives.
        /// </summary>
        public static readonly RSTableCells EMPTY = new RSTableCells();
        
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private RSTableCells(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        public RSTableCells() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        public virtual bool eq(RSTableCells obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            int tmp;
            if ((!((obj is RSTableCells)) 
                        || !this.eq(((RSTableCells)(obj))))) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Null elements are asserted away here and in put and insert, the only shown ways entries
        /// enter the array, so get never yields a null slot.
        /// </summary>
        public virtual RSTableCells @add(RSTableCellOption elem) {
            int tmp;
            if ((elem == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSTableCells(this.arr.@add(elem));
        }
        
        public virtual RSTableCells put(int i, RSTableCellOption elem) {
            int tmp;
            if ((elem == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSTableCells(this.arr.put(i, elem));
        }
        
        public virtual RSTableCells insert(int pos, RSTableCellOption elem) {
            int tmp;
            if ((elem == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSTableCells(this.arr.insert(pos, elem));
        }
        
        public virtual RSTableCells @remove(int index) {
            return new RSTableCells(this.arr.@remove(index));
        }
        
        public virtual RSTableCells move(int oldpos, int newpos) {
            return new RSTableCells(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one at a time from index 0, each add building a new wrapper; for
        /// example, two slots concatenated with three gives five, with this list's slots first.
        /// Concatenating a list with itself also works, because the loop bound reads obj, whose
        /// size stays fixed while res grows.
        /// </summary>
        public virtual RSTableCells concat(RSTableCells obj) {
            RSTableCells res = this;
            for (
            int i = 0; (i < obj.size()); i = (i + 1)) {
                res = res.@add(obj.@get(i));
            }
            return res;
        }
        
        public virtual RSTableCellOption @get(int ix) {
            return ((RSTableCellOption)(this.arr.@get(ix)));
        }
        
        public virtual int find(RSTableCellOption elem) {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// Joins the entries with ", " and leaves no trailing separator; an empty list prints []
        /// and two covered slots print [covered, covered].
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (
            int count = 0; (count < this.size()); count++) {
                buf.append(this.@get(count));
                if ((count < (this.size() - 1))) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), 
         com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
