/*
 * Wraps an ObjectArray of strings behind a value-style API. Every edit (add, put, insert, remove,
 * move, concat) returns a new TreeNodePtr holding the array that the matching ObjectArray call
 * returns. Equality and hashing are delegated to that array, so two instances with the same
 * contents compare and hash alike. TreeNodesPtr holds lists of these, and TreeView keeps one as
 * its nodePtr.
 */
using System;
using ocean.common;
using schema.runtime;
using schema.runtime.err;

namespace genrap.ui.compLib.types
{
    /// <summary>
    // Typ stringow. 
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TreeNodePtr : schema.runtime.datatypes.ImmObject
    {
        // Wartosc zero typu stringow.
        public static readonly TreeNodePtr EMPTY = new TreeNodePtr();

        /// <summary>
        /// Backing array, never reassigned, so contents change only by building a new instance
        /// around another array.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private TreeNodePtr(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Starts from ObjectArray.ZERO, the same empty array that EMPTY is built on.
        /// </summary>
        public TreeNodePtr()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        public virtual bool eq(TreeNodePtr obj)
        {
            return arr.Equals(obj.arr);
        }

        override public bool Equals(Object obj)
        {
            return (obj is TreeNodePtr) && eq((TreeNodePtr) obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// A null string is refused through SchemaException.ensure before the array is touched; put
        /// and insert apply the same rule, so the public edits only store non-null strings.
        /// </summary>
        public virtual TreeNodePtr add(String elem)
        {
            SchemaException.ensure(elem != null);
            return new TreeNodePtr(arr.add(elem));
        }

        public virtual TreeNodePtr put(int i, String elem)
        {
            SchemaException.ensure(elem != null);
            return new TreeNodePtr(arr.put(i, elem));
        }

        public virtual TreeNodePtr insert(int pos, String elem)
        {
            SchemaException.ensure(elem != null);
            return new TreeNodePtr(arr.insert(pos, elem));
        }

        public virtual TreeNodePtr remove(int index)
        {
            return new TreeNodePtr(arr.remove(index));
        }

        public virtual TreeNodePtr move(int oldpos, int newpos)
        {
            return new TreeNodePtr(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time, each add producing a fresh instance; e.g. [a]
        /// concat [b, c] goes [a] then [a, b] then [a, b, c]. An empty obj returns this itself.
        /// </summary>
        public virtual TreeNodePtr concat(TreeNodePtr obj)
        {
            TreeNodePtr acc = this;
            for (int i = 0; i < obj.size(); i++)
            {
                acc = acc.add(obj.get(i));
            }
            return acc;
        }

        /// <summary>
        /// Reads the stored object at ix and converts it to String with
        /// VerifierFix.genCastToString.
        /// </summary>
        public virtual String get(int ix)
        {
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(arr.get(ix));
        }

        public virtual int find(String elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Produces text such as "[a, b]"; the separator is skipped after the last element, and an
        /// empty list gives "[]".
        /// </summary>
        override public String ToString()
        {
            var result = new java.lang.StringBuffer();
            result.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                result.append(get(i));
                if (i < size() - 1) result.append(", ");
            }
            result.append("]");
            return result.ToString(); 
        }

        override public int GetHashCode()
        {
            return arr.GetHashCode();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
