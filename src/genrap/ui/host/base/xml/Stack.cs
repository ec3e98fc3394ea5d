/*
 * Stack is an immutable list of StackElemData wrapped around an ObjectArray. Each add, put,
 * insert, remove or move call builds a new Stack around the array that ObjectArray returns, and
 * the field on this instance is never reassigned. Equality and hashing pass straight to the
 * wrapped array.
 */
using System;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.host.@base.xml
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Stack : ImmObject
	{
		private Stack(ObjectArray arr) : base()
		{
			this.arr = arr;
		}

		public Stack() : this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Equals checks the type first. A null therefore reaches eq only through a direct call,
		/// where reading obj.arr throws.
		/// </summary>
		public virtual bool eq(Stack obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return ((obj is Stack) && eq((Stack)obj));
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		public virtual Stack add(StackElemData elem)
		{
			// Only the element-taking methods reject null. Remove and move pass indices through to
			// ObjectArray unchecked.
			SchemaException.ensure(elem != null);
			return new Stack(this.arr.add(elem));
		}

		public virtual Stack put(int i, StackElemData elem)
		{
			SchemaException.ensure(elem != null);
			return new Stack(this.arr.put(i, elem));
		}

		public virtual Stack insert(int pos, StackElemData elem)
		{
			SchemaException.ensure(elem != null);
			return new Stack(this.arr.insert(pos, elem));
		}

		public virtual Stack remove(int index)
		{
			return new Stack(this.arr.remove(index));
		}

		public virtual Stack move(int oldpos, int newpos)
		{
			return new Stack(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// When obj is empty, this same instance is returned. Otherwise each element is added in
		/// turn, so [a] concat [b, c] passes through [a, b] on its way to [a, b, c].
		/// </summary>
		public virtual Stack concat(Stack obj)
		{
			Stack result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual StackElemData get(int ix)
		{
			return (StackElemData)this.arr.get(ix);
		}

		public virtual int find(StackElemData elem)
		{
			return this.arr.find(elem);
		}

		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			// Two elements print as "[x, y]", and an empty stack prints as "[]".
			for (int i = 0; i < size(); i++)
			{
				sb.Append(this.get(i));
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
			return (this.arr).GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary> Konstanta, reprezentujici prazdny <code>zasobnik</code> </summary>
		public static readonly Stack EMPTY = new Stack();
		private readonly ObjectArray arr;
	}
}
