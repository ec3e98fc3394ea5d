/*
 * An immutable sequence of ConvertGridSCell values, backed by an ObjectArray. Each editing method
 * hands the wrapped array's result to a new ConvertGridSRow and leaves the receiver unchanged.
 * Equality and hashing defer entirely to the wrapped array, so two rows are equal exactly when
 * their arrays are. The methods that store a cell check for null with SchemaException.ensure
 * before the array is touched.
 */
namespace genrap.convertschema {
    using System;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ConvertGridSRow : ImmObject {
        /// <summary>
        /// A shared empty row wrapping ObjectArray.ZERO. No method changes a row in place, so this
        /// one instance can be handed out anywhere.
        /// </summary>
        public static readonly ConvertGridSRow /* final field */ EMPTY = new ConvertGridSRow();
        readonly schema.runtime.@internal.datatypes.ObjectArray /* final field */ arr;
        
        private ConvertGridSRow(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        public ConvertGridSRow()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Unlike Equals, which rules out null through its type test, this reads obj.arr directly,
        /// so passing null throws.
        /// </summary>
        public virtual bool eq(ConvertGridSRow obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            return obj is ConvertGridSRow && this.eq((ConvertGridSRow)obj);
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// The null check runs first, so a rejected cell never reaches the array and no new row is
        /// built.
        /// </summary>
        public virtual ConvertGridSRow add(ConvertGridSCell elem) {
            SchemaException.ensure(elem != null);
            return new ConvertGridSRow(this.arr.add(elem));
        }
        
        public virtual ConvertGridSRow put(int i, ConvertGridSCell elem) {
            SchemaException.ensure(elem != null);
            return new ConvertGridSRow(this.arr.put(i, elem));
        }
        
        public virtual ConvertGridSRow insert(int pos, ConvertGridSCell elem) {
            SchemaException.ensure(elem != null);
            return new ConvertGridSRow(this.arr.insert(pos, elem));
        }
        
        public virtual ConvertGridSRow remove(int index) {
            return new ConvertGridSRow(this.arr.remove(index));
        }
        
        public virtual ConvertGridSRow move(int oldpos, int newpos) {
            return new ConvertGridSRow(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's cells one at a time through add, and each step allocates a row. For a
        /// three-cell obj, three intermediate rows are built and the last is returned. An empty obj
        /// returns this itself.
        /// </summary>
        public virtual ConvertGridSRow concat(ConvertGridSRow obj) {
            genrap.convertschema.ConvertGridSRow res = this;
            for (int i = 0;i < obj.size();i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }
        
        /// <summary>
        /// The cast relies on every stored element being a ConvertGridSCell, which add, put and
        /// insert ensure through their parameter type.
        /// </summary>
        public virtual ConvertGridSCell get(int ix) {
            return (ConvertGridSCell)this.arr.get(ix);
        }
        
        public virtual int find(ConvertGridSCell elem) {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// Prints the cells as [a, b, c], with no separator after the last cell. An empty row
        /// prints [].
        /// </summary>
        public override string ToString() {
            StringBuffer @out = new StringBuffer();
            @out.append("[");
            for (int i = 0;i < this.size();i++) {
                @out.append((object)this.get(i));
                if (i < this.size() - 1) {
                    @out.append(", ");
                }
            }
            @out.append("]");
            return @out.ToString();
        }
        
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x408005)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
