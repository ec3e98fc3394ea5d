/*
 * An immutable list of TreeDataLimits values that wraps an ObjectArray. Each change (add, put,
 * insert, remove, move, concat) builds a new instance from the result of the matching ObjectArray
 * call. Building goes through Constr: asUntyped hands out an ElemConstr, and each nextElemConstr
 * call finishes the pending element, appends it to the Constr's shared constructed array, and then
 * starts a fresh TreeDataLimits constructor. done finishes the last element and marks the Constr
 * done, and only after that does dispose return the list. Reading goes the other way through
 * Traverser, which walks the indices from zero and yields each element's traverser.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.fileformatold.types.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;
using ImmObject = schema.runtime.datatypes.ImmObject;

namespace genrap.fileformatold.types.datatypes
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TreeDataLimitsArray : ImmObject
	{
		/// <summary>
		/// Wraps ObjectArray.ZERO and is the starting value of every Constr's constructed array.
		/// </summary>
		public static readonly TreeDataLimitsArray EMPTY = new TreeDataLimitsArray();
		
		public static readonly Schema SCHEMA = new Schema(typeof(TreeDataLimitsArray));
		
		public const string TYPE_NAME = "TreeDataLimitsArray";
		
		private readonly ObjectArray arr;
		
		[JavaFlags(41)]
		public class Constr
		{
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class ElemConstr : ArrayConstr
			{
				/// <summary>
				/// The element constructor now being filled. It is null until the first
				/// nextElemConstr call.
				/// </summary>
				private TreeDataLimits.Constr nextOrNull;
				
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private genrap.fileformatold.types.datatypes.TreeDataLimitsArray.Constr owner;
				
				/// <summary>
				/// Disposes the pending element's constructor and appends the resulting
				/// TreeDataLimits to owner.constructed. It does nothing before the first element.
				/// </summary>
				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						owner.constructed = owner.constructed.add(nextOrNull.dispose());
					}
				}
				
				public virtual UntypedConstr nextElemConstr()
				{
					ElemConstr self = this;
					// The previous element must be appended before nextOrNull is replaced on the
					// next line, or it would be lost.
					self.disposePrevious();
					nextOrNull = genrap.fileformatold.types.datatypes.TreeDataLimits.constructor();
					return nextOrNull.asUntyped();
				}
				
				public virtual void done()
				{
					bool invert = true;
					ElemConstr self = this;
					// Fails with SchemaException if the owner is already done, so a second done
					// call throws instead of appending the last element twice.
					SchemaException.ensure(owner.isDone ^ invert);
					self.disposePrevious();
					owner.isDone = true;
				}
				
				public ElemConstr(Constr outer) : base()
				{
					owner = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
					}
					nextOrNull = null;
				}
				
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
			
			/// <summary>
			/// Grows by one element each time ElemConstr finishes an element. For example, two
			/// nextElemConstr calls followed by done leave two elements here.
			/// </summary>
			private TreeDataLimitsArray constructed;
			
			private bool isDone;
			
			[JavaFlags(2)]
			public Constr()
			{
				this.constructed = EMPTY;
				this.isDone = false;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemConstr(this));
			}
			
			/// <summary>
			/// Throws until an ElemConstr has called done, so a half-built list is never returned.
			/// </summary>
			public virtual TreeDataLimitsArray dispose()
			{
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[InnerAttribute]
		public class Traverser : ArrayTraverser
		{
			/// <summary>
			/// Index of the element that next will return. It starts at 0 and ends at owner.size().
			/// </summary>
			private int n;
			
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private genrap.fileformatold.types.datatypes.TreeDataLimitsArray owner;
			
			public virtual SchemaTraverser next()
			{
				// Calling next after the last element throws SchemaException. n is incremented
				// first and element n - 1 is returned, so the first call yields element 0 and
				// leaves n at 1.
				SchemaException.ensure(hasNext());
				n++;
				return owner.get(n - 1).traverser();
			}
			
			public virtual bool hasNext()
			{
				return (n < owner.size() ? 1 : 0) != 0;
			}
			
			public Traverser(TreeDataLimitsArray outer) : base()
			{
				owner = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
				n = 0;
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		private TreeDataLimitsArray(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public TreeDataLimitsArray() : this(ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Compares only the wrapped arrays. obj must not be null, because obj.arr is read
		/// directly.
		/// </summary>
		public virtual bool eq(TreeDataLimitsArray obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			int eq;
			if (!(obj is TreeDataLimitsArray) || !this.eq((TreeDataLimitsArray)obj))
			{
				eq = 0;
			}
			else
			{
				eq = 1;
			}
			return eq != 0;
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// Rejects a null element with SchemaException. put and insert below apply the same check.
		/// </summary>
		public virtual TreeDataLimitsArray add(TreeDataLimits elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new TreeDataLimitsArray(this.arr.add(elem));
		}
		
		public virtual TreeDataLimitsArray put(int i, TreeDataLimits elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new TreeDataLimitsArray(this.arr.put(i, elem));
		}
		
		public virtual TreeDataLimitsArray insert(int pos, TreeDataLimits elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new TreeDataLimitsArray(this.arr.insert(pos, elem));
		}
		
		public virtual TreeDataLimitsArray remove(int index)
		{
			return new TreeDataLimitsArray(this.arr.remove(index));
		}
		
		public virtual TreeDataLimitsArray move(int oldpos, int newpos)
		{
			return new TreeDataLimitsArray(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements in order through repeated add, so each element is null-checked
		/// and each step builds a new instance. An empty obj returns this same instance.
		/// </summary>
		public virtual TreeDataLimitsArray concat(TreeDataLimitsArray obj)
		{
			TreeDataLimitsArray treeDataLimitsArray = this;
			for (int num = 0; num < obj.size(); num++)
			{
				treeDataLimitsArray = treeDataLimitsArray.add(obj.get(num));
			}
			return treeDataLimitsArray;
		}
		
		public virtual TreeDataLimits get(int ix)
		{
			return (TreeDataLimits)this.arr.get(ix);
		}
		
		public virtual int find(TreeDataLimits elem)
		{
			return this.arr.find(elem);
		}
		
		/// <summary>
		/// Produces "[a, b]" for two elements, with the separator left out after the last one. An
		/// empty list gives "[]".
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			for (int num = 0; num < this.size(); num++)
			{
				stringBuffer.append((object)this.get(num));
				if (num < this.size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}
		
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Traverser(this));
		}
		
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
