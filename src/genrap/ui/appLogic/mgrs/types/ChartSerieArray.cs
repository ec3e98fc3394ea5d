/*
 * Keeps ChartSerie values in a wrapped ObjectArray and exposes list edits: add, put, insert,
 * remove, move and concat. Each edit produces a fresh ChartSerieArray around the ObjectArray
 * call's result, leaving the receiver's readonly field as it was. add, put and insert check
 * elements for null with SchemaException.ensure, and index checks are whatever ObjectArray does.
 * eq, Equals and GetHashCode defer to the wrapped array, so equality and hashing follow
 * ObjectArray's own.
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
    public class ChartSerieArray:ImmObject
    {
        public static readonly ChartSerieArray EMPTY = new ChartSerieArray();
        
        private readonly ObjectArray arr;
        private ChartSerieArray(ObjectArray arr) {
            this.arr = arr;
        }
        
        /// <summary>
        /// Public way to get an empty list; it wraps ObjectArray.ZERO just as EMPTY does.
        /// </summary>
        public ChartSerieArray():this(ObjectArray.ZERO) {}

        public virtual bool eq(ChartSerieArray obj) {
            return arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            return obj is ChartSerieArray && eq((ChartSerieArray)obj);
        }

        public virtual int size() {
            return arr.size();
        }
        
        public virtual ChartSerieArray add(ChartSerie elem) {
            SchemaException.ensure(elem!=null);
            return new ChartSerieArray(arr.add(elem));
        }
        
        public virtual ChartSerieArray put(int i, ChartSerie elem) {
            SchemaException.ensure(elem!=null);
            return new ChartSerieArray(arr.put(i, elem));
        }
        
        public virtual ChartSerieArray insert(int pos, ChartSerie elem) {
            SchemaException.ensure(elem!=null);
            return new ChartSerieArray(arr.insert(pos, elem));
        }
        
        public virtual ChartSerieArray remove(int index) {
            return new ChartSerieArray(arr.remove(index));
        }
        
        public virtual ChartSerieArray move(int oldpos, int newpos) {
            return new ChartSerieArray(arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Rebuilds by repeated add, producing one intermediate ChartSerieArray per element of obj;
        /// when obj is empty the receiver itself is returned.
        /// </summary>
        public virtual ChartSerieArray concat(ChartSerieArray obj) {
            ChartSerieArray result = this;
            int size = obj.size();
            for(int i=0; i<size; i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        
        /// <summary>
        /// The cast to ChartSerie holds because the typed add, put and insert are the only ways
        /// elements enter arr.
        /// </summary>
        public virtual ChartSerie get(int ix) {
            return (ChartSerie)arr.get(ix);
        }
        
        public virtual int find(ChartSerie elem) {
            return arr.find(elem);
        }
        
        /// <summary>
        /// E.g. one element prints as [{id=1, label=A}] and an empty list as [].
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
