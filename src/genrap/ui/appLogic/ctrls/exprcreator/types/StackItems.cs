/*
 * Wraps an ObjectArray of StackItem values as an immutable list: add, put, insert, remove and move
 * each build a new StackItems around the array returned by the matching ObjectArray call, while
 * this wrapper's readonly field keeps pointing at its old array. EMPTY and the public constructor
 * start from ObjectArray.ZERO. Equality, hashing and find are delegated straight to the array.
 */
#region SCHEMA
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.query;
using ocean.common;

namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StackItems : global::schema.runtime.datatypes.ImmObject
	{
		public static readonly ui.appLogic.ctrls.exprcreator.types.StackItems EMPTY = new ui.appLogic.ctrls.exprcreator.types.StackItems();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private StackItems(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public StackItems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Compares the wrapped arrays with Equals; obj must not be null, since obj.arr is read
		/// without a check, while Equals below filters out null and other types with its is test.
		/// </summary>
		public virtual bool eq(ui.appLogic.ctrls.exprcreator.types.StackItems obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ui.appLogic.ctrls.exprcreator.types.StackItems) && this.eq((ui.appLogic.ctrls.exprcreator.types.StackItems) obj);
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// Rejects a null element, as put and insert also do, so no null item is stored through
		/// these methods.
		/// </summary>
		public virtual ui.appLogic.ctrls.exprcreator.types.StackItems add(ui.appLogic.ctrls.exprcreator.types.StackItem elem)
		{
			SchemaException.ensure(elem != null);
			return new StackItems(this.arr.add(elem));
		}

		public virtual ui.appLogic.ctrls.exprcreator.types.StackItems put(int i, ui.appLogic.ctrls.exprcreator.types.StackItem elem)
		{
			SchemaException.ensure(elem != null);
			return new StackItems(this.arr.put(i, elem));
		}
		
		public virtual ui.appLogic.ctrls.exprcreator.types.StackItems insert(int pos, ui.appLogic.ctrls.exprcreator.types.StackItem elem)
		{
			SchemaException.ensure(elem != null);
			return new StackItems(this.arr.insert(pos, elem));
		}
		
		public virtual ui.appLogic.ctrls.exprcreator.types.StackItems remove(int index)
		{
			return new StackItems(this.arr.remove(index));
		}
		
		public virtual ui.appLogic.ctrls.exprcreator.types.StackItems move(int oldpos, int newpos)
		{
			return new ui.appLogic.ctrls.exprcreator.types.StackItems(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time, building a new wrapper for each; when obj is empty
		/// the method returns this same instance.
		/// </summary>
		public virtual ui.appLogic.ctrls.exprcreator.types.StackItems concat(ui.appLogic.ctrls.exprcreator.types.StackItems obj)
		{
			ui.appLogic.ctrls.exprcreator.types.StackItems @retv = this;
			for (int @i = 0; @i < obj.size(); @i++)
				@retv = @retv.add(obj.get(@i));
			return @retv;
		}
		
		public virtual ui.appLogic.ctrls.exprcreator.types.StackItem get(int ix)
		{
			ui.appLogic.ctrls.exprcreator.types.StackItem @result = (ui.appLogic.ctrls.exprcreator.types.StackItem) this.arr.get(ix);
			return @result;
		}
		
		public virtual int find(ui.appLogic.ctrls.exprcreator.types.StackItem elem)
		{
			return this.arr.find(elem);
		}
		
		/// <summary>
		/// Writes a comma and space only between elements, so two items print as [x, y] using each
		/// item's ToString, and an empty list prints as [].
		/// </summary>
		public override System.String ToString()
		{
			global::java.lang.StringBuffer @buf = new global::java.lang.StringBuffer();
			@buf.append("[");
			for (int @i = 0; @i < this.size(); @i++)
			{
				@buf.append((System.Object) this.get(@i));
			if (@i < this.size() - 1)
					@buf.append(", ");
			}
			@buf.append("]");
			return @buf.ToString();
		}
		
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}

    }
}
#endregion
