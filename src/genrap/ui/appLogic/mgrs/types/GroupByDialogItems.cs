/*
 * Keeps an ordered list of GroupByDialogItem values in an ObjectArray field that is set once per
 * instance. Every change (add, put, insert, remove, move, concat) returns a new wrapper around the
 * array that the ObjectArray operation hands back, so callers must replace their reference with
 * the result. Only add, put and insert check their element, refusing null through
 * SchemaException.ensure. eq, GetHashCode and size delegate to the wrapped array.
 */
using System;
using System.Text;




    
namespace genrap.ui.appLogic.mgrs.types {
    // KONIEC IMPORTOW

    // DEKLARACJA KLASY
    
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]

            
    public class GroupByDialogItems : schema.runtime.datatypes.ImmObject {
        
        // BEGIN STATIC

        
        
        public static readonly genrap.ui.appLogic.mgrs.types.GroupByDialogItems EMPTY = new genrap.ui.appLogic.mgrs.types.GroupByDialogItems();
        
        

        // END STATIC

        // PROPERTIES

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        // END PROPERTIES


        // CONSTRUCTORS

        private GroupByDialogItems(schema.runtime.@internal.datatypes.ObjectArray arr) : base() {
            
            // Called only with ObjectArray.ZERO or the result of an ObjectArray operation, and it
            // does not check the argument.
            this.arr = arr;
        }
        
        /// <summary>
        /// Builds the empty list from ObjectArray.ZERO, the same way the static EMPTY is built.
        /// </summary>
        public GroupByDialogItems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
            
        }

        // END CONSTRUCTORS


        // METHODS

        
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.GroupByDialogItems obj) {
            // Expects a non-null obj, since obj.arr is read without a test. Equals supplies that
            // guarantee through its is check.
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj) { 
            return 
                obj is genrap.ui.appLogic.mgrs.types.GroupByDialogItems && 
                this.eq((genrap.ui.appLogic.mgrs.types.GroupByDialogItems) obj); 
        }
        
        public virtual int size() {
            return arr.size();
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        
        public virtual genrap.ui.appLogic.mgrs.types.GroupByDialogItems add(genrap.ui.appLogic.mgrs.types.GroupByDialogItem elem) {
            // Refuses a null item, as put and insert do, so none of these three methods stores a
            // null item.
            schema.runtime.err.SchemaException.ensure(elem != ((object) null));
            return new genrap.ui.appLogic.mgrs.types.GroupByDialogItems(arr.add(elem));
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        
        public virtual genrap.ui.appLogic.mgrs.types.GroupByDialogItems put(int i, genrap.ui.appLogic.mgrs.types.GroupByDialogItem elem) {
            schema.runtime.err.SchemaException.ensure(elem != ((object) null));
            return new genrap.ui.appLogic.mgrs.types.GroupByDialogItems(arr.put(i, elem));
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        
        public virtual genrap.ui.appLogic.mgrs.types.GroupByDialogItems insert(int pos, genrap.ui.appLogic.mgrs.types.GroupByDialogItem elem) {
            schema.runtime.err.SchemaException.ensure(elem != ((object) null));
            return new genrap.ui.appLogic.mgrs.types.GroupByDialogItems(arr.insert(pos, elem));
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.GroupByDialogItems remove(int index) {
            // Neither remove nor move checks its indices here; out-of-range values are handled by
            // ObjectArray.
            return new genrap.ui.appLogic.mgrs.types.GroupByDialogItems(arr.remove(index));
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.GroupByDialogItems move(int oldpos, int newpos) {
            return new genrap.ui.appLogic.mgrs.types.GroupByDialogItems(arr.move(oldpos, newpos));
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.GroupByDialogItems concat(genrap.ui.appLogic.mgrs.types.GroupByDialogItems obj) {
            // Builds the result by repeated add, which re-checks each item for null and makes one
            // wrapper per appended item. Concatenating an empty list returns this instance
            // unchanged. Example: [x].concat([y, z]) loops for i = 0 and 1 and yields [x, y, z].
            genrap.ui.appLogic.mgrs.types.GroupByDialogItems result = this;
            for (int i = 0; i < obj.size(); i++)
                result = result.add(obj.get(i));
            return result;
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.GroupByDialogItem get(int ix) {
            // An element of any other type in this slot would make the cast throw
            // InvalidCastException.
            return (genrap.ui.appLogic.mgrs.types.GroupByDialogItem) (object) arr.get(ix);
        }
        
        public virtual int find(genrap.ui.appLogic.mgrs.types.GroupByDialogItem elem) {
            return arr.find(elem);
        }
        
        public override String ToString() {
            // One item x gives "[x]" and no items give "[]". ", " is written only between items,
            // never after the last one.
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            for (int i = 0; i < this.size(); i++) {
                sb.Append(this.get(i));
                if (i < this.size() - 1 )
                    sb.Append(", ");
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode() {
            // The hash uses the wrapped array only, which keeps it aligned with eq.
            return arr.GetHashCode();
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            // Runs ObjectImpl.clone(this) without using its result, and returns what
            // base.MemberwiseClone gives back.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        // END METHODS
    }
    
    

    // KONIEC KLASY

}
