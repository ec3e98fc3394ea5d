/*
 * Keeps an immutable ordered list of EqCond values on top of ObjectArray, where every change
 * returns a new list and leaves the old one as it was. The add, put and insert methods reject null
 * elements. Constr and ElemConstr build a list over the untyped constructor protocol. Each element
 * is delegated to an EqCond.Constr and appended once the next element starts or done is called.
 * ElemTraverser walks the elements in order and hands out each element's own traverser.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.fileformatold.types.erschema
{
	
	[JavaInterfaces(new System.String[]{"1;schema/runtime/datatypes/ImmObject;"})]
	public class EqConds:ImmObject
	{
		// Shared empty list, used as the starting value of every Constr.
		public static readonly EqConds EMPTY = new EqConds();
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EqConds));
		
		public const System.String TYPE_NAME = "EqConds";
		
		// Backing array; it is never replaced after construction.
		private readonly ObjectArray arr;
		
		[JavaFlags(2)]
		private EqConds(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		[JavaFlags(2)]
		public EqConds():this(ObjectArray.ZERO)
		{
		}
		
		// Equality is delegated entirely to ObjectArray.Equals on the two backing arrays.
		public virtual bool eq(EqConds obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return ((obj is EqConds) && eq((EqConds) obj))?true:false;
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		// Appends at the end; a null element throws.
		public virtual EqConds add(EqCond elem)
		{
			SchemaException.ensure(elem != null);
			return new EqConds(arr.add(elem));
		}
		
		public virtual EqConds put(int i, EqCond elem)
		{
			SchemaException.ensure(elem != null);
			return new EqConds(arr.put(i, elem));
		}
		
		public virtual EqConds insert(int pos, EqCond elem)
		{
			SchemaException.ensure(elem != null);
			return new EqConds(arr.insert(pos, elem));
		}
		
		public virtual EqConds remove(int index)
		{
			return new EqConds(arr.remove(index));
		}
		
		public virtual EqConds move(int oldpos, int newpos)
		{
			return new EqConds(arr.move(oldpos, newpos));
		}
		
		// Appends the elements of obj one at a time after this list's own, creating a new list per
		// element. An empty obj returns this same instance.
		public virtual EqConds concat(EqConds obj)
		{
			EqConds ret = this;
			for (int i = 0; i < obj.size(); i++)
			{
				ret = ret.add(obj.get(i));
			}
			return ret;
		}
		
		public virtual EqCond get(int ix)
		{
			return (EqCond) arr.get(ix);
		}
		
		public virtual int find(EqCond elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			// A separator is written after each element except the last, giving [a, b] for two
			// elements and [] for none.
			for (int i = 0; i < size(); i++)
			{
				sb.Append(get(i));
				if (i < (size() - 1))
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// Uses the backing array's hash, matching eq, which also compares only arr.
			return arr.GetHashCode();
		}

		/// <summary>Constructors</summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		
		/// <summary>Constr</summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// List built so far; it grows by one element each time an element builder is finished.
			/// </summary>
			private EqConds constructed;
			private bool isDone;
			
			[JavaFlags(2)]
			public Constr()
			{
				constructed = EMPTY;
				isDone = false;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemConstr(this));
			}
			
			/// <summary>
			/// Fails until done has run.
			/// </summary>
			public virtual EqConds dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}
			
			/// <summary>Class: ElemConstr</summary>
			[InnerAttribute]
			[JavaInterfaces(new System.String[]{"1;schema/runtime/accessors/constructors/ArrayConstr;"})]
			[JavaFlags(32)]
			public class ElemConstr : ArrayConstr
			{
				// Builder of the element being filled, or null before the first nextElemConstr
				// call.
				private EqCond.Constr nextOrNull;
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr constr;
				private void  disposePrevious()
				{
					// Finishes the pending element builder and appends its result; if no element
					// was started, the list stays empty.
					if (this.nextOrNull != null)
					{
						this.constr.constructed = this.constr.constructed.add(this.nextOrNull.dispose());
					}
				}
				
				// The previous element must be finished before the new builder replaces it, or its
				// value would be lost.
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					this.nextOrNull = EqCond.constructor();
					return this.nextOrNull.asUntyped();
				}
				
				// Appends the last pending element, which no later nextElemConstr call will do; a
				// second done throws.
				public virtual void  done()
				{
					SchemaException.ensure(!(constr.isDone));
					disposePrevious();
					constr.isDone = true;
				}
				
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
				public ElemConstr(Constr a)
				{
					this.constr = a;
					if (a == null)
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
					this.nextOrNull = null;
				}
			}
			
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		
		/// <summary>Class: ElemTraverser</summary>
		[InnerAttribute]
		[JavaInterfaces(new System.String[]{"1;schema/runtime/accessors/traversers/ArrayTraverser;"})]
		[JavaFlags(32)]
		public class ElemTraverser : ArrayTraverser
		{
			// Index of the element the next call to next returns; it moves from 0 up to size.
			private int nextIx;
			[EditorBrowsable(EditorBrowsableState.Never)]
			private EqConds conds;
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				// The index is advanced before the lookup, so nextIx - 1 is the element being
				// returned.
				nextIx++;
				return conds.get(nextIx - 1).traverser();
			}
			
			public virtual bool hasNext()
			{
				return (nextIx < conds.size())?true:false;
			}
			
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			public ElemTraverser(EqConds a)
			{
				this.conds = a;
				if (a == null)
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				this.nextIx = 0;
			}
		}
		
		// Each call starts a fresh traversal from the first element.
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemTraverser(this));
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
