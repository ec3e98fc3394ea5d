/*
 * FixedFunctionParams is an ordered list of ValueExpr values backed by an ObjectArray. Each
 * editing call (add, put, insert, remove, move) wraps the array returned by the matching
 * ObjectArray operation in a new FixedFunctionParams. add, put and insert run a non-null check on
 * their element first. Equality and hashing delegate entirely to the backing array, and concat
 * builds its result through repeated add.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FixedFunctionParams : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared instance over ObjectArray.ZERO; the public constructor builds an equivalent one.
        /// </summary>
        public static readonly genrap.ui.appLogic.mgrs.types.FixedFunctionParams EMPTY = new genrap.ui.appLogic.mgrs.types.FixedFunctionParams();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private FixedFunctionParams(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public FixedFunctionParams()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares the backing arrays with ObjectArray.Equals.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.FixedFunctionParams obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            int a;
            if (!(obj is genrap.ui.appLogic.mgrs.types.FixedFunctionParams) || !eq((genrap.ui.appLogic.mgrs.types.FixedFunctionParams)obj))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return a != 0;
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// A null element fails the ensure check before the array is touched.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FixedFunctionParams add(genrap.odl.intf.types.expr.ValueExpr elem)
        {
            int a;
            if (elem == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new genrap.ui.appLogic.mgrs.types.FixedFunctionParams(arr.add(elem));
        }

        /// <summary>
        /// Same null check as add; the index goes straight to ObjectArray.put.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FixedFunctionParams put(int i, genrap.odl.intf.types.expr.ValueExpr elem)
        {
            int a;
            if (elem == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new genrap.ui.appLogic.mgrs.types.FixedFunctionParams(arr.put(i, elem));
        }

        /// <summary>
        /// Null check, then pos goes straight to ObjectArray.insert.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FixedFunctionParams insert(int pos, genrap.odl.intf.types.expr.ValueExpr elem)
        {
            int a;
            if (elem == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new genrap.ui.appLogic.mgrs.types.FixedFunctionParams(arr.insert(pos, elem));
        }

        public virtual genrap.ui.appLogic.mgrs.types.FixedFunctionParams remove(int index)
        {
            return new genrap.ui.appLogic.mgrs.types.FixedFunctionParams(arr.remove(index));
        }

        public virtual genrap.ui.appLogic.mgrs.types.FixedFunctionParams move(int oldpos, int newpos)
        {
            return new genrap.ui.appLogic.mgrs.types.FixedFunctionParams(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so each step makes a new instance and
        /// repeats the null check. For example, [x] concat [y, z] goes [x], then [x, y], then [x,
        /// y, z]. With an empty obj the loop never runs and this itself is returned.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FixedFunctionParams concat(genrap.ui.appLogic.mgrs.types.FixedFunctionParams obj)
        {
            genrap.ui.appLogic.mgrs.types.FixedFunctionParams a = this;
            for (int b = 0; b < obj.size(); b++)
            {
                a = a.add(obj.get(b));
            }
            return a;
        }

        /// <summary>
        /// Casts the stored object back to ValueExpr.
        /// </summary>
        public virtual genrap.odl.intf.types.expr.ValueExpr get(int ix)
        {
            return ((genrap.odl.intf.types.expr.ValueExpr)arr.get(ix));
        }

        public virtual int find(genrap.odl.intf.types.expr.ValueExpr elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Prints the elements in index order, for example "[x, y]", or "[]" when empty.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer a = new java.lang.StringBuffer();
            a.append("[");
            for (int b = 0; b < size(); b++)
            {
                a.append(get(b));
                if (b < (size() - 1))
                {
                    a.append(", ");
                }
            }
            a.append("]");
            return a.ToString();
        }

        /// <summary>
        /// Delegates to the array, just as eq does. Unlike the other types in this namespace, there
        /// is no hash cache here.
        /// </summary>
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        /// <summary>
        /// Shallow copy from base.MemberwiseClone that shares the arr reference.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
