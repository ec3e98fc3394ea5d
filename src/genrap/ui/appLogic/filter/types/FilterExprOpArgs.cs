namespace genrap.ui.appLogic.filter.types {
    /// <summary>
    /// Immutable implementation of collection of <see cref="FilterExprOpArg"/>
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FilterExprOpArgs : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Shared empty instance; since every mutator returns a new object, one copy can be reused
        /// by all callers.
        /// </summary>
        public static readonly genrap.ui.appLogic.filter.types.FilterExprOpArgs EMPTY = new genrap.ui.appLogic.filter.types.FilterExprOpArgs(schema.runtime.@internal.datatypes.ObjectArray.ZERO);

        /// <summary>
        /// Never modified after construction; every operation wraps the array returned by the
        /// underlying call in a fresh instance.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        /// <summary>
        /// Private so that only this class wraps arrays, which keeps every element a non-null
        /// FilterExprOpArg.
        /// </summary>
        private FilterExprOpArgs(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }

        /// <summary>
        /// Constructs empty array
        /// </summary>
        public FilterExprOpArgs() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }

        /// <summary>
        /// Equality is element-wise through the wrapped array, so order matters and two lists with
        /// the same args in different order are unequal.
        /// </summary>
        public new virtual bool eq(genrap.ui.appLogic.filter.types.FilterExprOpArgs obj) {
            // Throws if obj is null; Equals guards with a type test, but direct callers must pass
            // a non-null list.
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return ((obj is genrap.ui.appLogic.filter.types.FilterExprOpArgs) 
                        && eq(((genrap.ui.appLogic.filter.types.FilterExprOpArgs)(obj))));
        }

        /// <summary>
        /// Returns the number of elements of the collection.
        /// </summary>
        /// <returns>
        /// This method returns the number of elements of the collection.
        /// </returns>
        public virtual int size() {
            return arr.size();
        }

        /// <summary>
        /// Appends new element to the end of the array
        /// </summary>
        /// <param name="elem">
        /// Element to add
        /// </param>
        /// <returns>
        /// This method returns new array with element <c>elem</c> appended to
        /// the end
        /// </returns>
        public virtual genrap.ui.appLogic.filter.types.FilterExprOpArgs add(genrap.ui.appLogic.filter.types.FilterExprOpArg elem) {
            // Null elements are rejected here so that get can cast every stored element without a
            // null check.
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new genrap.ui.appLogic.filter.types.FilterExprOpArgs(arr.add(elem));
        }

        /// <summary>
        /// Replaces element at given position.
        /// </summary>
        /// <param name="i">
        /// Element position to be modified
        /// </param>
        /// <param name="elem">
        /// New value for array element
        /// </param>
        /// <returns>
        /// This method returns new array where <c>i</c>th element has been
        /// replaced with <c>elem</c>.
        /// </returns>
        public virtual genrap.ui.appLogic.filter.types.FilterExprOpArgs put(int i, genrap.ui.appLogic.filter.types.FilterExprOpArg elem) {
            // Same non-null rule as add; the index range is left to the underlying array.
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new genrap.ui.appLogic.filter.types.FilterExprOpArgs(arr.put(i, elem));
        }

        /// <summary>
        /// Inserts new element to specified position moving rest of elements
        /// to right.
        /// </summary>
        /// <param name="pos">
        /// Zero based position where <c>elem</c> is to be inserted.
        /// </param>
        /// <param name="elem">
        /// Element insert into array.
        /// </param>
        /// <returns>
        /// This method returns new array where <c>elem</c> is located at
        /// <c>pos</c> and rest of array elements are shifted rightward.
        /// </returns>
        public virtual genrap.ui.appLogic.filter.types.FilterExprOpArgs insert(int pos, genrap.ui.appLogic.filter.types.FilterExprOpArg elem) {
            // Same non-null rule as add; pos may be any position the underlying insert accepts.
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new genrap.ui.appLogic.filter.types.FilterExprOpArgs(arr.insert(pos, elem));
        }

        /// <summary>
        /// Removes from the array element at specified index.
        /// </summary>
        /// <param name="index">
        /// Zero based index of array element to be removed.
        /// </param>
        /// <returns>
        /// This method returns new array without element at <c>index</c>.
        /// </returns>
        public virtual genrap.ui.appLogic.filter.types.FilterExprOpArgs remove(int index) {
            // No index check here; an out-of-range index fails in the underlying array.
            return new genrap.ui.appLogic.filter.types.FilterExprOpArgs(arr.remove(index));
        }

        /// <summary>
        /// Moves element from <c>oldpos</c> to <c>newpos</c>.
        /// </summary>
        /// <param name="oldpos">
        /// Zero based index of element to be moved.
        /// </param>
        /// <param name="newpos">
        /// Zero based index of new location of moved element.
        /// </param>
        /// <returns>
        /// This method returns new array with element moved from
        /// <c>oldpos</c> to <c>newpos</c>.
        /// </returns>
        public virtual genrap.ui.appLogic.filter.types.FilterExprOpArgs move(int oldpos, int newpos) {
            return new genrap.ui.appLogic.filter.types.FilterExprOpArgs(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Concatenates two arrays.
        /// </summary>
        /// <param name="obj">
        /// Array which wants to concatenate with this one.
        /// </param>
        /// <returns>
        /// This method returns new array with all elements from this array
        /// and all elements from <c>obj</c> array.
        /// </returns>
        public virtual genrap.ui.appLogic.filter.types.FilterExprOpArgs concat(genrap.ui.appLogic.filter.types.FilterExprOpArgs obj) {
            // Starts from this list and adds each element of obj in turn, so the result keeps this
            // list's order followed by obj's, and an empty obj returns this instance unchanged.
            genrap.ui.appLogic.filter.types.FilterExprOpArgs result = this;
            for (int i = 0; (i < obj.size()); ++i) {
                // Each add goes through the non-null check and builds a new array, so the cost
                // grows with the square of obj's size.
                result = result.add(obj.get(i));
            }
            return result;
        }

        /// <summary>
        /// Returns element at specified position.
        /// </summary>
        /// <param name="ix">
        /// Zero based index of element to be retrieved.
        /// </param>
        /// <returns>
        /// This method returns element at <c>ix</c>.
        /// </returns>
        public virtual genrap.ui.appLogic.filter.types.FilterExprOpArg get(int ix) {
            // The cast cannot fail for arrays built through this class, because add, put and
            // insert accept only FilterExprOpArg.
            return ((genrap.ui.appLogic.filter.types.FilterExprOpArg)(arr.get(ix)));
        }

        /// <summary>
        /// Search for <c>elem</c> in array.
        /// </summary>
        /// <param name="elem">
        /// The object to look for in the <c>Collection</c>
        /// </param>
        /// <returns>
        /// This method returns a zero based index of first <c>elem</c> occurrence inside array.
        /// </returns>
        public virtual int find(genrap.ui.appLogic.filter.types.FilterExprOpArg elem) {
            // Lookup uses the array's own comparison; the not-found result is whatever the
            // underlying find returns.
            return arr.find(elem);
        }

        public override string ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("[");
            // Produces "[a, b, c]"; an empty list prints "[]".
            for (int i = 0; (i < size()); ++i) {
                buffer.append(get(i));
                if ((i < (size() - 1))) {
                    buffer.append(", ");
                }
            }
            buffer.append("]");
            return buffer.ToString();
        }

        public override int GetHashCode() {
            // Consistent with eq, which compares the same wrapped array.
            return arr.GetHashCode();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
