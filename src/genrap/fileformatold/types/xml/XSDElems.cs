/*
 * Holds an ordered list of XSDElem values on top of an ObjectArray. Every changing method (add,
 * put, insert, remove, move, concat) returns a new XSDElems and leaves this one as it is. The
 * three methods that take an element reject null ones. Constr and its ElemConstr build a list by
 * appending each finished element constructor's result in the order the constructors were
 * requested, and Constr.dispose returns the list only after done. ElemTraverser steps through the
 * elements by index and yields each one's traverser.
 */
namespace genrap.fileformatold.types.xml
{
	using System;
	using Debug = System.Diagnostics.Debug;

	using schema.runtime.types;
	using schema.runtime.datatypes;
	using schema.runtime.accessors;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.@internal;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.err;
	using java.text;
	using java.util;
	public class XSDElems : ImmObject
	{
		/// <summary>
		/// Shared empty list over ObjectArray.ZERO; every Constr starts from it.
		/// </summary>
		public static readonly XSDElems EMPTY = new XSDElems();
		
		public static readonly Schema SCHEMA = new Schema(typeof(XSDElems));
		
		public const System.String TYPE_NAME = "XSDElems";
		
		private readonly ObjectArray arr;
		
		private XSDElems(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public XSDElems() : this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(XSDElems obj)
		{
			// Delegates to ObjectArray.Equals, so order and element equality are whatever that
			// class defines.
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is XSDElems) && eq((XSDElems) obj);
		}
		public class Constr
		{
			private XSDElems constructed;
			private bool isDone;

			/// <summary>
			/// Do not instantiate.
			/// </summary>
			public Constr()
			{
				constructed = XSDElems.EMPTY;
				isDone = false;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				// Each call makes a new ElemConstr bound to this Constr, sharing its constructed
				// and isDone fields.
				return new UntypedConstr(new ElemConstr(this));
			}
			
			public virtual XSDElems dispose()
			{
				// Fails until ElemConstr.done has run.
				SchemaException.ensure(isDone);
				return constructed;
			}
			
			public new virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			public class ElemConstr : ArrayConstr
			{
				public ElemConstr(Constr enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
				private void  InitBlock(Constr enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
					nextOrNull = null;
				}
				private Constr enclosingInstance;
				public Constr Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				private XSDElem.Constr nextOrNull;
				
				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						// Appends with add, so elements keep the order in which their constructors
						// were requested.
						enclosingInstance.constructed = enclosingInstance.constructed.add(nextOrNull.dispose());
					}
				}
				
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = genrap.fileformatold.types.xml.XSDElem.constructor();
					return nextOrNull.asUntyped();
				}
				
				public virtual void  done()
				{
					// Checked first so a repeated done call fails before the last element could be
					// appended again.
					SchemaException.ensure(!enclosingInstance.isDone);
					disposePrevious();
					enclosingInstance.isDone = true;
				}
				public new virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		public class ElemTraverser : ArrayTraverser
		{
			public ElemTraverser(XSDElems enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(XSDElems enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				index = 0;
			}
			private XSDElems enclosingInstance;
			public XSDElems Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private int index;
			public virtual SchemaTraverser next()
			{
				// Fails once every element has been returned. For a list of two, the first call
				// returns get(0) and sets index to 1, the second returns get(1) and sets index to
				// 2, and hasNext is then false.
				SchemaException.ensure(hasNext());
				index++;
				return Enclosing_Instance.get(index - 1).traverser();
			}
			
			public virtual bool hasNext()
			{
				return index < Enclosing_Instance.size() ? true : false;
			}
			public new virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		public static Constr constructor()
		{
			return new Constr();
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual XSDElems add(XSDElem elem)
		{
			// A null element is rejected here, so the array never receives one through add, put or
			// insert.
			SchemaException.ensure(elem != null);
			return new XSDElems(arr.add(elem));
		}
		
		public virtual XSDElems put(int i, XSDElem elem)
		{
			SchemaException.ensure(elem != null);
			return new XSDElems(arr.put(i, elem));
		}
		
		public virtual XSDElems insert(int pos, XSDElem elem)
		{
			SchemaException.ensure(elem != null);
			return new XSDElems(arr.insert(pos, elem));
		}
		
		public virtual XSDElems remove(int index)
		{
			return new XSDElems(arr.remove(index));
		}
		
		public virtual XSDElems move(int oldpos, int newpos)
		{
			return new XSDElems(arr.move(oldpos, newpos));
		}
		
		public virtual XSDElems concat(XSDElems obj)
		{
			// Appends obj's elements one by one after this list's, producing a new XSDElems per
			// step. Example: [a, b].concat([c]) gives [a, b, c], and concat with an empty list
			// returns this same instance.
			XSDElems result = this;
			int i;
			for (i = 0; i < obj.size(); ++i)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		
		public virtual XSDElem get(int ix)
		{
			return (XSDElem) arr.get(ix);
		}
		
		public virtual int find(XSDElem elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < size(); ++i)
			{
				sb.Append(get(i));
				if (i < size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// Delegates to the array, in line with eq, which also compares the arrays.
			return arr.GetHashCode();
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemTraverser(this));
		}
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
