/*
 * An immutable list of Node values wrapping an ObjectArray. add, put and insert reject null nodes
 * and, like remove and move, return a new NodeArray around the array's result, leaving the
 * receiver untouched. Equality and hashing are those of the wrapped ObjectArray, so two lists
 * compare by the element-wise behaviour of ObjectArray.
 */
namespace genrap.convertschema {
    using System;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NodeArray : ImmObject {
        /// <summary>
        /// A reusable empty list over ObjectArray.ZERO, safe to share because no method mutates an
        /// instance.
        /// </summary>
        public static readonly NodeArray /* final field */ EMPTY = new NodeArray();
        readonly schema.runtime.@internal.datatypes.ObjectArray /* final field */ arr;
        
        private NodeArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        public NodeArray()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Reads obj.arr with no null check, so eq(null) throws, while Equals(null) returns false
        /// through its type test.
        /// </summary>
        public virtual bool eq(NodeArray obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            return obj is NodeArray && this.eq((NodeArray)obj);
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Checking for null before calling the array means a rejected node never produces a new
        /// list.
        /// </summary>
        public virtual NodeArray add(Node elem) {
            SchemaException.ensure(elem != null);
            return new NodeArray(this.arr.add(elem));
        }
        
        public virtual NodeArray put(int i, Node elem) {
            SchemaException.ensure(elem != null);
            return new NodeArray(this.arr.put(i, elem));
        }
        
        public virtual NodeArray insert(int pos, Node elem) {
            SchemaException.ensure(elem != null);
            return new NodeArray(this.arr.insert(pos, elem));
        }
        
        public virtual NodeArray remove(int index) {
            return new NodeArray(this.arr.remove(index));
        }
        
        public virtual NodeArray move(int oldpos, int newpos) {
            return new NodeArray(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Repeated add calls copy obj's nodes after this one's, one new list per node. An empty
        /// obj returns this, and a.concat(b) with 2 and 3 nodes yields 5 nodes in that order.
        /// </summary>
        public virtual NodeArray concat(NodeArray obj) {
            genrap.convertschema.NodeArray res = this;
            for (int i = 0;i < obj.size();i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }
        
        /// <summary>
        /// The cast holds because add, put and insert accept only Node elements.
        /// </summary>
        public virtual Node get(int ix) {
            return (Node)this.arr.get(ix);
        }
        
        public virtual int find(Node elem) {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// Produces [n1, n2], omitting the separator after the last node. An empty list gives [].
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
