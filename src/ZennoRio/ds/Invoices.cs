namespace ZennoRio.ds
{
	#region Used namespaces

	using System;
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using schema.runtime.accessors.constructors;

	#endregion

	/// <class>ZennoRio.ds.Invoices</class>
	/// <interface>schema.runtime.datatypes.ImmObject</interface>
	/// <summary>Datatype Invoices accepting:<br/>
	///		^(Empty)<br/>
	///		| (SequenceInvoices Invoice x:Invoice ^xs:Invoices)
	/// <para>Persistent list of values of the same type.<br/>The order of elements is preserved.</para></summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class
		Invoices
		: schema.runtime.accessors.traversers.SchemaTraverser
		, schema.runtime.datatypes.ImmObject
	{
		#region Methods defined in class EMPTY

		[JavaFlags(24)]private static Invoices  m_ECtor()
		{
			Invoices tmp_ret_ = null;
			// All empty lists share the same ZERO array, so EMPTY equals any list built with the
			// public constructor.
			tmp_ret_ = new Invoices(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
			return tmp_ret_;
		}
		/// <summary>Empty List.</summary>
		public static readonly Invoices  EMPTY = m_ECtor();

		#endregion

		#region Methods defined in class SCHEMA

		[JavaFlags(24)]private static schema.runtime.types.Schema  m_SCtor()
		{
			schema.runtime.types.Schema tmp_ret_ = null;
			// An Invoices value is either the empty case, bound to EMPTY, or a sequence of an
			// Invoice followed by the rest of the list.
			tmp_ret_ = ZennoRio.ds.MetaSchemaDatasource.SCHEMA;
			return tmp_ret_;
		}
		/// <summary>Schema for Invoices</summary>
		public static readonly schema.runtime.types.Schema  SCHEMA = m_SCtor();

		#endregion

		/// <summary>Tag name of the type.</summary>
		public const System.String  TYPE_NAME = (System.String)("Invoices");

		private readonly schema.runtime.@internal.datatypes.ObjectArray  m_arr;

		private Invoices(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			m_arr = arr;
			return;
		}

		/// <summary>Empty constructor</summary>
		public Invoices()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
			return;
		}

		/// <summary>Reports the equality with <c>obj</c>.</summary>
		public virtual System.Boolean  eq(Invoices obj)
		{
			System.Boolean tmp_ret_ = false;
			// Equality is decided by the underlying element arrays, so two lists are equal when
			// their elements are equal in the same order.
			tmp_ret_ = m_arr.Equals(obj.m_arr);
			return tmp_ret_;
		}

		/// <summary>Reports the equality with <c>obj</c>.</summary>
		public override System.Boolean  Equals(System.Object obj)
		{
			System.Boolean tmp_ret_ = false;
			// The type test guards the cast, so a non-Invoices argument or null yields false.
			tmp_ret_ = (obj is Invoices) && eq((Invoices)obj);
			return tmp_ret_;
		}

		/// <summary>Returns the number of elements in the list.</summary>
		public virtual System.Int32  size()
		{
			System.Int32 tmp_ret_ = 0;
			tmp_ret_ = m_arr.size();
			return tmp_ret_;
		}

		/// <summary>Appends <c>elem</c> to the tail of the list.</summary>
		public virtual Invoices  add(Invoice elem)
		{
			// Null elements are rejected, so every stored element can be read back as an Invoice.
			schema.runtime.err.SchemaException.ensure(((System.Object)elem) != null);
			Invoices tmp_ret_ = null;
			// The receiver is left unchanged. The caller must use the returned list.
			tmp_ret_ = new Invoices(m_arr.add(elem));
			return tmp_ret_;
		}

		/// <summary>Sets the <c>i</c>th element to <c>elem</c>.</summary>
		public virtual Invoices  put(System.Int32 i, Invoice elem)
		{
			schema.runtime.err.SchemaException.ensure(((System.Object)elem) != null);
			Invoices tmp_ret_ = null;
			tmp_ret_ = new Invoices(m_arr.put(i, elem));
			return tmp_ret_;
		}

		/// <summary>Insert <c>elem</c> to the <c>pos</c> index in the list.
		/// <para>Increase the size of the list by 1.</para>
		/// <para>pre: 0 &lt;= <c>pos</c> &lt;= size.</para></summary>
		public virtual Invoices  insert(System.Int32 pos, Invoice elem)
		{
			schema.runtime.err.SchemaException.ensure(((System.Object)elem) != null);
			Invoices tmp_ret_ = null;
			tmp_ret_ = new Invoices(m_arr.insert(pos, elem));
			return tmp_ret_;
		}

		/// <summary>Removes <c>index</c>th element from the list.
		/// <para>Decrease the size of the list by 1.</para>
		/// <para>pre: 0 &lt;= <c>pos</c> &lt; size.</para></summary>
		public virtual Invoices  remove(System.Int32 index)
		{
			Invoices tmp_ret_ = null;
			tmp_ret_ = new Invoices(m_arr.remove(index));
			return tmp_ret_;
		}

		/// <summary>Move element <c>oldpos</c>th to <c>newpos</c>th.
		/// <para>pre: 0 &lt;= <c>oldpos</c>, <c>newpos</c> &lt; size.</para></summary>
		public virtual Invoices  move(System.Int32 oldpos, System.Int32 newpos)
		{
			Invoices tmp_ret_ = null;
			tmp_ret_ = new Invoices(m_arr.move(oldpos, newpos));
			return tmp_ret_;
		}

		/// <summary>Concatenates the list with <c>obj</c> (copied).</summary>
		public virtual Invoices  concat(Invoices obj)
		{
			Invoices tmp_ret_ = null;
			Invoices lst = this;
			System.Int32 i;
			// Elements are appended one at a time through add, so each one passes the same null
			// check. For example, a 2-element list concatenated with a 3-element list gives 5
			// elements in order.
			for (i = 0; (i) < (obj.size()); i++)
			{
				lst = lst.add(obj.get(i));
			}
			tmp_ret_ = lst;
			return tmp_ret_;
		}

		/// <summary>Returns the <c>i</c>'th element.
		/// <para>pre: 0 &lt;= <c>i</c> &lt; size.</para></summary>
		public virtual Invoice  get(System.Int32 ix)
		{
			Invoice tmp_ret_ = null;
			tmp_ret_ = (ZennoRio.ds.Invoice)m_arr.get(ix);
			return tmp_ret_;
		}

		/// <summary>Returns the index of <c>elem</c> in the list or <c>-1</c> if not found.</summary>
		public virtual System.Int32  find(Invoice elem)
		{
			System.Int32 tmp_ret_ = 0;
			tmp_ret_ = m_arr.find(elem);
			return tmp_ret_;
		}

		/// <summary>Returns string form: 
		/// <c>[<internalname/>, <internalname/>, ...]</c></summary>
		public override System.String  ToString()
		{
			System.Text.StringBuilder tmp_ret_ = null;
			System.Text.StringBuilder sb = null;
			sb = new System.Text.StringBuilder();
			sb.Append("[");
			System.Int32 i;
			for (i = 0; (i) < (size()); i++)
			{
				sb.Append(get(i));
				// A separator is written only between elements. Three elements give "[a, b, c]"
				// and an empty list gives "[]".
				if ((i) < ((size()) - (1)))
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			tmp_ret_ = sb;
			return tmp_ret_.ToString();
		}

		///<summary>Returns the hashcode of the underlying element array.</summary>
		public override System.Int32  GetHashCode()
		{
			System.Int32 tmp_ret_ = 0;
			// Agrees with eq: equal element arrays give equal hashes.
			tmp_ret_ = m_arr.GetHashCode();
			return tmp_ret_;
		}

		#region Methods defined in class schema.runtime.accessors.traversers.SchemaTraverser

		/// <summary>Arrays are disjoint from simple/structs/nullary constructors.</summary>
		public override System.Boolean  schemaIsArray()
		{
			System.Boolean tmp_ret_ = false;
			tmp_ret_ = true;
			return tmp_ret_;
		}

		/// <summary>Returns the array traverser.</summary>
		public override schema.runtime.accessors.traversers.ArrayTraverser  schemaArrayTrav()
		{
			schema.runtime.accessors.traversers.ArrayTraverser tmp_ret_ = null;
			tmp_ret_ = new ListTraverser(this);
			return tmp_ret_;
		}

		#endregion

		[JavaFlags(32)][InnerAttribute()]public  class ListTraverser : schema.runtime.accessors.traversers.ArrayTraverser
		{
			private System.Int32 position;

			[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]private Invoices  list;

			/// <summary>Returns the untyped constructor for the next element.</summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser  next()
			{
				schema.runtime.accessors.traversers.SchemaTraverser tmp_ret_ = null;
				schema.runtime.err.SchemaException.ensure(hasNext());
				// Position is advanced first, so the element returned is the one at the old
				// position. next must only be called while hasNext is true, which the check above
				// enforces.
				position++;
				tmp_ret_ = list.get((position) - (1));
				return tmp_ret_;
			}

			/// <summary>Returns whether the traverser has next element.</summary>
			public virtual System.Boolean  hasNext()
			{
				System.Boolean tmp_ret_ = false;
				// Traversal stops at the size of the list captured at construction. Because the
				// list is immutable, that size cannot change during the walk.
				tmp_ret_ = (position) < (list.size());
				return tmp_ret_;
			}

			public ListTraverser(Invoices arrVal)
			{
				list = arrVal;
				position = 0;
				return;
			}
		}

		#region Methods defined in class Constr

		[JavaFlags(25)]public static  Constr  constructor()
		{
			Constr tmp_ret_ = null;
			tmp_ret_ = new Constr();
			return tmp_ret_;
		}

		/// <summary>Helper class.</summary>
		[JavaFlags(41)]public  class Constr
		{
			[JavaFlags(2)]public Constr()
			{
				// Building starts from the shared empty list. Because lists are persistent,
				// appending never alters EMPTY.
				constructed = EMPTY;
				isDone = false;
				return;
			}

			#region Methods defined in class schema.runtime.accessors.constructors.UntypedConstr

			/// <summary>General interface to all constructors.</summary>
			public virtual UntypedConstr  asUntyped()
			{
				UntypedConstr tmp_ret_ = null;
				tmp_ret_ = new UntypedConstr(new ElementsConstr(this));
				return tmp_ret_;
			}

			#endregion

			/// <summary>Disposes of the value.</summary>
			public virtual Invoices  dispose()
			{
				Invoices tmp_ret_ = null;
				// The list is available only after done. Before that, the last element may not
				// have been appended yet.
				schema.runtime.err.SchemaException.ensure(isDone);
				tmp_ret_ = constructed;
				return tmp_ret_;
			}

			private Invoices  constructed;

			private System.Boolean  isDone;

			#region Methods defined in class System.Object

			[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public new virtual System.Object  MemberwiseClone()
			{
				System.Object tmp_ret_ = null;
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				tmp_ret_ = base.MemberwiseClone();
				return tmp_ret_;
			}

			[JavaFlags(4227073)]public override System.String  ToString()
			{
				System.String tmp_ret_ = null;
				tmp_ret_ = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return tmp_ret_;
			}

			#endregion
			[JavaFlags(32)][InnerAttribute()]public class  ElementsConstr : ArrayConstr
			{
				#region Methods defined in class schema.runtime.accessors.constructors.ArrayConstr

				public virtual UntypedConstr  nextElemConstr()
				{
					UntypedConstr tmp_ret_ = null;
					// The element started by the previous call is appended before a new element
					// constructor replaces it in nextOrNull. Without this, that element would be
					// lost.
					disposePrevious();
					nextOrNull = ZennoRio.ds.Invoice.constructor();
					tmp_ret_ = nextOrNull.asUntyped();
					return tmp_ret_;
				}
				public virtual void  done()
				{
					System.Boolean tp;
					tp = true;
					// XOR with true negates isDone, so calling done twice fails instead of
					// appending the last element again.
					schema.runtime.err.SchemaException.ensure(owner.isDone ^ tp);
					// The final element has no following nextElemConstr call that would append it,
					// so it is appended here.
					disposePrevious();
					owner.isDone = true;
					return;
				}
				#endregion

				private void  disposePrevious()
				{
					// When done is called before any element was requested, nextOrNull is null,
					// and the result is the empty list.
					if (((System.Object)nextOrNull) != null)
					{
						// The finished element is appended to the list being built. Because each
						// add returns a new list, the builder keeps replacing its own reference.
						owner.constructed = owner.constructed.add(nextOrNull.dispose());
					}
					return;
				}

				private Invoice.Constr  nextOrNull;

				[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]private Invoices.Constr  owner;

				public ElementsConstr(Constr arg0)
				{
					owner = arg0;
					nextOrNull = null;
					return;
				}
			}
		}
		#endregion
	}
}
