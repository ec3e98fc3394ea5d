/*
 * Wraps an ObjectArray as an immutable list of ODDLParamKey. Every edit (add, put, insert, remove,
 * move and concat) returns a new ODDLParamKeys around the array that the ObjectArray method
 * returns, and leaves this list as it was. The methods that add elements reject null keys.
 * Equality, hashing and find are delegated to the backing array.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ODDLParamKeys : ImmObject
	{
		/// <summary>
		/// Shared empty list backed by ObjectArray.ZERO, the same backing the public constructor
		/// uses.
		/// </summary>
		public readonly static ODDLParamKeys EMPTY = new ODDLParamKeys();

		private readonly ObjectArray arr;

		private ODDLParamKeys(ObjectArray arr)
		{
			this.arr = arr;
		}

		public ODDLParamKeys() : this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Delegates to ObjectArray.Equals on the two backing arrays.
		/// </summary>
		public virtual bool eq(ODDLParamKeys obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			bool flag;
			if (obj is ODDLParamKeys && this.eq((ODDLParamKeys)obj))
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public virtual int size()
		{
			int num = this.arr.size();
			return num;
		}

		/// <summary>
		/// Rejects a null key through ensure before the backing array is extended.
		/// </summary>
		public virtual ODDLParamKeys add(ODDLParamKey elem)
		{
			int notNull = 0;
			if (elem != null)
			{
				notNull = 1;
			}
			SchemaException.ensure(notNull != 0);
			return new ODDLParamKeys(this.arr.add(elem));
		}

		public virtual ODDLParamKeys put(int i, ODDLParamKey elem)
		{
			int notNull = 0;
			if (elem != null)
			{
				notNull = 1;
			}
			SchemaException.ensure(notNull != 0);
			return new ODDLParamKeys(this.arr.put(i, elem));
		}

		public virtual ODDLParamKeys insert(int pos, ODDLParamKey elem)
		{
			int notNull = 0;
			if (elem != null)
			{
				notNull = 1;
			}
			SchemaException.ensure(notNull != 0);
			return new ODDLParamKeys(this.arr.insert(pos, elem));
		}

		public virtual ODDLParamKeys remove(int index)
		{
			return new ODDLParamKeys(this.arr.remove(index));
		}

		public virtual ODDLParamKeys move(int oldpos, int newpos)
		{
			return new ODDLParamKeys(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the keys of obj one at a time through add, so each step builds a new list and
		/// null-checks its key. Concatenating an empty list returns this same instance.
		/// </summary>
		public virtual ODDLParamKeys concat(ODDLParamKeys obj)
		{
			ODDLParamKeys result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual ODDLParamKey get(int ix)
		{
			return (ODDLParamKey)this.arr.get(ix);
		}

		public virtual int find(ODDLParamKey elem)
		{
			int num = this.arr.find(elem);
			return num;
		}

		/// <summary>
		/// Prints the elements in order, separated by a comma and space, for example [value(a),
		/// entity(b)]; an empty list gives [].
		/// </summary>
		public override string ToString()
		{
			StringBuffer append = new StringBuffer();
			string str = "[";
			string str1 = str;
			if (str == null)
			{
				str1 = (string)null;
			}
			StringBuffer stringBuffer = append.append(str1);
			int num = 0;
			while (num < this.size())
			{
				stringBuffer.append(this.get(num));
				if (num < this.size() - 1)
				{
					string str2 = ", ";
					string str3 = str2;
					if (str2 == null)
					{
						str3 = (string)null;
					}
					stringBuffer.append(str3);
				}
				num++;
			}
			string str4 = "]";
			string str5 = str4;
			if (str4 == null)
			{
				str5 = (string)null;
			}
			return stringBuffer.append(str5).ToString();
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Not cached, unlike the single-key types; each call asks the backing array.
		/// </summary>
		public override int GetHashCode()
		{
			int num = this.arr.GetHashCode();
			return num;
		}
	}
}
