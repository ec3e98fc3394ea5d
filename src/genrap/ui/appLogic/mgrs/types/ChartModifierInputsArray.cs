/*
 * Wraps an ObjectArray as a list of ChartModifierInputs. Each editing method returns a new
 * ChartModifierInputsArray around the result of the matching ObjectArray call, instead of
 * reassigning this one's readonly field. Elements entering through add, put or insert are checked
 * non-null with SchemaException.ensure. Indexes are passed straight to ObjectArray, which decides
 * what happens when they are out of range. Equality and hashing are delegated to the wrapped
 * array.
 */
using genrap.ui.appLogic.dialog.types;
using genrap.reportschema.document;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using ocean.common;
using java.lang;
namespace genrap.ui.appLogic.mgrs.types
{
    public class ChartModifierInputsArray:ImmObject
    {
        /// <summary>
        /// A shared empty list, built like the public constructor on ObjectArray.ZERO.
        /// </summary>
        public static readonly ChartModifierInputsArray EMPTY = new ChartModifierInputsArray();
        
        private readonly ObjectArray arr;
        private ChartModifierInputsArray(ObjectArray arr) {
            this.arr = arr;
        }
        
        public ChartModifierInputsArray():this(ObjectArray.ZERO) {}

        public virtual bool eq(ChartModifierInputsArray obj) {
            return arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            return obj is ChartModifierInputsArray && eq((ChartModifierInputsArray)obj);
        }

        public virtual int size() {
            return arr.size();
        }
        
        public virtual ChartModifierInputsArray add(ChartModifierInputs elem) {
            SchemaException.ensure(elem!=null);
            return new ChartModifierInputsArray(arr.add(elem));
        }
        
        public virtual ChartModifierInputsArray put(int i, ChartModifierInputs elem) {
            SchemaException.ensure(elem!=null);
            return new ChartModifierInputsArray(arr.put(i, elem));
        }
        
        public virtual ChartModifierInputsArray insert(int pos, ChartModifierInputs elem) {
            SchemaException.ensure(elem!=null);
            return new ChartModifierInputsArray(arr.insert(pos, elem));
        }
        
        public virtual ChartModifierInputsArray remove(int index) {
            return new ChartModifierInputsArray(arr.remove(index));
        }
        
        public virtual ChartModifierInputsArray move(int oldpos, int newpos) {
            return new ChartModifierInputsArray(arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one by one through add, so each is null-checked again, and size
        /// is read once before the loop. An empty obj returns this itself; e.g. [a] concat [b, c]
        /// yields [a, b, c].
        /// </summary>
        public virtual ChartModifierInputsArray concat(ChartModifierInputsArray obj) {
            ChartModifierInputsArray result = this;
            int size = obj.size();
            for(int i=0; i<size; i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        
        /// <summary>
        /// Casts whatever the ObjectArray holds at ix; only the typed add, put and insert put
        /// elements in, so the cast holds for them.
        /// </summary>
        public virtual ChartModifierInputs get(int ix) {
            return (ChartModifierInputs)arr.get(ix);
        }
        
        public virtual int find(ChartModifierInputs elem) {
            return arr.find(elem);
        }
        
        /// <summary>
        /// Joins elements with ", " inside brackets: two elements print as [x, y], none as [].
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer("[");
            int count = size();
            for(int i=0; i<count; i++) {
                buf.append(get(i));
                if(i<count-1) buf.append(", ");
            }
            buf.append("]");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            return arr.GetHashCode();
        }
    }
}
