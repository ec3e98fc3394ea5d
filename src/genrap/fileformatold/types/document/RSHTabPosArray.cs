/*
 * Holds an ordered list of tab positions by wrapping an ObjectArray, and each edit returns a new
 * RSHTabPosArray around the array that the ObjectArray call returns. Equality and hashing pass
 * straight through to that array. ElemTraverser walks the elements in index order for schema
 * traversal and gives each element's own traverser. Constr and ElemConstr build a list one element
 * at a time: each nextElemConstr adds the previous finished RSHTabPos and opens a new one, and
 * done adds the last one before dispose hands out the list.
 */
using System;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace genrap.fileformatold.types.document {
	public class RSHTabPosArray : ImmObject
	{
		/// <summary>
		/// Shared empty list, which is also the starting value of every Constr.
		/// </summary>
		public static readonly RSHTabPosArray EMPTY = new RSHTabPosArray();
		
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSHTabPosArray));
		
		private RSHTabPosArray(ObjectArray arr)
		{
			this.arr = arr;
			return ;
		}
		
		public RSHTabPosArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
			return;
		}
		
		
		/// <summary>
		/// Equals reaches this only with a non-null argument, since the is test is false for null;
		/// calling it directly with null throws NullReferenceException at obj.arr.
		/// </summary>
		public virtual System.Boolean eq(RSHTabPosArray obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		
		public override System.Boolean Equals(System.Object obj)
		{
			System.Int32 __parser_resultInt;
			var __parser_result = obj is RSHTabPosArray && eq((RSHTabPosArray)obj);
			__parser_resultInt = (__parser_result?1:0);
			return (__parser_resultInt) != 0;
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		
		/// <summary>
		/// add, put and insert refuse null elements through ensure; remove and move pass their
		/// indexes straight to ObjectArray without checks here.
		/// </summary>
		public virtual RSHTabPosArray add(RSHTabPos elem)
		{


			System.Int32 __parser_resultInt;
			var __parser_result = elem != null;
			__parser_resultInt = (__parser_result?1:0);
			schema.runtime.err.SchemaException.ensure((__parser_resultInt) != 0);
			return new RSHTabPosArray(this.arr.add(elem));
		}
		
		
		/// <summary>
		/// Separators go only between elements: two elements give "[a, b]", and an empty list gives
		/// "[]".
		/// </summary>
		public override System.String ToString()
		{
			var __parser_resultObj= new System.Text.StringBuilder();
			__parser_resultObj.Append("[");
			for (int __parser_idx = 0; __parser_idx < this.size(); __parser_idx++)
			{
				__parser_resultObj.Append(this.get(__parser_idx));
				if (__parser_idx < this.size() - 1)
				{
					__parser_resultObj.Append(", ");
				}
			}
			__parser_resultObj.Append("]");
			return __parser_resultObj.ToString();
		}
		
		
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemTraverser(this));
		}

	public virtual RSHTabPosArray put(int i, RSHTabPos elem) 
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new RSHTabPosArray(this.arr.put(i, elem));
	}

	public virtual RSHTabPosArray insert(int pos, RSHTabPos elem) 
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new RSHTabPosArray(this.arr.insert(pos, elem));
	}

		public virtual RSHTabPosArray remove(int index)
		{
			return new RSHTabPosArray(this.arr.remove(index));
		}
		
		public virtual RSHTabPosArray move(int oldpos, int newpos)
		{
			return new RSHTabPosArray(this.arr.move(oldpos, newpos));
		}
		
		
		/// <summary>
		/// Folds obj's elements onto this list with add, in obj's index order; three elements in
		/// obj mean three add calls, each giving a new wrapper, and an empty obj returns this
		/// unchanged.
		/// </summary>
		public virtual RSHTabPosArray concat(RSHTabPosArray obj)
		{
			RSHTabPosArray b;
			int i;
			for (b = this,
			i = 0; i < obj.size(); i++) {
				b = b.add(obj.get(i));
			}
			return b;
		}
		
		
		public virtual RSHTabPos get(int ix)
		{
			return (RSHTabPos) this.arr.get(ix);
		}
		
		
		public virtual int find(RSHTabPos elem)
		{
			return this.arr.find(elem);
		}
		
		public const System.String TYPE_NAME = "RSHTabPosArray";
		
		private readonly ObjectArray arr;
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		public class ElemTraverser : ArrayTraverser
		{
			
			/// <summary>
			/// len is the count already handed out; it advances before the element at the old index
			/// is read, and ensure fails once all elements have been returned.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				schema.runtime.err.SchemaException.ensure(this.hasNext());
				this.len = this.len + 1;
				return this.owner.get(this.len - 1).traverser();
			}
			
			private int len;
			
			public virtual System.Boolean hasNext()
			{
				System.Int32 __parser_resultInt;
				var __parser_result = this.len < this.owner.size();
				__parser_resultInt = (__parser_result?1:0);
				return (__parser_resultInt) != 0;
			}
			
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private readonly RSHTabPosArray owner;
			
			public ElemTraverser(RSHTabPosArray a)
			{
				this.owner = a;
				if (a == null) 
				{
					((object)a).GetType();
				}
				this.len = 0;
			}
				
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		
		public class Constr
		{
			/// <summary>
			/// Starts at EMPTY and grows as ElemConstr adds each finished element.
			/// </summary>
			private RSHTabPosArray constructed;
			
			private bool isDone;
			
			public Constr()
			{
				this.constructed = genrap.fileformatold.types.document.RSHTabPosArray.EMPTY;
				this.isDone = false;
			}
			
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemConstr(this));
			}
			
			
			/// <summary>
			/// Requires done to have run on the ElemConstr and fails until then.
			/// </summary>
			public virtual RSHTabPosArray dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return this.constructed;
			}
				
				
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			
			public class ElemConstr : ArrayConstr
			{
				private RSHTabPos.Constr nextOrNull;
				
				/// <summary>
				/// Adds the element currently open; that element's own dispose fails unless its
				/// constructor has reached done.
				/// </summary>
				private void  disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}
				
				
				/// <summary>
				/// For example, two calls followed by done add elements 1 and 2 in that order,
				/// while done with no call leaves the list empty.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = RSHTabPos.constructor();
					return this.nextOrNull.asUntyped();
				}
				
				
				/// <summary>
				/// The isDone check stops a second done from adding the last element again.
				/// </summary>
				public virtual void  done()
				{
					{
						System.Int32 __parser_resultInt;
						var __parser_result = this.owner.isDone ^ true;
						__parser_resultInt = (__parser_result?1:0);
						schema.runtime.err.SchemaException.ensure((__parser_resultInt) != 0);
					}
					
					this.disposePrevious();
					this.owner.isDone = true;
				}
				
				public ElemConstr(RSHTabPosArray.Constr a)
				{
					this.owner = a;
					if (a == null) 
					{
						((object)a).GetType();
					}
					this.nextOrNull = null;
				}
				
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}

				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private readonly RSHTabPosArray.Constr owner;
			}
		}
	}
}
