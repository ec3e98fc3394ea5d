/*
 * Holds an ordered list of Product values that never changes after it is created: each edit wraps
 * the ObjectArray result in a new Products and leaves the receiver as it was. The schema runtime
 * reads the list through schemaArrayTrav, which hands out a cursor that yields elements in index
 * order. It writes a list through Constr, which appends each finished Product to EMPTY. SCHEMA
 * describes the same shape as an array of the named Product type.
 */
using System;
using java.lang;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;


namespace ZennoRio.ds
{
	public  class Products: SchemaTraverser, ImmObject
	{
#region Variables
		/// <summary>
		/// Starting value for Constr, built on ObjectArray.ZERO in the same way as the public
		/// constructor.
		/// </summary>
		public static readonly Products EMPTY = new Products ();
		public static readonly Schema SCHEMA = new Schema (Products.TYPE_NAME, 
			new ArrayComponent (
				Schema.namedType (Product.TYPE_NAME),
				false, false, false, false,
				null));
		/// <summary>
		/// Backing storage; it is readonly, so every edit below yields a new wrapper instead of
		/// changing this one.
		/// </summary>
		private readonly ObjectArray arr;
#endregion


#region Creators etc.
		public   const String TYPE_NAME = "Products";
		
		
		private Products (ObjectArray arr) 
		{ 
			this.arr = arr;
			
		}
		
		public Products ()
			: this (ObjectArray.ZERO) { }
		
#endregion

#region Eq 

		public  virtual bool eq (Products obj)
		{
			return this.arr.Equals (obj.arr);
		}


		/// <summary>
		/// A null or non-Products argument fails the is test and yields false before eq is reached.
		/// </summary>
		public override bool Equals (Object obj)
		{
			return (obj is Products && (eq ((Products) (obj))));
		}
#endregion

#region Content 
		
		public  virtual int size () 
		{ 
			return arr.size (); 
			
		}
		
		/// <summary>
		/// Null elements are rejected here, as in put and insert, so the list never holds null.
		/// </summary>
		public  virtual Products add (Product elem) 
		{
			SchemaException.ensure (elem != null);
			return new Products (arr.add (elem));
		}
		
		public  virtual Products put (int i, Product elem) 
		{
			SchemaException.ensure (elem != null);
			return new Products (arr.put (i, elem));
		}
		
		public  virtual Products insert (int pos, Product elem) 
		{
			SchemaException.ensure (elem != null);
			return new Products (arr.insert (pos, elem));
		}
		
		public  virtual Products remove (int index) 
		{
			return new Products (arr.remove (index));
		}
		
		public  virtual Products move (int oldpos, int newpos) 
		{
			return new Products (arr.move (oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time through add, so this list is left unchanged. For
		/// [a, b].concat([c]) the result is [a, b, c], and an empty obj returns this same instance.
		/// </summary>
		public virtual Products concat (Products obj)
		{
			Products result = this;
			for (int i = 0; i < obj.size (); i++)
				result = (Products) result.add (obj.get (i));
				
			return result;
		}
		
		public  virtual Product get (int ix)
		{
			return (Product)arr.get (ix);
		}
		
		public  virtual int find (Product elem)
		{
			return arr.find (elem);
		}
#endregion
		
		
#region Output 
		
		/// <summary>
		/// Joins the elements' own text with ", " inside brackets, e.g. "[p1, p2]" for two elements
		/// and "[]" when empty.
		/// </summary>
		public override String ToString ()
		{
			StringBuffer sb = new StringBuffer ();
			sb.append ("[");
			for (int i = 0; i < this.size (); i++)
			{
				sb.append (this.get (i));
				if (i < size () - 1) sb.append (", ");
			}
			sb.append ("]");
			return sb.ToString ();
		}
#endregion

#region Hashing 
		
		public override int GetHashCode ()
		{
			return arr.GetHashCode ();
		}
#endregion

#region Traverser 
		
		
		public override bool schemaIsArray ()
		 { return true; }
		
		
		public override ArrayTraverser schemaArrayTrav ()
		{
			return new ArrayTravWrapper (this);
		}
		
#endregion

#region Accessor 
		
		
		/// <summary>
		/// Forward-only cursor over one Products; each schemaArrayTrav call starts a fresh cursor
		/// at index 0.
		/// </summary>
		private class ArrayTravWrapper: ArrayTraverser
		{
			private int _i = 0;
			private readonly Products unlock_this;
			
			
			/// <summary>
			/// Advances first and returns the element at the old index: with size 2 the calls give
			/// get(0), then get(1), and a third call fails the hasNext check.
			/// </summary>
			public virtual  SchemaTraverser next ()
			{
				SchemaException.ensure (hasNext ());
				_i++;
				return unlock_this.get (_i - 1);
			}
			
			public virtual  bool hasNext ()
				{ return _i < unlock_this.size (); }
			
			public ArrayTravWrapper (Products unlock_this)
			{ 
				this.unlock_this = unlock_this;
				
				_i = 0; 
				
			}
		}
#endregion


#region Constructor 
		
		public static  Constr  constructor ()
		{
			return new Constr ();
		}
		
		/// <summary>
		/// Collects elements streamed in by the schema runtime; dispose is allowed only after done.
		/// </summary>
		public class Constr
		{
#region Constrobject 
			private Products constructed = Products.EMPTY;
			private  bool isDone = false;
#endregion
			
			private class ArrayConstrWrapper1: ArrayConstr
			{
				private Product.Constr nextOrNull = null;
				private readonly Products.Constr unlock_this;
				
				
				/// <summary>
				/// Appends the result of the element constructor handed out last, so elements land
				/// in the order they were requested.
				/// </summary>
				private void disposePrevious ()
				{
					if (nextOrNull != null)  
						unlock_this.constructed = unlock_this.constructed.add (nextOrNull.dispose ());
				}
				
				/// <summary>
				/// The previous element is finished first, so it must be complete before the next
				/// one is asked for.
				/// </summary>
				public virtual UntypedConstr nextElemConstr ()
				{
					disposePrevious ();
					nextOrNull = Product.constructor ();
					return nextOrNull.asUntyped ();
				}
			
				
				/// <summary>
				/// Adds the last pending element. With no elements requested, constructed stays
				/// EMPTY; a second call fails the isDone check.
				/// </summary>
				public virtual void done ()
				{
					SchemaException.ensure (!unlock_this.isDone);
					disposePrevious (); 
					
					unlock_this.isDone = true;
				}
				
				public ArrayConstrWrapper1 (Products.Constr unlock_this)
				{ 
					this.unlock_this = unlock_this;
					
					nextOrNull = null; 
					
				}
			} 

			public Constr ()
			{
			}
			
			public virtual UntypedConstr asUntyped ()
			{
				return new UntypedConstr(new ArrayConstrWrapper1 (this));
			}

			public virtual Products dispose ()
			{
				SchemaException.ensure (isDone);
				return constructed;
			}
		}
#endregion
	}
}
