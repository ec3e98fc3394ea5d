/*
 * Holds an immutable, ordered list of EntityRef values backed by an ObjectArray. add, put, insert,
 * remove, move and concat each return a new EntityRefs wrapping the array's result and leave this
 * one unchanged. Equality and hashing are delegated to the underlying array. The nested Constr
 * builds a list through the schema runtime's array-constructor protocol. SimpleArrayConstr creates
 * one EntityRef.Constr per element and appends each finished element when the next one is
 * requested or when done is called. SimpleArrayTraverser walks the elements in order, returning
 * each element's own traverser.
 */
using System;
using System.ComponentModel;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
namespace genrap.fileformat.types.expr
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityRefs:ImmObject
	{
		/// <summary>
		/// Shared empty list; the Constr starts from it and grows by appending.
		/// </summary>
		public static readonly EntityRefs EMPTY = new EntityRefs();
		public static readonly Schema SCHEMA = new Schema(typeof(EntityRefs));
		public const System.String TYPE_NAME = "EntityRefs";
		private readonly ObjectArray arr;
		private EntityRefs(ObjectArray arr)
		{
			this.arr = arr;
		}
		public EntityRefs():this(ObjectArray.ZERO)
		{
		}
		public virtual bool eq(EntityRefs obj)
		{
			return (arr.Equals(obj.arr))?true:false;
		}
		public  override bool Equals(System.Object obj)
		{
			return (obj is EntityRefs && eq((EntityRefs) obj))?true:false;
		}
		public virtual int size()
		{
			return arr.size();
		}
		public virtual EntityRefs add(EntityRef elem)
		{
			// Null elements are rejected by add, put and insert before anything is stored.
			SchemaException.ensure(elem != null);
			return new EntityRefs(arr.add(elem));
		}
		public virtual EntityRefs put(int i, EntityRef elem)
		{
			SchemaException.ensure(elem != null);
			return new EntityRefs(arr.put(i, elem));
		}
		public virtual EntityRefs insert(int pos, EntityRef elem)
		{
			SchemaException.ensure(elem != null);
			return new EntityRefs(arr.insert(pos, elem));
		}
		public virtual EntityRefs remove(int index)
		{
			return new EntityRefs(arr.remove(index));
		}
		public virtual EntityRefs move(int oldpos, int newpos)
		{
			return new EntityRefs(arr.move(oldpos, newpos));
		}
		public virtual EntityRefs concat(EntityRefs obj)
		{
			// Starts from this list and appends obj's elements one at a time, creating a new
			// instance per element; concatenating an empty list returns this same instance.
			EntityRefs res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		public virtual EntityRef get(int ix)
		{
			return (EntityRef) arr.get(ix);
		}
		public virtual int find(EntityRef elem)
		{
			return arr.find(elem);
		}
		public  override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < size(); i++)
			{
				// Each element prints via EntityRef.ToString, so two refs A and B give
				// [{entityName=A}, {entityName=B}].
				sb.append(get(i));
				// The separator goes only between elements, so an empty list prints as [].
				if (i < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		public  override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Accumulated result; each finished element is appended, replacing this with a new
			/// list.
			/// </summary>
			private EntityRefs constructed;
			private bool isDone;
			[JavaFlags(2)]
			public Constr()
			{
				this.constructed = EntityRefs.EMPTY;
				this.isDone = false;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new SimpleArrayConstr(this));
			}
			public virtual EntityRefs dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class SimpleArrayConstr:ArrayConstr
			{
				/// <summary>
				/// Constructor of the element currently being filled, or null before the first
				/// element is requested.
				/// </summary>
				private EntityRef.Constr nextOrNull;
				public virtual UntypedConstr nextElemConstr()
				{
					// Appends the previous element, if any, before starting a new one, so elements
					// land in the order they were requested.
					disposePrevious();
					nextOrNull = EntityRef.constructor();
					return nextOrNull.asUntyped();
				}
				public virtual void  done()
				{
					SchemaException.ensure(!Constr_this.isDone);
					// The last element is appended only here, so skipping done would lose it;
					// dispose also refuses to run until this sets isDone.
					disposePrevious();
					Constr_this.isDone = true;
				}
				public SimpleArrayConstr(Constr arg)
				{
					Constr_this = arg;
					if (arg == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(arg);
					}
					nextOrNull = null;
				}
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private Constr Constr_this;
				private void  disposePrevious()
				{
					if (nextOrNull != null)
					{
						// The element constructor's dispose runs its own isDone check, so that
						// element's done must have been called first.
						Constr_this.constructed = Constr_this.constructed.add(nextOrNull.dispose());
					}
				}
			}
		}
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[InnerAttribute]
		public class SimpleArrayTraverser:ArrayTraverser
		{
			/// <summary>
			/// Position of the next element to return; starts at 0.
			/// </summary>
			private int index;
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				// Advances before fetching, so index - 1 is the element returned; with two
				// elements, two calls return elements 0 and 1, and then hasNext is false.
				this.index += 1;
				return SimpleArrayTraverser_this.get(this.index - 1).traverser();
			}
			public virtual bool hasNext()
			{
				return (this.index < SimpleArrayTraverser_this.size())?true:false;
			}
			public SimpleArrayTraverser(EntityRefs arg)
			{
				SimpleArrayTraverser_this = arg;
				if (arg == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(arg);
				}
				this.index = 0;
			}
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private EntityRefs SimpleArrayTraverser_this;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new SimpleArrayTraverser(this));
		}
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
