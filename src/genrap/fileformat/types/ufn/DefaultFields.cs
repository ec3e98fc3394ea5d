/*
 * Holds an immutable list of non-null DefaultField values on top of ObjectArray. Each edit returns
 * a new DefaultFields wrapping the array that the ObjectArray call returns. Constr and its
 * ElemConstr build a list by appending one finished DefaultField each time the next element is
 * started or done is called. ElemTraverser walks the elements in order and yields each one's
 * traverser.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.ufn
{
	#pragma warning disable 1591, 169, 1574, 162
	/// <summary>
	/// <para>&lt;pre&gt;
	///  list DefaultFields of DefaultField;
	///  &lt;/pre&gt;
	/// </para>
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DefaultFields: ImmObject
	{
		/// <summary>
		/// Shared empty list that Constr starts from and the public constructor matches.
		/// </summary>
		public static readonly DefaultFields EMPTY = new DefaultFields();
		
		public static readonly Schema SCHEMA = new Schema(typeof(DefaultFields));
		
		public const System.String TYPE_NAME = "DefaultFields";
		
		private readonly ObjectArray arr;
		
		private DefaultFields(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public DefaultFields(): this(ObjectArray.ZERO)
		{
			
		}
		
		public virtual System.Boolean eq(DefaultFields obj)
		{
			// Equality and GetHashCode both defer entirely to the wrapped ObjectArray.
			return arr.Equals(obj.arr);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is DefaultFields && eq((DefaultFields) obj) ? true : false;
		}
		
		public virtual System.Int32 size()
		{
			return arr.size();
		}
		
		public virtual DefaultFields @add(DefaultField elem)
		{
			// add, put and insert all reject null elements, which lets get cast stored values to
			// DefaultField and ElemTraverser call traverser on them without a check.
			SchemaException.ensure(elem != null ? true : false);
			return new DefaultFields(arr.@add(elem));
		}
		
		public virtual DefaultFields put(System.Int32 i, DefaultField elem)
		{
			SchemaException.ensure(elem != null ? true : false);
			return new DefaultFields(arr.put(i, elem));
		}
		
		public virtual DefaultFields insert(System.Int32 pos, DefaultField elem)
		{
			SchemaException.ensure(elem != null ? true : false);
			return new DefaultFields(arr.insert(pos, elem));
		}
		
		public virtual DefaultFields @remove(System.Int32 index)
		{
			return new DefaultFields(arr.@remove(index));
		}
		
		public virtual DefaultFields move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new DefaultFields(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends the elements of obj one by one through add, so [a,b] concat [c] builds [a,b,c].
		/// When obj is empty, this same instance comes back.
		/// </summary>
		public virtual DefaultFields concat(DefaultFields obj)
		{
			DefaultFields res = this;
			for (System.Int32 k = 0; k < obj.size(); k++)
				res = res.@add(obj.@get(k));
			return res;
		}
		
		public virtual DefaultField @get(System.Int32 ix)
		{
			return (DefaultField) arr.@get(ix);
		}
		
		public virtual System.Int32 find(DefaultField elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer a = new java.lang.StringBuffer();
			a.append("[");
			for (System.Int32 k = 0; k < size(); k++)
			{
				a.append((System.Object) @get(k));
				// The separator goes only between elements, so an empty list prints as [] and a
				// single element prints without a trailing comma.
				if (k < (size() - 1))
				{
					a.append(", ");
				}
			}
			a.append("]");
			return a.ToString();
		}
		
		public override System.Int32 GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemTraverser(this));
		}
		
		[JavaFlags(25)]
		public static DefaultFields.Constr constructor()
		{
			return new DefaultFields.Constr();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// The list built so far; it grows by one each time ElemConstr finishes an element.
			/// </summary>
			private DefaultFields constructed;
			private System.Boolean isDone;
			[JavaFlags(2)]
			public Constr()
			{
				this.constructed = DefaultFields.EMPTY;
				this.isDone = false;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemConstr(this));
			}
			
			public virtual DefaultFields dispose()
			{
				// Returns the list only after ElemConstr.done has set isDone.
				SchemaException.ensure(isDone);
				return constructed;
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[InnerAttribute]
			[JavaFlags(32)]
			public class ElemConstr: ArrayConstr
			{
				private DefaultField.Constr nextOrNull;
				
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;
				
				/// <summary>
				/// Finishes the pending element constructor and appends its result. Before the
				/// first nextElemConstr nothing is pending, so calling done right away leaves the
				/// list as EMPTY.
				/// </summary>
				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						owner.constructed = owner.constructed.@add(nextOrNull.dispose());
					}
				}
				
				/// <summary>
				/// Starting a new element first commits the previous one, so elements are appended
				/// in the order they were started.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = DefaultField.constructor();
					return nextOrNull.asUntyped();
				}
				
				public virtual void done()
				{
					// A second done fails; otherwise the last pending element is committed before
					// the list is marked finished.
					SchemaException.ensure(owner.isDone? false: true);
					disposePrevious();
					owner.isDone = true;
				}
				
				public ElemConstr(Constr a)
				{
					owner = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
					this.nextOrNull = null;
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
				
			}
			
		}
		
		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		public class ElemTraverser: ArrayTraverser
		{
			/// <summary>
			/// Number of elements already returned, which is also the index of the next one.
			/// </summary>
			private System.Int32/*int*/ position;
			
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private DefaultFields owner;
			
			public virtual SchemaTraverser next()
			{
				// Fails once every element has been returned; otherwise it advances and returns
				// the traverser of the element it just passed.
				SchemaException.ensure(hasNext());
				position += 1;
				return owner.@get(position - 1).traverser();
			}
			
			public virtual System.Boolean hasNext()
			{
				return position < owner.size() ? true : false;
			}
			
			public ElemTraverser(DefaultFields a)
			{
				owner = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
				position = 0;
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
		}
		
	}
	#pragma warning restore 1591, 169, 1574, 162
}
