/*
 * Holds an immutable ordered list of UFExpr values backed by an ObjectArray. Each change returns a
 * new UFExprs that wraps the array's result, and add, put and insert reject null elements.
 * Equality and hashing are passed on to the backing array. Constr collects elements one at a time
 * through ElemConstr, each built by its own UFExpr.Constr, and ElemTraverser walks the elements in
 * index order.
 */
using System;
using genrap.fileformatold.types.datatypes;
namespace genrap.fileformatold.types.ufn
{
	public class UFExprs : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list, which is also the starting value for Constr.
		/// </summary>
		public static readonly UFExprs EMPTY = new UFExprs();
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFExprs));
		public const System.String TYPE_NAME = "UFExprs";
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private UFExprs(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		public UFExprs()
			:this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Two lists are equal exactly when their backing arrays are equal.
		/// </summary>
		public virtual bool eq(UFExprs obj)
		{
			return this.arr.Equals(obj.arr);
		}
		public override bool Equals(System.Object obj)
		{
			bool result;
			if (!(obj is UFExprs) || !eq((UFExprs)obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		public virtual int size()
		{
			int res = this.arr.size();
			return res;
		}
		public virtual UFExprs add(UFExpr elem)
		{
			global::schema.runtime.err.SchemaException.ensure(elem != null);
			return new UFExprs(this.arr.add(elem));
		}
		public virtual UFExprs put(int i, UFExpr elem)
		{
			global::schema.runtime.err.SchemaException.ensure(elem != null);
			return new UFExprs(this.arr.put(i, elem));
		}
		public virtual UFExprs insert(int pos, UFExpr elem)
		{
			global::schema.runtime.err.SchemaException.ensure(elem != null);
			return new UFExprs(this.arr.insert(pos, elem));
		}
		public virtual UFExprs remove(int index)
		{
			return new UFExprs(this.arr.remove(index));
		}
		public virtual UFExprs move(int oldpos, int newpos)
		{
			return new UFExprs(this.arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends the elements of obj one by one in order, building a new list at each step. When
		/// obj is empty, the result is this same instance.
		/// </summary>
		public virtual UFExprs concat(UFExprs obj)
		{
			UFExprs r = this;
			for (int i = 0; i < obj.size(); i++)
			{
				r = r.add(obj.get(i));
			}
			return r;
		}
		public virtual UFExpr get(int ix)
		{
			return (UFExpr)this.arr.get(ix);
		}
		public virtual int find(UFExpr elem)
		{
			int res = this.arr.find(elem);
			return res;
		}
		/// <summary>
		/// Produces text such as [a, b], with separators only between elements; an empty list
		/// prints as [].
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder l = new System.Text.StringBuilder("[");
			int i = 0;
			while (i < size())
			{
				l.Append(get(i));
				if (i < size() - 1)
				{
					l.Append(", ");
				}
				i++;
			}
			l.Append("]");
			return l.ToString();
		}
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new ElemTraverser(this));
		}
		public static UFExprs.Constr constructor()
		{
			return new UFExprs.Constr();
		}
		public virtual System.Object MemberwiseClone()
		{
			System.Object result;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			result = base.MemberwiseClone();
			return result;
		}
		/// <summary>
		/// Builder that gathers elements into constructed, starting from EMPTY; dispose is only
		/// valid once done has run.
		/// </summary>
		public class Constr
		{
			private UFExprs constructed;
			private bool isDone;
			public Constr()
			{
				this.constructed = UFExprs.EMPTY;
				this.isDone = false;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new UFExprs.Constr.ElemConstr(this));
			}
			public virtual UFExprs dispose()
			{
				global::schema.runtime.err.SchemaException.ensure(this.isDone);
				return this.constructed;
			}
			public virtual System.Object MemberwiseClone()
			{
				System.Object result;
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				result = base.MemberwiseClone();
				return result;
			}
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr
			{
				private UFExpr.Constr nextOrNull;
				private UFExprs.Constr owner;
				/// <summary>
				/// Finishes the pending element builder, if there is one, and appends its result to
				/// the owner's list.
				/// </summary>
				private void disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}
				/// <summary>
				/// Appends the previous element before opening a new one, so elements keep the
				/// order in which they were opened.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = UFExpr.constructor();
					return this.nextOrNull.asUntyped();
				}
				/// <summary>
				/// Appends the last pending element and marks the list complete. If no element was
				/// ever opened, the result stays EMPTY, and a second call is rejected.
				/// </summary>
				public virtual void done()
				{
					global::schema.runtime.err.SchemaException.ensure(this.owner.isDone != true);
					this.disposePrevious();
					this.owner.isDone = true;
				}
				public ElemConstr(UFExprs.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					}
					this.nextOrNull = null;
				}
				public virtual System.Object MemberwiseClone()
				{
					System.Object result;
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					result = base.MemberwiseClone();
					return result;
				}
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser
		{
			/// <summary>
			/// Number of elements already returned, which is also the position of the next element.
			/// </summary>
			private int index;
			private UFExprs owner;
			/// <summary>
			/// Requires hasNext. The index is advanced first and index minus 1 is read, so the
			/// first call returns element 0.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
			{
				global::schema.runtime.err.SchemaException.ensure(this.hasNext());
				this.index++;
				return this.owner.get(this.index - 1).traverser();
			}
			public virtual bool hasNext()
			{
				return this.index < this.owner.size();
			}
			public ElemTraverser(UFExprs owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				this.index = 0;
			}
			public virtual System.Object MemberwiseClone()
			{
				System.Object result;
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				result = base.MemberwiseClone();
				return result;
			}
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
