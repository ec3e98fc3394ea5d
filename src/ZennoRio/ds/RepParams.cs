/*
 * Holds an ordered, unchanging list of RepParam values; each edit returns a new RepParams around
 * the ObjectArray result and leaves the receiver untouched. The schema runtime reads the list
 * through schemaArrayTrav, a cursor that yields elements in index order. It writes a list through
 * Constr, which appends each finished RepParam to EMPTY. Element constructors are RepParam.Constr,
 * so each element's struct must be done before the next element is requested or the list is
 * closed.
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
	public  class RepParams: SchemaTraverser, ImmObject
	{
#region Variables
		/// <summary>
		/// Start value for Constr and the empty list for callers; it wraps ObjectArray.ZERO.
		/// </summary>
		public static readonly RepParams EMPTY = new RepParams ();
		public static readonly Schema SCHEMA = new Schema (RepParams.TYPE_NAME, 
			new ArrayComponent (
				Schema.namedType (RepParam.TYPE_NAME),
				false, false, false, false,
				null));
		private readonly ObjectArray arr;
#endregion


#region Creators etc.
		public   const String TYPE_NAME = "RepParams";
		
		
		private RepParams (ObjectArray arr) 
		{ 
			this.arr = arr;
			
		}
		
		public RepParams ()
			: this (ObjectArray.ZERO) { }
		
#endregion

#region Eq 

		/// <summary>
		/// Equality is handed to the backing array, so two lists match when their arrays do;
		/// GetHashCode delegates the same way, which keeps the two consistent.
		/// </summary>
		public  virtual bool eq (RepParams obj)
		{
			return this.arr.Equals (obj.arr);
		}


		public override bool Equals (Object obj)
		{
			return (obj is RepParams && (eq ((RepParams) (obj))));
		}
#endregion

#region Content 
		
		public  virtual int size () 
		{ 
			return arr.size (); 
			
		}
		
		/// <summary>
		/// Refuses null, as put and insert do; indexes are passed to ObjectArray without checks
		/// here.
		/// </summary>
		public  virtual RepParams add (RepParam elem) 
		{
			SchemaException.ensure (elem != null);
			return new RepParams (arr.add (elem));
		}
		
		public  virtual RepParams put (int i, RepParam elem) 
		{
			SchemaException.ensure (elem != null);
			return new RepParams (arr.put (i, elem));
		}
		
		public  virtual RepParams insert (int pos, RepParam elem) 
		{
			SchemaException.ensure (elem != null);
			return new RepParams (arr.insert (pos, elem));
		}
		
		public  virtual RepParams remove (int index) 
		{
			return new RepParams (arr.remove (index));
		}
		
		public  virtual RepParams move (int oldpos, int newpos) 
		{
			return new RepParams (arr.move (oldpos, newpos));
		}
		
		/// <summary>
		/// Builds the result by repeated add, each step a new list: [p, q].concat([r]) gives [p, q,
		/// r]. This list is unchanged, and an empty argument returns this.
		/// </summary>
		public virtual RepParams concat (RepParams obj)
		{
			RepParams result = this;
			for (int i = 0; i < obj.size (); i++)
				result = (RepParams) result.add (obj.get (i));
				
			return result;
		}
		
		public  virtual RepParam get (int ix)
		{
			return (RepParam)arr.get (ix);
		}
		
		public  virtual int find (RepParam elem)
		{
			return arr.find (elem);
		}
#endregion
		
		
#region Output 
		
		/// <summary>
		/// Brackets the elements' text joined by ", "; an empty list prints "[]".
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
		
		
		private class ArrayTravWrapper: ArrayTraverser
		{
			private int _i = 0;
			private readonly RepParams unlock_this;
			
			
			/// <summary>
			/// Advances first, then returns the element at the old index; past the end, the hasNext
			/// check fails.
			/// </summary>
			public virtual  SchemaTraverser next ()
			{
				SchemaException.ensure (hasNext ());
				_i++;
				return unlock_this.get (_i - 1);
			}
			
			public virtual  bool hasNext ()
				{ return _i < unlock_this.size (); }
			
			public ArrayTravWrapper (RepParams unlock_this)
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
		
		public class Constr
		{
#region Constrobject 
			private RepParams constructed = RepParams.EMPTY;
			private  bool isDone = false;
#endregion
			
			private class ArrayConstrWrapper1: ArrayConstr
			{
				private RepParam.Constr nextOrNull = null;
				private readonly RepParams.Constr unlock_this;
				
				
				/// <summary>
				/// Appends the element requested before; RepParam.Constr.dispose requires that
				/// element's done, so an unfinished element fails here.
				/// </summary>
				private void disposePrevious ()
				{
					if (nextOrNull != null)  
						unlock_this.constructed = unlock_this.constructed.add (nextOrNull.dispose ());
				}
				
				public virtual UntypedConstr nextElemConstr ()
				{
					disposePrevious ();
					nextOrNull = RepParam.constructor ();
					return nextOrNull.asUntyped ();
				}
			
				
				/// <summary>
				/// Flushes the final element and marks the list finished. Only one call is allowed,
				/// and with zero elements the list stays EMPTY.
				/// </summary>
				public virtual void done ()
				{
					SchemaException.ensure (!unlock_this.isDone);
					disposePrevious (); 
					
					unlock_this.isDone = true;
				}
				
				public ArrayConstrWrapper1 (RepParams.Constr unlock_this)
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

			/// <summary>
			/// Returns the collected list once done has run, and fails before that.
			/// </summary>
			public virtual RepParams dispose ()
			{
				SchemaException.ensure (isDone);
				return constructed;
			}
		}
#endregion
	}
}
