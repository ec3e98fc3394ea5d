/*
 * Holds an immutable ordered list of XPathPath elements backed by an ObjectArray; every edit
 * returns a new selector and leaves the old one unchanged. Equality and hashing delegate to the
 * backing array. Constr builds a selector by accumulating elements. Each XPathSelectorConstr call
 * to nextElemConstr first finishes the element opened before it and appends it, and done appends
 * the last one. XPathSelectorTraverser walks the elements in index order and hands out each
 * element's own traverser.
 */
using com.ms.vjsharp.cor;
using System;
using ocean.common;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace genrap.fileformatold.types.xml
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XPathSelector:ImmObject
	{
		/// <summary>
		/// EMPTY shares the zero-length array that the public constructor also uses.
		/// </summary>
		public static readonly XPathSelector EMPTY = new XPathSelector();

		public static readonly Schema SCHEMA = XPathTypesSchema.SCHEMA;

		public const String TYPE_NAME = "XPathSelector";

		
		private readonly ObjectArray arr;


		private XPathSelector(ObjectArray arr)
		{
			this.arr = arr;
		}

		public XPathSelector():this(ObjectArray.ZERO){}


		public virtual bool eq(XPathSelector obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return ((obj is XPathSelector) && (this.eq((XPathSelector)obj)));
		}


		public virtual int size()
		{
			return this.arr.size();
		}

		/// <summary>
		/// add, put and insert reject a null element before touching the array.
		/// </summary>
		public virtual XPathSelector add(XPathPath elem)
		{
			SchemaException.ensure(elem != null);
			return new XPathSelector(this.arr.add(elem));
		}

		public virtual XPathSelector put(int i, XPathPath elem)
		{
			SchemaException.ensure(elem != null);
			return new XPathSelector(this.arr.put(i, elem));
		}

		public virtual XPathSelector insert(int pos, XPathPath elem)
		{
			SchemaException.ensure(elem != null);
			return new XPathSelector(this.arr.insert(pos, elem));
		}

		public virtual XPathSelector remove(int index)
		{
			return new XPathSelector(this.arr.remove(index));
		}

		public virtual XPathSelector move(int oldpos, int newpos)
		{
			return new XPathSelector(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the elements of obj one at a time with add, so n elements produce n intermediate
		/// selectors, and an empty obj returns this unchanged.
		/// </summary>
		public virtual XPathSelector concat(XPathSelector obj)
		{
			XPathSelector s = this;
			for (int i=0;i<obj.size();i++)
				s = s.add(obj.get(i));
			return s;
		}


		public virtual XPathPath get(int ix)
		{
			return (XPathPath)this.arr.get(ix);
		}

		public virtual int find(XPathPath elem)
		{
			return this.arr.find(elem);
		}


		public override String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i=0;i<this.size();i++) {
				// Elements print through their own ToString with a comma and space between them,
				// so two elements print as [a, b].
				sb.append((Object)this.get(i));
				if (i < this.size()-1)
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}


		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new XPathSelectorTraverser(this));
		}

		public static Constr constructor()
		{
			return new Constr();
		}


		/**
	 * Constructs {@link XPathSelector} imperatively.
	 */
		public class Constr
		{
			/// <summary>
			/// Starts from EMPTY and is replaced by a longer selector each time a finished element
			/// is appended.
			/// </summary>
			private XPathSelector constructed = EMPTY;
			private bool isDone = false;

			public Constr(){}//defeat java and C# obvious-constructor-warning
			

			/**Implemented in the imperative style: this influences subsequent calls.*/
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new XPathSelectorConstr(this));
			}

			/**
		 * Also closes traversal.
		 * @return constructed value
		 */
			public virtual XPathSelector dispose()
			{
				SchemaException.ensure(this.isDone);
				return constructed;
			}

			[JavaFlags(32)]
			public class XPathSelectorConstr:ArrayConstr
			{
				private XPathPath.Constr nextOrNull;
				[JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private XPathSelector.Constr constr;
				private void disposePrevious()
				{
					// nextOrNull is null only before the first element is opened, so a done with
					// no elements leaves the selector empty.
					if (nextOrNull!=null)
						constr.constructed = constr.constructed.add(nextOrNull.dispose());
				}


				public virtual UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					// The caller must complete the returned constructor before the next
					// nextElemConstr or done call, because that call disposes it.
					nextOrNull = XPathPath.constructor();
					return nextOrNull.asUntyped();
				}


				public virtual void done()
				{
					SchemaException.ensure(!constr.isDone);
					this.disposePrevious(); constr.isDone = true;
				}
				
				public XPathSelectorConstr(XPathSelector.Constr constr){this.constr = constr;}
			}
		}

		[JavaFlags(32)]
		public class XPathSelectorTraverser:ArrayTraverser
		{
			private int i=0;
			[JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private XPathSelector selector;

			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(this.hasNext());
				// Advances first and then reads index i-1, so i always counts the elements already
				// handed out.
				i++;
				return this.selector.get(i-1).traverser();
			}

			public virtual bool hasNext()
			{
				return i < this.selector.size();
			}
			
			public XPathSelectorTraverser(XPathSelector selector){this.selector = selector;}
		}
	}
}
