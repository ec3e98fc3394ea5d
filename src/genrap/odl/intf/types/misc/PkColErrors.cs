/*
 * Holds an immutable, ordered list of non-null strings on top of an ObjectArray. Every editing
 * call leaves the receiver untouched and returns a new wrapper around the array that the
 * ObjectArray operation produced. Equality and hashing defer entirely to the wrapped array, so two
 * lists with the same strings in the same order compare equal whichever instance holds them.
 * concat and ToString are built only from size, get and add, so they follow whatever indexing
 * those ObjectArray calls use.
 */
namespace genrap.odl.intf.types.misc { 
/*
* Using JavaThrownExceptions
*/
using System;

using SchemaException = schema.runtime.err.SchemaException;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
using Err = ocean.common.Err;
using StringBuffer = java.lang.StringBuffer;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using VerifierFix = com.ms.vjsharp.lang.VerifierFix;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PkColErrors: schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list built from ObjectArray.ZERO; the public parameterless constructor
        /// yields an equal but distinct instance.
        /// </summary>
        public static readonly PkColErrors EMPTY = new PkColErrors();
        /// <summary>
        /// Never reassigned after construction; its contents are reachable only through the
        /// delegating methods below.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private PkColErrors(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        public PkColErrors(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO){}
        
        public virtual bool eq(PkColErrors obj)
        {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(object obj)
        {
            return ((obj is PkColErrors) && (eq(((PkColErrors)obj))));
        }
        
        public virtual int size()
        {
            return arr.size();
        }
        
        public virtual PkColErrors add(String elem)
        {
            // Nulls are rejected before they reach the array, so get can cast every stored element
            // back to String.
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new PkColErrors(arr.add(elem));
        }
        public virtual PkColErrors put(int i, String elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new PkColErrors(arr.put(i, elem));
        }
        public virtual PkColErrors insert(int pos, String elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new PkColErrors(arr.insert(pos, elem));
        }
        public virtual PkColErrors remove(int index)
        {
            return new PkColErrors(arr.remove(index));
        }
        public virtual PkColErrors move(int oldpos, int newpos)
        {
            return new PkColErrors(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Folds add over obj's elements in order, creating one intermediate instance per element;
        /// when obj is empty the receiver itself is returned.
        /// </summary>
        public virtual PkColErrors concat(PkColErrors obj)
        {
            { PkColErrors acc = this;
                int sz = obj.size();
                for (int ix = 0; ix < sz; ix++)
                    { acc = acc.add(obj.get(ix)); }
                return acc; }  }
        public virtual String get(int ix)
        {
            return ((String)arr.get(ix));
        }
        public virtual int find(String elem)
        {
            return arr.find(elem);
        }
        
        /// <summary>
        /// Renders the elements comma-separated inside brackets, e.g. a list holding "a" and "b"
        /// gives "[a, b]" and an empty list gives "[]".
        /// </summary>
        public override String ToString()
        {
            { StringBuffer buf = new StringBuffer();
                buf.append("[");
                int sz = size();
                for (int ix = 0; ix < sz; ix++)
                    { buf.append(get(ix));
                        if (ix < sz - 1)
                            buf.append(", ");
                         }
                buf.append("]");
                return buf.ToString(); }  }
        
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
