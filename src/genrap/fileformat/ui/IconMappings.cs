/*
 * Holds an ordered list of IconMapping values. Every change (add, put, insert, remove, move,
 * concat) returns a new IconMappings built from the ObjectArray result, and the arr field is never
 * reassigned. Equality and hashing are delegated to that array. The nested Constr builds a list
 * step by step: asUntyped hands out an ElemsConstr, which starts one IconMapping constructor per
 * element and adds each finished element to the result when the next one starts or when done is
 * called. dispose returns the result only after done. ElemsTraverser visits the elements in order
 * and yields each element's own traverser.
 */
using genrap.fileformat.ui;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;
using System;
using System.ComponentModel;
using System.Text;
using com.ms.vjsharp.cor;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;

namespace genrap.fileformat.ui
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IconMappings : ImmObject
	{
		
		/// <summary>
		/// Shared empty list; Constr starts from it and adds elements one by one.
		/// </summary>
		public static readonly IconMappings EMPTY = new IconMappings();
		
		public static readonly Schema SCHEMA = new Schema(typeof(IconMappings));
		
		public const string TYPE_NAME = "IconMappings";
		
		private readonly ObjectArray arr;
		
		private IconMappings(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>
		/// The public no-argument constructor always wraps ObjectArray.ZERO, so every list built
		/// from outside starts empty.
		/// </summary>
		public IconMappings() : this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(IconMappings obj)
		{
			return arr.Equals((System.Object) obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			// The type test also rejects null, so eq is never reached with a null argument through
			// this path.
			return (obj is IconMappings) && this.eq((IconMappings) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual IconMappings add(IconMapping elem)
		{
			// Null elements are rejected here, in put and in insert, so get can cast every stored
			// element back to IconMapping.
			SchemaException.ensure(elem != null);
			return new IconMappings(arr.add(elem));
		}
		
		public virtual IconMappings put(int i, IconMapping elem)
		{
			SchemaException.ensure(elem != null);
			return new IconMappings(arr.put(i, elem));
		}
		
		public virtual IconMappings insert(int pos, IconMapping elem)
		{
			SchemaException.ensure(elem != null);
			return new IconMappings(arr.insert(pos, elem));
		}
		
		public virtual IconMappings remove(int index)
		{
			return new IconMappings(arr.remove(index));
		}
		
		public virtual IconMappings move(int oldpos, int newpos)
		{
			return new IconMappings(arr.move(oldpos, newpos));
		}
		
		public virtual IconMappings concat(IconMappings obj)
		{
			// Adds obj's elements to the end one at a time, creating a new list per element. If
			// obj is empty, the same instance is returned.
			IconMappings o = this;
			for (int i = 0; i < obj.size(); i++)
			{
				o = o.add(obj.get(i));
			}
			return o;
		}
		
		public virtual IconMapping get(int ix)
		{
			return (IconMapping) arr.get(ix);
		}
		
		public virtual int find(IconMapping elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append('[');
			// Separators go only between elements: two elements print as "[a, b]", and an empty
			// list prints as "[]".
			for (int i = 0; i < size(); i++)
			{
				sb.Append(get(i));
				if (i < size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append(']');
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemsTraverser(this));
		}
		
		[JavaFlags(25)]
		public static IconMappings.Constr constructor()
		{
			return new IconMappings.Constr();
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(41)]
		public class Constr
		{
			private IconMappings constructed;
			
			private bool isDone;
			
			[JavaFlags(2)]
			public Constr()
			{
				this.constructed = IconMappings.EMPTY;
				this.isDone = false;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemsConstr(this));
			}
			
			public virtual IconMappings dispose()
			{
				// Fails unless ElemsConstr.done has run, so a partly built list is never handed
				// out.
				SchemaException.ensure(this.isDone);
				return constructed;
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[InnerAttribute()]
			[JavaFlags(32)]
			public class ElemsConstr : ArrayConstr
			{
				/// <summary>
				/// Constructor for the element currently being filled in; null until the first
				/// nextElemConstr call.
				/// </summary>
				private IconMapping.Constr nextOrNull;
				
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr owner;
				
				private void disposePrevious()
				{
					// The pending element is finished and added only here. It happens before the
					// next element starts and in done, so the last element is not lost.
					if (this.nextOrNull != null)
					{
						// Builds the result in call order. For example, three nextElemConstr calls
						// followed by done give a list of three elements.
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}
				
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					this.nextOrNull = IconMapping.constructor();
					return this.nextOrNull.asUntyped();
				}
				
				public virtual void  done()
				{
					// Calling done a second time fails instead of adding the last element again.
					SchemaException.ensure(!this.owner.isDone);
					disposePrevious();
					this.owner.isDone = true;
				}
				
				public ElemsConstr(Constr owner)
				{
					this.owner = owner;
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					this.nextOrNull = null;
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute()]
		public class ElemsTraverser : ArrayTraverser
		{
			/// <summary>
			/// Index of the next element to visit; it starts at 0 and reaches size() when the walk
			/// is finished.
			/// </summary>
			private int position;
			
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private IconMappings list;
			
			public virtual SchemaTraverser next()
			{
				// Fails past the end. The position is advanced first, so position - 1 is the
				// element returned: the first call returns the traverser of element 0.
				SchemaException.ensure(hasNext());
				this.position++;
				return this.list.get(this.position - 1).traverser();
			}
			
			public virtual bool hasNext()
			{
				return this.position < this.list.size();
			}
			
			public ElemsTraverser(IconMappings list)
			{
				this.list = list;
				com.ms.vjsharp.lang.ObjectImpl.getClass(list);
				this.position = 0;
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
