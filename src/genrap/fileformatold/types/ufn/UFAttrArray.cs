/*
 * Wraps an ObjectArray of UFAttrName values as an immutable list: every change returns a new
 * UFAttrArray around the array that the matching ObjectArray operation returns, and equality and
 * hashing go straight to that array. Constr and its nested ElemConstr build a list one element at
 * a time for the schema runtime, keeping the element being built pending until the next one is
 * requested or done is called. ElemTraverser walks an existing list in index order, handing out
 * each element's own traverser.
 */
using System;

namespace genrap.fileformatold.types.ufn
{
	
	using SchemaException = schema.runtime.err.SchemaException;
	using Schema = schema.runtime.types.Schema;
	using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
	using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	
	public class  UFAttrArray:schema.runtime.datatypes.ImmObject
	{
		private UFAttrArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		/// <summary>
		/// Starts from ObjectArray.ZERO, so a new instance has no elements; EMPTY is made this way.
		/// </summary>
		public UFAttrArray():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		public virtual  System.Boolean eq(genrap.fileformatold.types.ufn.UFAttrArray obj)
		{
			return arr.Equals((System.Object) obj.arr);
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is UFAttrArray && eq((UFAttrArray) obj))?true:false;
		}
		public virtual  System.Int32 size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// Null elements are refused here and in put and insert, so get only ever returns elements
		/// that passed this check.
		/// </summary>
		public virtual  genrap.fileformatold.types.ufn.UFAttrArray add(genrap.fileformatold.types.ufn.UFAttrName elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.fileformatold.types.ufn.UFAttrArray(arr.add((System.Object) elem));
		}
		public virtual  genrap.fileformatold.types.ufn.UFAttrArray put(System.Int32 i, genrap.fileformatold.types.ufn.UFAttrName elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.fileformatold.types.ufn.UFAttrArray(arr.put(i, (System.Object) elem));
		}
		public virtual  genrap.fileformatold.types.ufn.UFAttrArray insert(System.Int32 pos, genrap.fileformatold.types.ufn.UFAttrName elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.fileformatold.types.ufn.UFAttrArray(arr.insert(pos, (System.Object) elem));
		}
		public virtual  genrap.fileformatold.types.ufn.UFAttrArray remove(System.Int32 index)
		{
			return new genrap.fileformatold.types.ufn.UFAttrArray(arr.remove(index));
		}
		public virtual  genrap.fileformatold.types.ufn.UFAttrArray move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new genrap.fileformatold.types.ufn.UFAttrArray(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time with add, building a new array at each step; for
		/// example, [a] concat [b, c] passes through [a, b] to [a, b, c]. An empty obj gives back
		/// this same instance.
		/// </summary>
		public virtual  genrap.fileformatold.types.ufn.UFAttrArray concat(genrap.fileformatold.types.ufn.UFAttrArray obj)
		{
			genrap.fileformatold.types.ufn.UFAttrArray a = this;
			for (System.Int32 b = 0; b < obj.size(); b++)
			{
				a = a.add(obj.get(b));
			}
			return a;
		}


		public virtual  genrap.fileformatold.types.ufn.UFAttrName get(System.Int32 ix)
		{
			return (genrap.fileformatold.types.ufn.UFAttrName) arr.get(ix);
		}
		public virtual  System.Int32 find(genrap.fileformatold.types.ufn.UFAttrName elem)
		{
			return arr.find((System.Object) elem);
		}

		/// <summary>
		/// Elements are joined with ", " except after the last one, so two elements give "[x, y]"
		/// and an empty list gives "[]".
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer a = new java.lang.StringBuffer();
			a.append("[");
			for (System.Int32 b = 0; b < size(); b++)
			{
				a.append((System.Object) get(b));
				if (b < size() - 1)
				{
					a.append(", ");
				}
			}
			a.append("]");
			return a.ToString();
		}
		public override System.Int32 GetHashCode()
		{
			return arr.GetHashCode();
		}
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new ElemTraverser(this));
		}
		public static genrap.fileformatold.types.ufn.UFAttrArray.Constr constructor()
		{
			return new genrap.fileformatold.types.ufn.UFAttrArray.Constr();
		}
		/// <summary>
		/// Collects elements into constructed, which starts at EMPTY and is replaced by a longer
		/// array as each element is finished; isDone is set by ElemConstr.done.
		/// </summary>
		public class  Constr
		{
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new ElemConstr(this));
			}

			public virtual genrap.fileformatold.types.ufn.UFAttrArray dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return constructed;
			}
			private genrap.fileformatold.types.ufn.UFAttrArray constructed;
			private System.Boolean isDone;

			public Constr()
			{
				constructed = UFAttrArray.EMPTY;
				isDone = false;
			}

			public class  ElemConstr : schema.runtime.accessors.constructors.ArrayConstr
			{
				/// <summary>
				/// Finishes the element in progress before starting a new one, so elements are
				/// added in the order their constructors were handed out.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = genrap.fileformatold.types.ufn.UFAttrName.constructor();
					return this.nextOrNull.asUntyped();
				}
				public virtual void  done()
				{
					schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
					this.disposePrevious();
					this.owner.isDone = true;
				}
				/// <summary>
				/// Adds the pending element to the owner's list, if one was started; with no
				/// elements requested, done leaves the list EMPTY.
				/// </summary>
				private void  disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}
				private genrap.fileformatold.types.ufn.UFAttrName.Constr nextOrNull;
				#region gen19
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr owner;
				#endregion gen19
				
				public ElemConstr(Constr a)
				{
					{
						if (a == null)
							a.GetType();
					}
					this.owner = a;
					this.nextOrNull = null;
				}
			}

		}
		public class  ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser
		{
			/// <summary>
			/// counter is incremented before reading, so it always holds the number of elements
			/// handed out; for a two-element list the calls return elements 0 and 1, then hasNext
			/// is false and a further call fails the ensure.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
			{
				schema.runtime.err.SchemaException.ensure(hasNext());
				this.counter++;
				return this.owner.get(this.counter - 1).traverser();
			}
			public virtual System.Boolean hasNext()
			{
				return this.counter < this.owner.size();
			}
			private System.Int32 counter;
			#region gen16
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private UFAttrArray owner;
			#endregion gen16
			
			public ElemTraverser(UFAttrArray a)
			{
				{
					if (a == null)
						a.GetType();
				}
				this.owner = a;
				this.counter = 0;
			}
		}
		
		#region EndGen
		/// <summary>
		/// Shared empty instance, used as the starting point of every Constr.
		/// </summary>
		public static readonly UFAttrArray EMPTY = new UFAttrArray();

		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFAttrArray));
		public const System.String TYPE_NAME = "UFAttrArray";
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		#endregion EndGen
	}
}
