/*
 * Holds a pair of integers, stack and item, as a value object. It offers create, getters, and set
 * methods that return a new instance with one field changed. The ensure(true) checks place no
 * limit on either number, so zero and negative values are accepted. Equality compares both ints,
 * and the hash is built once and cached.
 */
using System;
using com.ms.vjsharp.lang;
using ma = schema.runtime.datatypes;

namespace genrap.odl.intf.types.fixer
{
	public class ItemPosFixerMsg :  ma.ImmObject
	{
		
		private const int TYPE_HASH = 1392365024;
		
		private int hash;
		
		private readonly int stack;
		private readonly int item;
		
		private ItemPosFixerMsg(int stack, int item)
		{
			hash = 0;
			this.stack = stack;
			this.item = item;
		}
		
		public static ItemPosFixerMsg create(int stack, int item)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new ItemPosFixerMsg(stack, item);
		}
		
		public virtual int getStack()
		{
			return stack;
		}
		
		public virtual int getItem()
		{
			return item;
		}
		
		public virtual ItemPosFixerMsg setStack(int stack)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ItemPosFixerMsg(stack, item);
		}
		
		public virtual ItemPosFixerMsg setItem(int item)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ItemPosFixerMsg(stack, item);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is ItemPosFixerMsg && eq((ItemPosFixerMsg) obj);
		}
		
		public virtual bool eq(ItemPosFixerMsg obj)
		{
			if (obj == null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			return EqStack(this, obj) && EqItem(this, obj);
		}
		
		private static bool EqStack(ItemPosFixerMsg o1, ItemPosFixerMsg o2)
		{
			int f1 = o1.getStack();
			int f2 = o2.getStack();
			return f1 == f2;
		}
		
		private static bool EqItem(ItemPosFixerMsg o1, ItemPosFixerMsg o2)
		{
			int f1 = o1.getItem();
			int f2 = o2.getItem();
			return f1 == f2;
		}
		
		public override string ToString()
		{
			// Produces text such as {stack=1, item=2}.
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("{");
			res.Append("stack=");
			res.Append(getStack());
			res.Append(", ");
			res.Append("item=");
			res.Append(getItem());
			res.Append("}");
			return res.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int res = TYPE_HASH;
				// Each int is shifted by its own constant before the XOR, so (1, 2) and (2, 1)
				// generally hash differently. A result of 0 is kept as TYPE_HASH so the lazy check
				// still treats the hash as computed.
				res ^= stack + - 1595535560;
				res ^= item + - 605955997;
				hash = res != 0?res:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
