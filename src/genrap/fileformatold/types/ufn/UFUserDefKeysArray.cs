/*
 * Holds an immutable, ordered list of UFDefKey values backed by an ObjectArray. Every edit returns
 * a new UFUserDefKeysArray and leaves the receiver unchanged. The nested Constr builds an instance
 * step by step: its ElemConstr hands out one UFDefKey constructor per element. Each element is
 * appended to the builder's shared result only when the next element is requested or done is
 * called. ElemTraverser walks the elements in index order and yields each element's own traverser,
 * and traverser wraps it for generic schema walking.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.types;

namespace genrap.fileformatold.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFUserDefKeysArray : ImmObject
	{
		
		private UFUserDefKeysArray(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		
		public UFUserDefKeysArray() : this(ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Compares the backing arrays, so obj must be non-null; Equals screens out null and other
		/// types with its type test before calling here.
		/// </summary>
		public virtual bool eq(UFUserDefKeysArray obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is UFUserDefKeysArray) && eq((UFUserDefKeysArray) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// add, put and insert reject null elements, so no stored element is ever null; remove and
		/// move take no element and check nothing.
		/// </summary>
		public virtual UFUserDefKeysArray @add(UFDefKey elem)
		{
			SchemaException.ensure(elem != null);
			return new UFUserDefKeysArray((ObjectArray) arr.@add(elem));
		}
		
		public virtual UFUserDefKeysArray put(int i, UFDefKey elem)
		{
			SchemaException.ensure(elem != null);
			return new UFUserDefKeysArray((ObjectArray) arr.put(i, elem));
		}
		
		public virtual UFUserDefKeysArray insert(int pos, UFDefKey elem)
		{
			SchemaException.ensure(elem != null);
			return new UFUserDefKeysArray((ObjectArray) arr.insert(pos, elem));
		}
		
		public virtual UFUserDefKeysArray @remove(int index)
		{
			return new UFUserDefKeysArray((ObjectArray) arr.@remove(index));
		}
		
		public virtual UFUserDefKeysArray move(int oldpos, int newpos)
		{
			return new UFUserDefKeysArray((ObjectArray) arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time, making an intermediate wrapper per element; for
		/// example, [a] concat [b, c] goes [a], then [a, b], then [a, b, c]. An empty obj returns
		/// this same instance.
		/// </summary>
		public virtual UFUserDefKeysArray concat(UFUserDefKeysArray obj)
		{
			UFUserDefKeysArray result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.@add(obj.@get(i));
			}
			return result;
		}
		
		public virtual UFDefKey @get(int ix)
		{
			return (UFDefKey) arr.@get(ix);
		}
		
		public virtual int find(UFDefKey elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// A separator is written only between elements, so three keys print as "[k0, k1, k2]" and
		/// an empty array prints as "[]".
		/// </summary>
		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.append(@get(i));
				if (i < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemTraverser(this));
			
		}
		
		
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Accumulated result; it starts at EMPTY and grows by one element each time ElemConstr
			/// disposes a pending element constructor.
			/// </summary>
			private UFUserDefKeysArray constructed;
			private bool isDone;
			
			[JavaFlags(2)]
			public Constr()
			{
				this.constructed = EMPTY;
				this.isDone = false;
			}
			
			/// <summary>
			/// Each call makes a new ElemConstr. All of them append into this builder's constructed
			/// list, but each one tracks its own pending element.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemConstr(this));
			}
			
			public virtual UFUserDefKeysArray dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			public class ElemConstr : ArrayConstr
			{
				/// <summary>
				/// Constructor of the element still being filled, or null before the first element;
				/// it is disposed lazily, so the caller can keep filling it after nextElemConstr
				/// returns.
				/// </summary>
				private UFDefKey.Constr nextOrNull;
		
               [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private UFUserDefKeysArray.Constr owner;
				
				/// <summary>
				/// Appends the pending element, if any, so elements land in the order they were
				/// requested.
				/// </summary>
				private void  disposePrevious()
				{
					if (nextOrNull != null)
					{
						owner.constructed = owner.constructed.@add(nextOrNull.dispose());
					}
				}
				
				public virtual UntypedConstr nextElemConstr()
				{
					ElemConstr enclosingInstance = this;
					enclosingInstance.disposePrevious();
					nextOrNull = UFDefKey.constructor();
					return nextOrNull.asUntyped();
				}
				
				/// <summary>
				/// XOR with true negates isDone, so a second done call fails the ensure; the last
				/// pending element is appended before the builder is marked finished.
				/// </summary>
				public virtual void  done()
				{
					bool alwaysTrue = true;
					ElemConstr enclosingInstance = this;
					SchemaException.ensure(owner.isDone ^ alwaysTrue);
					enclosingInstance.disposePrevious();
					owner.isDone = true;
				}
				
				public ElemConstr(UFUserDefKeysArray.Constr a)
				{
					this.owner = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
					this.nextOrNull = null;
				}
				
				[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		
		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		public class ElemTraverser : ArrayTraverser
		{
			private int index;
	
           [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private UFUserDefKeysArray target;
			
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				// Incremented before the lookup, so index - 1 is the element returned; the first
				// call moves index from 0 to 1 and yields element 0.
				index++;
				return (target.@get(index - 1)).traverser();
			}
			
			public virtual bool hasNext()
			{
				return (index < target.size());
			}
			
			public ElemTraverser(UFUserDefKeysArray a)
			{
				this.target = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
				this.index = 0;
			}
			
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		/// <summary>
		/// Shared empty instance, also the starting value of every Constr.
		/// </summary>
		public static readonly UFUserDefKeysArray EMPTY = new UFUserDefKeysArray();
		
		public static readonly Schema SCHEMA = new Schema(typeof(UFUserDefKeysArray));
		public const String TYPE_NAME = "UFUserDefKeysArray";
		
		private readonly ObjectArray arr;
		
		[JavaFlags(25)]
		public static UFUserDefKeysArray.Constr constructor()
		{
			return new UFUserDefKeysArray.Constr();
		}
		
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
