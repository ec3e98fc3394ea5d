/*
 * Holds an ordered list of GapDetectionDlgExtCmd values inside an ObjectArray and never reassigns
 * that array once built. Each edit (add, put, insert, remove, move, concat) wraps whatever
 * ObjectArray the matching call returns in a new instance, so a caller must keep the returned
 * object to see the change. add, put and insert refuse null elements through
 * SchemaException.ensure. Equality, hashing and size all defer to the wrapped array.
 */
using System;
using System.Text;




    
namespace genrap.ui.appLogic.mgrs.types {
    // KONIEC IMPORTOW

    // DEKLARACJA KLASY
    
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]

            
    public class GapDetectionDlgExtCmds : schema.runtime.datatypes.ImmObject {
        
        // BEGIN STATIC

        
        
        public static readonly genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds EMPTY = new genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds();
        
        

        // END STATIC

        // PROPERTIES

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        // END PROPERTIES


        // CONSTRUCTORS

        private GapDetectionDlgExtCmds(schema.runtime.@internal.datatypes.ObjectArray arr) : base() {
            
            // Only the public constructor and the edit methods reach this, and each passes an
            // ObjectArray. It does no checks of its own.
            this.arr = arr;
        }
        
        /// <summary>
        /// Starts from ObjectArray.ZERO, the same starting array that the static EMPTY instance is
        /// built on.
        /// </summary>
        public GapDetectionDlgExtCmds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
            
        }

        // END CONSTRUCTORS


        // METHODS

        
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds obj) {
            // obj must be non-null because obj.arr is read directly. Equals guards against null
            // and other types with its is test before calling this.
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj) { 
            return 
                obj is genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds && 
                this.eq((genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds) obj); 
        }
        
        public virtual int size() {
            return arr.size();
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds add(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd elem) {
            // Null is refused here, as it is in put and insert, so no element enters through these
            // three methods as null.
            schema.runtime.err.SchemaException.ensure(elem != ((object) null));
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds(arr.add(elem));
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds put(int i, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd elem) {
            schema.runtime.err.SchemaException.ensure(elem != ((object) null));
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds(arr.put(i, elem));
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds insert(int pos, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd elem) {
            schema.runtime.err.SchemaException.ensure(elem != ((object) null));
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds(arr.insert(pos, elem));
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds remove(int index) {
            // remove and move check nothing themselves, so index validity is left to the
            // ObjectArray call.
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds(arr.remove(index));
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds move(int oldpos, int newpos) {
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds(arr.move(oldpos, newpos));
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds concat(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds obj) {
            // Appends obj's elements one at a time through add, so each is null-checked again and
            // one intermediate wrapper is built per element. An empty obj returns this same
            // instance. Example: [a, b].concat([c]) runs once with i = 0 and returns [a, b, c].
            genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmds result = this;
            for (int i = 0; i < obj.size(); i++)
                result = result.add(obj.get(i));
            return result;
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd get(int ix) {
            // The cast through object raises InvalidCastException if the slot holds anything other
            // than a GapDetectionDlgExtCmd.
            return (genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd) (object) arr.get(ix);
        }
        
        public virtual int find(genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd elem) {
            return arr.find(elem);
        }
        
        public override String ToString() {
            // Two elements a and b give "[a, b]", because the separator is skipped after the last
            // index. An empty list gives "[]".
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
            // The hash comes from arr alone, which matches eq, since eq also compares only arr.
            return arr.GetHashCode();
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            // Runs ObjectImpl.clone(this) and does not use its result. The object returned is
            // whatever base.MemberwiseClone produces.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        // END METHODS
    }
    
    

    // KONIEC KLASY

}
