/*
 * Immutable list of XPathField values backed by an ObjectArray, where every edit returns a new
 * XPathFields wrapping the array that the ObjectArray operation returns. Added elements are
 * checked to be non-null, get casts back to XPathField, and equality and hashing are delegated to
 * the array. A traverser yields each element's traverser in index order, and a nested Constr
 * builds a list by opening one XPathField constructor per element, then calling done and dispose.
 */
namespace genrap.fileformatold.types.xml
{
	using System;
	using System.Text;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using schema.runtime.err;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.constructors;

	public class XPathFields : ImmObject
	{
		#region Static fields
		/// <summary>
		/// Shared empty instance; every Constr starts from it.
		/// </summary>
		public static readonly XPathFields EMPTY = new XPathFields();
		
		public static readonly Schema SCHEMA = new Schema(typeof(XPathFields));

		#endregion

		#region Const fields
		public const String TYPE_NAME = "XPathFields";

		#endregion

		#region Fields
		private readonly ObjectArray arr;

		#endregion

		#region Constructors
		private XPathFields(ObjectArray arr)
		{
			this.arr = arr;
		}

		public XPathFields() : this(ObjectArray.ZERO)
		{
		}

		#endregion

		#region Public static methods
		public static Constr constructor()
		{
			return new Constr();
		}

		#endregion

		#region Object methods overrides
		public virtual Boolean eq(XPathFields obj)
		{
			return arr.Equals(obj.arr);
		}

		public override Boolean Equals(Object obj)
		{
			return (((obj is XPathFields) && eq((XPathFields) obj) ? 1 : 0) != 0);
		}

		#endregion

		#region Array methods
		public virtual int size()
		{
			return arr.size();
		}

		public virtual XPathFields add(XPathField elem)
		{SchemaException.ensure((elem != null ? 1 : 0) != 0);
			
			return new XPathFields(arr.add(elem));
		}

		public virtual XPathFields put(int i, XPathField elem)
		{SchemaException.ensure((elem != null ? 1 : 0) != 0);
			
			return new XPathFields(arr.put(i, elem));
		}

		public virtual XPathFields insert(int pos, XPathField elem)
		{SchemaException.ensure((elem != null ? 1 : 0) != 0);
			
			return new XPathFields(arr.insert(pos, elem));
		}

		public virtual XPathFields remove(int index)
		{
			return new XPathFields(arr.remove(index));
		}

		public virtual XPathFields move(int oldpos, int newpos)
		{
			return new XPathFields(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time with add, so each passes the non-null check;
		/// concatenating an empty list returns this same instance.
		/// </summary>
		public virtual XPathFields concat(XPathFields obj)
		{
			XPathFields r = this;
			for (int _i0 = 0; _i0 < obj.size(); _i0++)
			{
				r = r.add(obj.get(_i0));
			}
			return r;
		}

		public virtual XPathField get(int ix)
		{
			XPathField r = (XPathField) arr.get(ix);
			
			return r;
		}

		public virtual int find(XPathField elem)
		{
			return arr.find(elem);
		}

		#endregion

		#region Object methods overrides
		public override String ToString()
		{
			StringBuilder s = new StringBuilder();
			
			s.Append("[");
			for (int _i0 = 0; _i0 < this.size(); _i0++)
			{
				s.Append(get(_i0));
				if (_i0 < size() - 1)
				{
					s.Append(", ");
				}
			}
			s.Append("]");
			
			return s.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		#endregion

		#region Traverser methods
		private class ArrayTraverserImpl : ArrayTraverser 
		{
			private int nextIndex;
			private XPathFields that;
			public ArrayTraverserImpl(XPathFields thisField) 
			{
				that = thisField;
				nextIndex = 0;
			}
			#region ArrayTraverser members
			/// <summary>
			/// Advances before reading, so the element returned is at nextIndex - 1; on a
			/// two-element list, for example, the first call returns index 0 and leaves nextIndex
			/// at 1.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				
				nextIndex++;
				
				return that.get(nextIndex - 1).traverser();
			}

			public virtual Boolean hasNext()
			{
				return (((nextIndex < that.size()) ? 1 : 0) != 0);
			}

			#endregion
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ArrayTraverserImpl(this));
		}

		#endregion

		#region Constr classes
		public class Constr
		{
			private class ArrayConstrImpl : ArrayConstr 
			{
				/// <summary>
				/// Constructor of the element currently being filled; null until the first
				/// nextElemConstr call.
				/// </summary>
				private XPathField.Constr nextOrNull;
				private Constr that;
				public ArrayConstrImpl(Constr thisField) 
				{
					that = thisField;
					nextOrNull = null;
				}

				#region ArrayConstr members
				/// <summary>
				/// Appends the pending element, if there is one, to the list built so far.
				/// </summary>
				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						that.constructed = that.constructed.add(nextOrNull.dispose());
					}
				}

				/// <summary>
				/// Each call finishes the previous element before opening a new one, so elements
				/// keep the order of the calls.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					
					nextOrNull = XPathField.constructor();
					return nextOrNull.asUntyped();
				}

				/// <summary>
				/// Closes the final pending element, which no later call would add, and marks the
				/// list complete; a second done is refused.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure((!that.isDone ? 1 : 0) != 0);
					disposePrevious();
					
					that.isDone = true;
				}

				#endregion
			}

			#region Fields
			private XPathFields constructed;
			
			private Boolean isDone;

			#endregion

			#region Constructors
			public Constr()
			{
				constructed = XPathFields.EMPTY;
				isDone = false;
			}

			#endregion

			#region Conversion methods
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ArrayConstrImpl(this));
			}

			/// <summary>
			/// Only available after done.
			/// </summary>
			public virtual XPathFields dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}

			#endregion
		}

		#endregion
	}
}
