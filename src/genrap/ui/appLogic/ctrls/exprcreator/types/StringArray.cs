/*
 * Wraps an ObjectArray of strings as an immutable list: every change method returns a new
 * StringArray built from the array that the matching ObjectArray call returns, while this
 * instance's readonly field keeps its old array. EMPTY and the public constructor start from
 * ObjectArray.ZERO, and equality, hashing and find are delegated to the array.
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
	public class StringArray : global::schema.runtime.datatypes.ImmObject
	{
		public static readonly ui.appLogic.ctrls.exprcreator.types.StringArray EMPTY = new ui.appLogic.ctrls.exprcreator.types.StringArray();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private StringArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public StringArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Precondition: obj is not null, because obj.arr is read directly; Equals guards this with
		/// its is test before calling here.
		/// </summary>
		public virtual bool eq(ui.appLogic.ctrls.exprcreator.types.StringArray obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ui.appLogic.ctrls.exprcreator.types.StringArray) && this.eq((ui.appLogic.ctrls.exprcreator.types.StringArray) obj);
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// Null strings are refused here and in put and insert, so every string stored through
		/// these methods is non-null.
		/// </summary>
		public virtual ui.appLogic.ctrls.exprcreator.types.StringArray add(System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new StringArray(this.arr.add(elem));
		}

		public virtual ui.appLogic.ctrls.exprcreator.types.StringArray put(int i, System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new StringArray(this.arr.put(i, elem));
		}
		
		public virtual ui.appLogic.ctrls.exprcreator.types.StringArray insert(int pos, System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new StringArray(this.arr.insert(pos, elem));
		}
		
		public virtual ui.appLogic.ctrls.exprcreator.types.StringArray remove(int index)
		{
			return new StringArray(this.arr.remove(index));
		}
		
		public virtual ui.appLogic.ctrls.exprcreator.types.StringArray move(int oldpos, int newpos)
		{
			return new ui.appLogic.ctrls.exprcreator.types.StringArray(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Adds obj's strings in order to the end, one new wrapper per string; for example ["a"]
		/// concat ["b","c"] yields ["a","b","c"], and an empty obj returns this same instance.
		/// </summary>
		public virtual ui.appLogic.ctrls.exprcreator.types.StringArray concat(ui.appLogic.ctrls.exprcreator.types.StringArray obj)
		{
			ui.appLogic.ctrls.exprcreator.types.StringArray @retv = this;
			for (int @i = 0; @i < obj.size(); @i++)
				@retv = @retv.add(obj.get(@i));
			return @retv;
		}
		
		/// <summary>
		/// Casts the stored object to string; the allowed range of ix is whatever ObjectArray.get
		/// accepts.
		/// </summary>
		public virtual System.String get(int ix)
		{
			System.String @result = (System.String) this.arr.get(ix);
			return @result;
		}
		
		public virtual int find(System.String elem)
		{
			return this.arr.find(elem);
		}
		
		/// <summary>
		/// Strings are appended as they are, without quotes, so an element containing ", " prints
		/// the same as two elements.
		/// </summary>
		public override System.String ToString()
		{
			global::java.lang.StringBuffer @buf = new global::java.lang.StringBuffer();
			@buf.append("[");
			for (int @i = 0; @i < this.size(); @i++)
			{
				@buf.append(this.get(@i));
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
