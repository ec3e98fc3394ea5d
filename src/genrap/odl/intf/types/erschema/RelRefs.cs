/*
 * Keeps an ordered sequence of RelRef values in an ObjectArray. Every editing method returns a new
 * RelRefs built on the array that the ObjectArray call gives back, rather than reassigning the arr
 * field. add, put and insert reject null elements through SchemaException.ensure, while remove and
 * move pass their indices straight to the array. Equality and hashing are delegated to the array.
 */
namespace genrap.odl.intf.types.erschema {
    using System;
    using genrap.odl.intf.types.expr;
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;


    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelRefs : ImmObject {
        /// <summary>
        /// Shared empty instance; the public constructor builds an equivalent empty list.
        /// </summary>
        public static readonly RelRefs EMPTY = new RelRefs();
        private readonly ObjectArray arr;

        private RelRefs(ObjectArray arr) {
            this.arr = arr;
        }

        public RelRefs()
            : this(ObjectArray.ZERO) {
        }

        public virtual bool eq(RelRefs obj) {
            return arr.Equals((object)obj.arr);
        }

        public override bool Equals(object obj) {
            int a;
            if (!(obj is RelRefs) || !eq((RelRefs)obj)) {
                a = 0;
            }
            else {
                a = 1;
            }
            return a != 0;
        }

        public virtual int size() {
            return arr.size();
        }

        /// <summary>
        /// Appends at the end. A null element fails ensure before the array is touched.
        /// </summary>
        public virtual RelRefs add(RelRef elem) {
            int a;
            if (elem == null) {
                a = 0;
            }
            else {
                a = 1;
            }
            SchemaException.ensure(a != 0);
            return new RelRefs(arr.add((object)elem));
        }

        /// <summary>
        /// Sets the element at index i; index range handling is left to ObjectArray.put.
        /// </summary>
        public virtual RelRefs put(int i, RelRef elem) {
            int a;
            if (elem == null) {
                a = 0;
            }
            else {
                a = 1;
            }
            SchemaException.ensure(a != 0);
            return new RelRefs(arr.put(i, (object)elem));
        }

        public virtual RelRefs insert(int pos, RelRef elem) {
            int a;
            if (elem == null) {
                a = 0;
            }
            else {
                a = 1;
            }
            SchemaException.ensure(a != 0);
            return new RelRefs(arr.insert(pos, (object)elem));
        }

        public virtual RelRefs remove(int index) {
            return new RelRefs(arr.remove(index));
        }

        public virtual RelRefs move(int oldpos, int newpos) {
            return new RelRefs(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one by one through add, creating an intermediate RelRefs for each
        /// element and leaving this unchanged. For example, [x] concat [y, z] gives [x, y, z], and
        /// concat with EMPTY returns this itself.
        /// </summary>
        public virtual RelRefs concat(RelRefs obj) {
            RelRefs a = this;
            for (int b = 0; b < obj.size(); b++) {
                a = a.add(obj.get(b));
            }
            return a;
        }

        public virtual RelRef get(int ix) {
            return (RelRef)(object)arr.get(ix);
        }

        public virtual int find(RelRef elem) {
            return arr.find((object)elem);
        }

        /// <summary>
        /// Comma separators go only between elements, so an empty list prints [].
        /// </summary>
        public override string ToString() {
            StringBuffer a = new StringBuffer();
            a.append("[");
            for (int b = 0; b < size(); b++) {
                a.append((object)get(b));
                if (b < size() - 1) {
                    a.append(", ");
                }
            }
            a.append("]");
            return a.ToString();
        }

        public override int GetHashCode() {
            return arr.GetHashCode();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
