/*
 * Holds an immutable list of UFUserDefRel values around an ObjectArray. Each editing method
 * returns a new UFUserDefRelArray around the result of the matching ObjectArray call and leaves
 * this one unchanged. Instances are built through those methods or through Constr, whose
 * ElemConstr collects one element constructor at a time, starting from EMPTY. ElemTraverser walks
 * the elements in index order and hands out each one's traverser. Equality and hash code both come
 * from the wrapped array.
 */
namespace genrap.fileformatold.types.ufn;

using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.types;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFUserDefRelArray : ImmObject
{
    [JavaFlags(41)]
    public class Constr
    {

        /// <summary>
        /// Holds the result so far. Each finished element replaces it with a longer array, because
        /// add returns a new instance.
        /// </summary>
        private UFUserDefRelArray constructed;
        private bool isDone;

		[JavaFlags(2)]
		public Constr()
		{
			constructed = EMPTY;
			isDone = false;
		}

        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr(new Constr.ElemConstr(this));
        }

        /// <summary>
        /// Only valid after ElemConstr.done has run, and calling it earlier fails the ensure check.
        /// The expected order is asUntyped, then nextElemConstr once per element, then done, then
        /// dispose.
        /// </summary>
        public virtual UFUserDefRelArray dispose()
        {
            SchemaException.ensure(isDone);
            return constructed;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }

        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
        [JavaFlags(32)]
		public class ElemConstr : ArrayConstr
		{
            /// <summary>
            /// The element constructor handed out last is only finished here, when the next one is
            /// requested or done is called, so its value joins the array one step late.
            /// </summary>
            private void disposePrevious()
            {
                if(nextOrNull != null)
                {
                    outer.constructed = outer.constructed.add(nextOrNull.dispose());
                }
            }

            public virtual UntypedConstr nextElemConstr()
            {
                disposePrevious();
                nextOrNull = UFUserDefRel.constructor();
                return nextOrNull.asUntyped();
            }

            public virtual void done()
            {
                bool flag = true;
                // isDone XOR true is true only while isDone is false, so a second call to done
                // fails the check.
                SchemaException.ensure((outer.isDone ^ flag));
                // Without this the last element handed out would never be added.
                disposePrevious();
                outer.isDone = true;
            }

            private UFUserDefRel.Constr nextOrNull;
            [JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UFUserDefRelArray.Constr outer;
			public ElemConstr(UFUserDefRelArray.Constr a)
			{
				outer = a;
				if(a == null)
				{
					ObjectImpl.getClass(a);
				}
				nextOrNull = null;
                return;
			}
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
			public virtual object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
		}

	}

	public virtual bool eq(UFUserDefRelArray obj) {
		return arr.Equals(obj.arr);
	}

    public override bool Equals(object obj) {
		int flag;
		// The type test keeps null and other types away from eq, which reads obj.arr directly.
		if(!(obj is UFUserDefRelArray)|| !eq((UFUserDefRelArray)obj)) {
			flag = 0;
		} else {
			flag = 1;
		}
		return flag != 0;
	}

	[JavaFlags(25)]
    public static UFUserDefRelArray.Constr constructor() {
        return new UFUserDefRelArray.Constr();
    }

    public virtual int size() {
		return arr.size();
	}

	public virtual UFUserDefRelArray @add(UFUserDefRel elem) {
		int flag;
		if(elem == null) {
			flag = 0;
		} else {
			flag = 1;
		}
		// A null element fails the check here. Put and insert apply the same rule, while remove
		// and move take no element.
		SchemaException.ensure(flag != 0);
		return new UFUserDefRelArray(arr.@add(elem));
	}

	public virtual UFUserDefRelArray put(int i, UFUserDefRel elem) {
		int flag;
		if(elem == null) {
			flag = 0;
		} else {
			flag = 1;
		}
		SchemaException.ensure(flag != 0);
		return new UFUserDefRelArray(arr.put(i, elem));
	}

	public virtual UFUserDefRelArray insert(int pos, UFUserDefRel elem) {
		int flag;
		if(elem == null) {
			flag = 0;
		} else {
			flag = 1;
		}
		SchemaException.ensure(flag != 0);
		return new UFUserDefRelArray(arr.insert(pos, elem));
	}

	public virtual UFUserDefRelArray @remove(int index) {
		return new UFUserDefRelArray(arr.@remove(index));
	}

	public virtual UFUserDefRelArray move(int oldpos, int newpos) {
		return new UFUserDefRelArray(arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Appends obj's elements one by one through add, so each one gets the null check. For [a,
	/// b].concat([c]) the loop yields [a, b, c], and an empty obj returns this same instance.
	/// </summary>
	public virtual UFUserDefRelArray concat(UFUserDefRelArray obj) {
		UFUserDefRelArray aufuserdefrelarray = this;
		for(int i = 0; i < obj.size(); i++)
		{
			aufuserdefrelarray = aufuserdefrelarray.@add(obj.@get(i));
		}
		return aufuserdefrelarray;
	}

	public virtual UFUserDefRel @get(int ix) {
		return (UFUserDefRel)(object)arr.@get(ix);
	}

	public virtual int find(UFUserDefRel elem) {
		return arr.find(elem);
	}

	public override string ToString() {
        StringBuffer a = new StringBuffer();
		a.append("[");
		for(int i = 0; i < size(); i++)
		{
			a.append((object)@get(i));
			// The separator goes only between items, giving "[a, b]" for two elements and "[]"
			// when empty.
			if(i < size() - 1)
			{
				a.append(", ");
			}
		}

		a.append("]");
		return a.ToString();
	}

	/// <summary>
	/// Hashes the same wrapped array that eq compares, so the hash code stays consistent with
	/// Equals.
	/// </summary>
	public override int GetHashCode() {
		return arr.GetHashCode();
	}

	public virtual SchemaTraverser traverser() {
		return new SchemaTraverser(new ElemTraverser(this));
	}

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [InnerAttribute]
    [JavaFlags(32)]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
	public class ElemTraverser : ArrayTraverser
	{
        /// <summary>
        /// index is advanced before the lookup, so the lookup reads index - 1. On a two-element
        /// array the calls return elements 0 and 1, and a third call fails the hasNext check.
        /// </summary>
        public virtual SchemaTraverser next()
        {
            SchemaException.ensure(hasNext());
            index++;
            return outer.@get(index - 1).traverser();
        }

        public virtual bool hasNext()
        {
            return index < outer.size();
        }

		private int index;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private UFUserDefRelArray outer;
		public ElemTraverser(UFUserDefRelArray a)
		{
            outer = a;
			if(a == null)
			{
				ObjectImpl.getClass(a);
			}
			index = 0;
            return;
		}

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

        [JavaFlags(4227073)]
        public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
	}

	/// <summary>
	/// This must stay above SCHEMA. Static initializers run in text order, and building SCHEMA
	/// creates a Constr that reads EMPTY as its starting value.
	/// </summary>
	public static readonly UFUserDefRelArray EMPTY = new UFUserDefRelArray();
	public static readonly Schema SCHEMA = Schema.create(UFUserDefRelArray.constructor().asUntyped());
	public const string TYPE_NAME = "UFUserDefRelArray";
	private readonly ObjectArray arr;

	private UFUserDefRelArray(ObjectArray arr) {
		this.arr = arr;
	}

	public UFUserDefRelArray() : this(ObjectArray.ZERO) {
	}
}
