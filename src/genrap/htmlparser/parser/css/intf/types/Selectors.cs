/*
 * Holds an ordered list of Selector values in an ObjectArray and exposes it as an immutable value.
 * Each update (add, put, insert, remove, move, concat) returns a new Selectors that wraps the
 * array returned by the matching ObjectArray call. The readonly field is never reassigned. Add,
 * put and insert reject null elements through SchemaException.ensure. Equality and hashing both go
 * to the backing array, so they stay consistent with each other.
 */
using System;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.htmlparser.parser.css.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Selectors : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Stores the given array as is; the public constructor and every update method reach
        /// instances through here.
        /// </summary>
        private Selectors(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        /// <summary>
        /// Wraps ObjectArray.ZERO, so an instance built this way starts with no elements.
        /// </summary>
        public Selectors()
            : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Compares only the backing arrays; a null argument throws when obj.arr is read, unlike
        /// Equals.
        /// </summary>
        public virtual bool eq(Selectors obj) {
            return arr.Equals(obj.arr);
        }
        
        /// <summary>
        /// The is test is false for null and for other types, so eq is only reached with a non-null
        /// Selectors.
        /// </summary>
        public override bool Equals(object obj) {
            {
                bool RETURN_0;
                if (((obj is Selectors) 
                            && this.eq(((Selectors)(obj))))) {
                    RETURN_0 = true;
                }
                else {
                    RETURN_0 = false;
                }
                return RETURN_0;
            }
        }
        
        public virtual int size() {
            return arr.size();
        }
        
        /// <summary>
        /// A null elem fails the ensure check before the array is touched, so no result is built.
        /// </summary>
        public virtual intf.types.Selectors add(intf.types.Selector elem) {
            {
                bool TEST_0;
                if ((elem != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                return new Selectors(arr.add(elem));
            }
        }
        
        public virtual intf.types.Selectors put(int i, intf.types.Selector elem) {
            {
                bool TEST_0;
                if ((elem != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                return new Selectors(arr.put(i, elem));
            }
        }
        
        public virtual intf.types.Selectors insert(int pos, intf.types.Selector elem) {
            {
                bool TEST_0;
                if ((elem != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                return new Selectors(arr.insert(pos, elem));
            }
        }
        
        public virtual intf.types.Selectors remove(int index) {
            return new Selectors(arr.remove(index));
        }
        
        public virtual intf.types.Selectors move(int oldpos, int newpos) {
            return new Selectors(arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Adds obj's elements one at a time, in order, through add, so each one passes the null
        /// check; [a] concat [b, c] gives [a, b, c] after two adds, and an empty obj returns this
        /// instance itself.
        /// </summary>
        public virtual intf.types.Selectors concat(intf.types.Selectors obj) {
            {
                intf.types.Selectors result = this;
                for (int i = 0; (i < obj.size()); i++) {
                    {
                        result = result.add(obj.get(i));
                    }
                }
                return result;
            }
        }
        
        public virtual intf.types.Selector get(int ix) {
            return ((intf.types.Selector)(arr.get(ix)));
        }
        
        public virtual int find(intf.types.Selector elem) {
            return arr.find(elem);
        }
        
        /// <summary>
        /// Two elements a and b print as "[a, b]": the separator goes only between elements, and an
        /// empty list prints "[]".
        /// </summary>
        public override string ToString() {
            {
                java.lang.StringBuffer sb = new java.lang.StringBuffer();
                sb.append("[");
                for (int i = 0; (i < this.size()); i++) {
                    {
                        sb.append(this.get(i));
                        if ((i < (this.size() - 1))) {
                            sb.append(", ");
                        }
                    }
                }
                sb.append("]");
                return sb.ToString();
            }
        }
        
        /// <summary>
        /// Uses the same array that eq compares, so equal instances hash alike.
        /// </summary>
        public override int GetHashCode() {
            {
                return arr.GetHashCode();
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            {
                return base.MemberwiseClone();
            }
        }
        
        /// <summary>
        /// Shared empty instance, built by the public constructor over ObjectArray.ZERO.
        /// </summary>
        public static readonly intf.types.Selectors EMPTY = new Selectors();
        
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    }
}
