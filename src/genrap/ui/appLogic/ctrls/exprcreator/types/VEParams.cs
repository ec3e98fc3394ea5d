/*
 * Holds VEParam values as an immutable list over an ObjectArray: the change methods return a new
 * VEParams wrapping the array produced by the matching ObjectArray call, and this instance's
 * readonly field keeps its old array. EMPTY and the public constructor start from
 * ObjectArray.ZERO, and equality, hashing and find all defer to the array.
 */
#region SCHEMA
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;

namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class VEParams : global::schema.runtime.datatypes.ImmObject
	{
		public static readonly ui.appLogic.ctrls.exprcreator.types.VEParams EMPTY = new ui.appLogic.ctrls.exprcreator.types.VEParams();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private VEParams(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public VEParams() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Callers must pass a non-null obj, since its arr field is read without a check; Equals
		/// does the null and type test first.
		/// </summary>
		public virtual bool eq(ui.appLogic.ctrls.exprcreator.types.VEParams obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ui.appLogic.ctrls.exprcreator.types.VEParams) && this.eq((ui.appLogic.ctrls.exprcreator.types.VEParams) obj);
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// Null entries are refused here, in put and in insert, so a null VEParam cannot be stored
		/// through them.
		/// </summary>
		public virtual ui.appLogic.ctrls.exprcreator.types.VEParams add(ui.appLogic.ctrls.exprcreator.types.VEParam elem)
		{
			SchemaException.ensure(elem != null);
			return new VEParams(this.arr.add(elem));
		}
		
		public virtual ui.appLogic.ctrls.exprcreator.types.VEParams put(int i, 
			ui.appLogic.ctrls.exprcreator.types.VEParam elem)
		{
			SchemaException.ensure(elem != null);
			return new VEParams(this.arr.put(i, elem));
		}
		
		public virtual ui.appLogic.ctrls.exprcreator.types.VEParams insert(int pos, 
			ui.appLogic.ctrls.exprcreator.types.VEParam elem)
		{
			SchemaException.ensure(elem != null);
			return new VEParams(this.arr.insert(pos, elem));
		}
		
		public virtual ui.appLogic.ctrls.exprcreator.types.VEParams remove(int index)
		{
			return new VEParams(this.arr.remove(index));
		}
		
		public virtual ui.appLogic.ctrls.exprcreator.types.VEParams move(int oldpos, int newpos)
		{
			return new VEParams(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Copies obj's entries onto the end one add at a time, so each is checked for null again;
		/// an empty obj makes the method return this.
		/// </summary>
		public virtual ui.appLogic.ctrls.exprcreator.types.VEParams concat(
			ui.appLogic.ctrls.exprcreator.types.VEParams obj)
		{
			ui.appLogic.ctrls.exprcreator.types.VEParams @retv = this;
			for (int @i = 0; @i < obj.size(); @i++)
				@retv = @retv.add(obj.get(@i));
			return @retv;
		}
		
		/// <summary>
		/// The cast expects every stored object to be a VEParam, which holds for arrays built only
		/// through this class's methods.
		/// </summary>
		public virtual ui.appLogic.ctrls.exprcreator.types.VEParam get(int ix)
		{
			ui.appLogic.ctrls.exprcreator.types.VEParam @result = (ui.appLogic.ctrls.exprcreator.types.VEParam) this.arr.get(ix);
			return @result;
		}

		public virtual int find(ui.appLogic.ctrls.exprcreator.types.VEParam elem)
		{
			return this.arr.find(elem);
		}
		
		/// <summary>
		/// Separators go only between entries, so a single parameter prints as [entity(...)] with
		/// no trailing comma.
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
