/*
 * Holds an ordered list of GroupByExpr values as a value object. Every editing method leaves this
 * instance as it is and returns a new GroupByList built around the ObjectArray that the matching
 * arr operation returns. Elements are checked for null on the way in and cast back to GroupByExpr
 * on the way out. Equality and hashing both defer to the wrapped array.
 */
namespace genrap.odl_sql.sql.types
{
	using System;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.datatypes;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GroupByList : ImmObject
	{
		/// <summary>
		/// Exposes a public virtual MemberwiseClone that returns the shallow copy made by
		/// base.MemberwiseClone, so the copy shares the same arr reference as its source.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			System.Object result;
			com.ms.vjsharp.lang.ObjectImpl.clone((genrap.odl_sql.sql.types.GroupByList) this);
			result = base.MemberwiseClone();
			return result;
		}
		/// <summary>
		/// Shared empty instance; the public constructor builds an equivalent list over
		/// ObjectArray.ZERO.
		/// </summary>
		public static readonly GroupByList EMPTY = new GroupByList();
		private readonly ObjectArray arr;
		
		private GroupByList(ObjectArray arr)
		{
			this.arr = arr;
		}
		/// <summary>
		/// Reads obj.arr without a null check, so the argument must be non-null; Equals screens out
		/// null and other types with its is test first.
		/// </summary>
		public virtual bool eq(GroupByList obj)
		{
			return arr.Equals(obj.arr);
		}
		public GroupByList() : this(ObjectArray.ZERO)
		{
		}
		public override bool Equals(System.Object obj)
		{
			return obj is GroupByList && eq((GroupByList) obj);
		}
		public virtual int size()
		{
			return arr.size();
		}
		public virtual GroupByList add(GroupByExpr elem)
		{
			SchemaException.ensure(elem != null);
			return new GroupByList(arr.add(elem));
		}
		public virtual GroupByList put(int i, GroupByExpr elem)
		{
			SchemaException.ensure(elem != null);
			return new GroupByList(arr.put(i, elem));
		}
		public virtual GroupByList insert(int pos, GroupByExpr elem)
		{
			SchemaException.ensure(elem != null);
			return new GroupByList(arr.insert(pos, elem));
		}
		public virtual GroupByList remove(int index)
		{
			return new GroupByList(arr.remove(index));
		}
		public virtual GroupByList move(int oldpos, int newpos)
		{
			return new GroupByList(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time in order through add, so [a, b].concat([c]) yields
		/// [a, b, c]; an obj of size 0 returns this same instance.
		/// </summary>
		public virtual GroupByList concat(GroupByList obj)
		{
			GroupByList result = this;
			for (int i = 0; i < obj.size(); i++)
				result = result.add(obj.get(i));
			return result;
		}
		public virtual GroupByExpr get(int ix)
		{
			return (GroupByExpr) arr.get(ix);
		}
		public virtual int find(GroupByExpr elem)
		{
			return arr.find(elem);
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			buffer.Append("[");
			// The separator goes only between elements, so two items print as [x, y] and an empty
			// list prints as [].
			for (int i = 0; i < size(); i++)
			{
				buffer.Append(get(i));
				if (i < size() - 1)
					buffer.Append(", ");
			}
			buffer.Append("]");
			return buffer.ToString();
		}
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
