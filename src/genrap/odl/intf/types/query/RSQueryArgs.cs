/*
 * An immutable ordered list of RSQueryArg, backed by an ObjectArray. Each change (add, put,
 * insert, remove, move, concat) returns a new RSQueryArgs wrapping the array that the matching
 * ObjectArray call returns. The arr field of this instance is never reassigned. Equality, hashing
 * and find all delegate to that array.
 */
namespace genrap.odl.intf.types.query {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using java.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQueryArgs : ImmObject {
        
        /// <summary>
        /// Shared empty list. The public constructor builds another list over the same
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly RSQueryArgs EMPTY = new RSQueryArgs();
        
        private readonly ObjectArray arr;
        
        private RSQueryArgs(ObjectArray arr) {
            this.arr = arr;
        }
        
        public RSQueryArgs() : 
                this(ObjectArray.ZERO) {
        }
        
        public virtual bool eq(RSQueryArgs obj) {
            return this.arr.Equals(((object)(obj.arr)));
        }
        
        public override bool Equals(object obj) {
            return ((obj is RSQueryArgs) 
                        && this.eq(((RSQueryArgs)(obj))));
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Null elements are refused. add, put and insert all check this before touching the array.
        /// </summary>
        public virtual RSQueryArgs add(RSQueryArg elem) {
            SchemaException.ensure((elem != null));
            return new RSQueryArgs(this.arr.add(elem));
        }
        
        public virtual RSQueryArgs put(int i, RSQueryArg elem) {
            SchemaException.ensure((elem != null));
            return new RSQueryArgs(this.arr.put(i, elem));
        }
        
        public virtual RSQueryArgs insert(int pos, RSQueryArg elem) {
            SchemaException.ensure((elem != null));
            return new RSQueryArgs(this.arr.insert(pos, elem));
        }
        
        public virtual RSQueryArgs remove(int index) {
            return new RSQueryArgs(this.arr.remove(index));
        }
        
        public virtual RSQueryArgs move(int oldpos, int newpos) {
            return new RSQueryArgs(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements in order by repeated add, so [a] concat [b, c] gives [a, b, c].
        /// If obj is empty, the result is this same instance.
        /// </summary>
        public virtual RSQueryArgs concat(RSQueryArgs obj) {
            RSQueryArgs res = this;
            for (int i = 0; (i < obj.size()); i = (i + 1)) {
                res = res.add(obj.get(i));
            }
            return res;
        }
        
        /// <summary>
        /// Elements enter only through add, put and insert, which take RSQueryArg, so the cast
        /// matches what was stored.
        /// </summary>
        public virtual RSQueryArg get(int ix) {
            return ((RSQueryArg)(this.arr.get(ix)));
        }
        
        public virtual int find(RSQueryArg elem) {
            return this.arr.find(elem);
        }
        
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            for (int i = 0; (i < this.size()); i = (i + 1)) {
                buf.append(((object)(this.get(i))));
                // The separator is written only between elements, so an empty list prints as []
                // and a single arg prints without a trailing comma.
                if ((i < (this.size() - 1))) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
