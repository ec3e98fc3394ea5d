/*
 * Keeps a style sheet as an immutable ordered sequence of Rule objects held in an ObjectArray.
 * Every editing method returns a new StyleSheet built on the array that the ObjectArray operation
 * returns, and the element-taking paths refuse null rules. Equality, hashing and lookup are all
 * delegated to that array.
 */
using System;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.htmlparser.parser.css.intf.types {
    /// <summary>
    /// Immutable ordered list of rules; the order of rules is kept as added.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StyleSheet : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Stores the given array reference; only this class calls it, each time with an array
        /// returned by an ObjectArray operation.
        /// </summary>
        private StyleSheet(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        /// <summary>
        /// The public constructor wraps ObjectArray.ZERO; EMPTY is built this way.
        /// </summary>
        public StyleSheet()
            : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Throws on a null argument; equality is element-wise and order-sensitive through the
        /// array's Equals.
        /// </summary>
        public virtual bool eq(StyleSheet obj) {
            return arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            {
                bool RETURN_0;
                if (((obj is StyleSheet) 
                            && this.eq(((StyleSheet)(obj))))) {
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
        /// Null rules are rejected here, in put and in insert.
        /// </summary>
        public virtual intf.types.StyleSheet add(intf.types.Rule elem) {
            {
                bool TEST_0;
                if ((elem != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                // The returned sheet holds the array from arr.add, while this sheet keeps its own
                // readonly array reference.
                return new StyleSheet(arr.add(elem));
            }
        }
        
        public virtual intf.types.StyleSheet put(int i, intf.types.Rule elem) {
            {
                bool TEST_0;
                if ((elem != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                return new StyleSheet(arr.put(i, elem));
            }
        }
        
        public virtual intf.types.StyleSheet insert(int pos, intf.types.Rule elem) {
            {
                bool TEST_0;
                if ((elem != null)) {
                    TEST_0 = true;
                }
                else {
                    TEST_0 = false;
                }
                SchemaException.ensure(TEST_0);
                return new StyleSheet(arr.insert(pos, elem));
            }
        }
        
        public virtual intf.types.StyleSheet remove(int index) {
            // Removing and moving take no element, so there is no null check; index handling is
            // left to ObjectArray.
            return new StyleSheet(arr.remove(index));
        }
        
        public virtual intf.types.StyleSheet move(int oldpos, int newpos) {
            return new StyleSheet(arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends the other sheet's rules after this one's, one new sheet per rule.
        /// </summary>
        public virtual intf.types.StyleSheet concat(intf.types.StyleSheet obj) {
            {
                // If obj is empty the loop does not run and this same sheet is returned, not a
                // copy.
                intf.types.StyleSheet result = this;
                for (int i = 0; (i < obj.size()); i++) {
                    {
                        // Each step goes through add, so the null check runs again for every rule
                        // taken from obj.
                        result = result.add(obj.get(i));
                    }
                }
                return result;
            }
        }
        
        public virtual intf.types.Rule get(int ix) {
            return ((intf.types.Rule)(arr.get(ix)));
        }
        
        public virtual int find(intf.types.Rule elem) {
            // The search is done by the array, which also decides what is returned when the rule
            // is absent.
            return arr.find(elem);
        }
        
        /// <summary>
        /// An empty sheet prints "[]".
        /// </summary>
        public override string ToString() {
            {
                java.lang.StringBuffer sb = new java.lang.StringBuffer();
                sb.append("[");
                for (int i = 0; (i < this.size()); i++) {
                    {
                        // Each rule prints through its own ToString, and the separator goes only
                        // between rules, so a single rule prints as [rule] with no trailing comma.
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
        
        public override int GetHashCode() {
            {
                // Not cached, unlike the record types; the array computes it on each call.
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
        /// Shared empty sheet; safe to share because no method changes an instance.
        /// </summary>
        public static readonly intf.types.StyleSheet EMPTY = new StyleSheet();
        
        /// <summary>
        /// Readonly, so the sequence held by an instance never changes after construction.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    }
}
