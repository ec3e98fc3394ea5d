/*
 * ImmArray is an ImmObj list backed by a PersistentArray. Each modifier wraps the PersistentArray
 * returned by set, insert or remove in a new ImmArray and never reassigns arr. ZERO is the empty
 * starting value: fromJavaArray builds from ZERO by boxing and appending each element, and unbox
 * converts back by unboxing each element to the component type.
 */
using System;
using com.ms.vjsharp.cor;
using zalvoza.ocean.common;
using PersistentArray = zalvoza.ocean.adt.PersistentArray;

namespace zalvoza.ocean.datatypes
{	
    public sealed class ImmArray : ImmObj
	{
		public static readonly ImmArray ZERO = new ImmArray();
		private PersistentArray arr;
		private ImmArray() : 
			base()
		{
			arr = new PersistentArray();
		}
		private ImmArray(PersistentArray arr) : 
			base()
		{
			this.arr = arr;
		}
		public override ImmArray asArray()
		{
			return this;
		}
		public static ImmArray fromJavaArray(object arr)
		{
			ImmArray immArray = ImmArray.ZERO;
			int num = 0;
			int length = java.lang.reflect.Array.getLength(arr);
			while (num < length)
			{
                immArray = immArray.add(ImmObj.boxObj(java.lang.reflect.Array.get(arr, num)));
				num++;
			}
			return immArray;
		}
		public override object unbox(java.lang.Class cls)
		{
			object result;
			// Non-array targets are delegated to ImmObj.unbox.
			if (cls.isArray())
			{
				java.lang.Class componentType = cls.getComponentType();
				int num = 0;
				int num2 = this.size();
				object obj = java.lang.reflect.Array.newInstance(componentType, num2);
				while (num < num2)
				{
					java.lang.reflect.Array.set(obj, num, this.get(num).unbox(componentType));
					num++;
				}
				result = obj;
			}
			else
			{
				result = base.unbox(cls);
			}
			return result;
		}
		public int size()
		{
			int result = this.arr.size();
			return result;
		}
		public ImmObj get(int i)
		{
			// Bounds are checked here through OceanException.ensure before the backing array is
			// read.
			OceanException.ensure(i >= 0 && i < this.size());
			return (ImmObj)this.arr.get(i);
		}
		public ImmArray put(int i, ImmObj v)
		{
            ImmArray result = new ImmArray(this.arr.set(i, v));
			return result;
		}
		public ImmArray add(ImmObj o)
		{
			return new ImmArray(this.arr.insert(this.size(), o));
		}
		public ImmArray insert(int pos, ImmObj o)
		{
            ImmArray result = new ImmArray(this.arr.insert(pos, o));
			return result;
		}
		public ImmArray remove(int index)
		{
			return new ImmArray(this.arr.remove(index));
		}
		public ImmArray move(int oldpos, int newpos)
		{
			// newpos is read as an index in the array before removal. For [a,b,c], move(0,2) turns
			// newpos into 1, removes index 0 to get [b,c], and inserts to give [b,a,c]. move(2,0)
			// needs no adjustment and gives [c,a,b].
			if (newpos > oldpos)
			{
				newpos--;
			}
			ImmObj o = this.get(oldpos);
			return this.remove(oldpos).insert(newpos, o);
		}
        public int find(ImmObj o)
		{
			// Linear search using o.Equals. The first match wins, and -1 means no element is
			// equal.
			for (int i = 0; i < this.size(); i++)
			{
				if (o.Equals(this.get(i)))
				{
					int result = i;
					return result;
				}
			}
			int result2 = -1;
			return result2;
		}
		[JavaThrownExceptions("1;java/io/IOException;")]
		public override void writeDbg(java.io.Writer @out)
		{
			@out.write("[");
			for (int i = 0; i < this.size(); i++)
			{
				if (i != 0)
				{
					@out.write(", ");
				}
				// At most 10 elements are written. With 12 elements the output is the first 10,
				// then ", ..." and then "]".
				if (i >= 10)
				{
					@out.write("...");
					break;
				}
				this.get(i).writeDbg(@out);
			}
			@out.write("]");
		}
		public override bool Equals(object obj)
		{
			ImmArray locarr = this;
			bool result;
			// The same reference is equal at once. Otherwise the other object must be an ImmArray
			// of the same size whose elements are each Equals at the same index.
			if (obj != this)
			{
				if (obj == null || !(obj is ImmArray) || ((ImmArray)obj).size() != this.size())
				{
					result = false;
					return result;
				}
				if (!locarr.equalsAllElem((ImmArray)obj))
				{
					result = false;
					return result;
				}
			}
			result = true;
			return result;
		}
		private bool equalsAllElem(ImmArray arr)
		{
			int i = 0;
			int num = this.size();
			while (i < num)
			{
				if (!arr.get(i).Equals(this.get(i)))
				{
					return false;
				}
				i++;
			}
			return true;
		}
	}
}
