/*
 * Holds an ordered list of non-null strings in an ObjectArray. add, put, insert, remove, move and
 * concat each wrap the array that the matching ObjectArray call returns in a new DefaultFieldsOld,
 * and none of them reassigns this instance's arr field. Reads go through size, get and find, or
 * through traverser, whose ElementsTraverser yields each element in order as a string value.
 * Building runs the other way: constructor() gives a Constr, and asUntyped exposes its
 * ElementsConstr, which appends one element per nextElemConstr call. dispose hands back the
 * finished list only after done has been called.
 */
using schema.runtime.err;
using schema.runtime.accessors;
using schema.runtime.accessors.types;

using schema.runtime.types;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
namespace genrap.fileformat.types.ufn
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DefaultFieldsOld : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared zero-length list, set up in the static constructor from ObjectArray.ZERO; every
		/// Constr starts its build from this instance.
		/// </summary>
		public static readonly genrap.fileformat.types.ufn.DefaultFieldsOld EMPTY;
		
		public static readonly schema.runtime.types.Schema SCHEMA;
		
		public const System.String TYPE_NAME = "DefaultFieldsOld";
		
		/// <summary>
		/// Backing storage; it is readonly, so an instance keeps one array reference for its whole
		/// life.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private DefaultFieldsOld(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		/// <summary>
		/// Gives an empty list over ObjectArray.ZERO; it equals EMPTY through eq but is a separate
		/// instance.
		/// </summary>
		public DefaultFieldsOld() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Equality is left entirely to the backing arrays, and GetHashCode also uses arr, so the
		/// two stay consistent.
		/// </summary>
		public virtual bool eq(genrap.fileformat.types.ufn.DefaultFieldsOld obj)
		{
			return arr.Equals(obj.arr);
		}
		public override bool Equals(System.Object obj)
		{
			bool isDefaultFieldsOld = obj is genrap.fileformat.types.ufn.DefaultFieldsOld;
			if (isDefaultFieldsOld && eq((genrap.fileformat.types.ufn.DefaultFieldsOld) obj))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public virtual int size()
		{
			return arr.size();
		}
		public virtual genrap.fileformat.types.ufn.DefaultFieldsOld add(System.String elem)
		{
			// Nulls are rejected before they reach the array, so each element stored through add,
			// put or insert is a non-null string.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.fileformat.types.ufn.DefaultFieldsOld(arr.add(elem));
		}
		public virtual genrap.fileformat.types.ufn.DefaultFieldsOld put(int i, System.String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.fileformat.types.ufn.DefaultFieldsOld(arr.put(i, elem));
		}
		public virtual genrap.fileformat.types.ufn.DefaultFieldsOld insert(int pos, System.String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.fileformat.types.ufn.DefaultFieldsOld(arr.insert(pos, elem));
		}
		public virtual genrap.fileformat.types.ufn.DefaultFieldsOld remove(int index)
		{
			return new genrap.fileformat.types.ufn.DefaultFieldsOld(arr.remove(index));
		}
		public virtual genrap.fileformat.types.ufn.DefaultFieldsOld move(int oldpos, int newpos)
		{
			return new genrap.fileformat.types.ufn.DefaultFieldsOld(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time through add, so each element gets the same null
		/// check and produces an intermediate instance. Example: [a] concat [b, c] gives [a, b] and
		/// then [a, b, c]. If obj is empty the loop does not run and this same instance is
		/// returned.
		/// </summary>
		public virtual genrap.fileformat.types.ufn.DefaultFieldsOld concat(genrap.fileformat.types.ufn.DefaultFieldsOld obj)
		{
			genrap.fileformat.types.ufn.DefaultFieldsOld result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		public virtual System.String get(int ix)
		{
			return com.ms.vjsharp.lang.VerifierFix.genCastToString(arr.get(ix));
		}
		public virtual int find(System.String elem)
		{
			return arr.find(elem);
		}
		public override System.String ToString()
		{
			// Elements appear in order between brackets, with ", " only between neighbours: an
			// empty list gives [], one element gives [a], two give [a, b].
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("[");
			for (int i = 0; i < this.size(); i++)
			{
				result.Append(this.get(i));
				if (i < this.size() - 1)
				{
					result.Append(", ");
				}
			}
			result.Append("]");
			return result.ToString();
		}
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		/// <summary>
		/// Presents the list to schema traversal as an array whose elements come one by one from
		/// ElementsTraverser.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElementsTraverser(this));
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static genrap.fileformat.types.ufn.DefaultFieldsOld.Constr constructor()
		{
			return new genrap.fileformat.types.ufn.DefaultFieldsOld.Constr();
		}
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// The list built so far; each appended element replaces it with a new instance.
			/// </summary>
			private genrap.fileformat.types.ufn.DefaultFieldsOld constructed;
			/// <summary>
			/// Set only by ElementsConstr.done; dispose refuses to return constructed until then.
			/// </summary>
			private bool isDone;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				constructed = genrap.fileformat.types.ufn.DefaultFieldsOld.EMPTY;
				isDone = false;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElementsConstr(this));
			}
			public virtual genrap.fileformat.types.ufn.DefaultFieldsOld dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return constructed;
			}
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class ElementsConstr : ArrayConstr
			{
				private schema.runtime.accessors.constructors.SimpleConstr nextOrNull;
				/// <summary>
				/// The element constructor handed out by the previous nextElemConstr is read only
				/// here. A caller must therefore finish filling it before asking for the next
				/// element or calling done, and its string is then appended to owner.constructed.
				/// Before the first element nextOrNull is null, so nothing is appended.
				/// </summary>
				void  disposePrevious()
				{
					if ((System.Object) this.nextOrNull != null)
					{
						owner.constructed = owner.constructed.add(this.nextOrNull.dispose().asString());
					}
				}
				public virtual UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
					return new UntypedConstr(this.nextOrNull);
				}
				public virtual void  done()
				{
					bool flag = true;
					// owner.isDone ^ true holds only while isDone is false, so a second done call
					// fails this check instead of appending the last element twice.
					schema.runtime.err.SchemaException.ensure(owner.isDone ^ flag);
					this.disposePrevious();
					owner.isDone = true;
				}
				public ElementsConstr(genrap.fileformat.types.ufn.DefaultFieldsOld.Constr owner) : base()
				{
					this.owner = owner;
					this.nextOrNull = null;
				}
				
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private genrap.fileformat.types.ufn.DefaultFieldsOld.Constr owner;
			}

		}
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class ElementsTraverser : ArrayTraverser
		{
			/// <summary>
			/// Number of elements already returned. next increments it and then reads position idx
			/// − 1, so a two-element list yields element 0, then element 1, after which hasNext is
			/// false.
			/// </summary>
			private int idx;
			public virtual SchemaTraverser next()
			{
				schema.runtime.err.SchemaException.ensure(this.hasNext());
				this.idx++;
				return new SchemaTraverser(SimpleVal.createString(fields.get(this.idx - 1)));
			}
			public virtual bool hasNext()
			{
				return this.idx < fields.size()?true:false;
			}
			public ElementsTraverser(genrap.fileformat.types.ufn.DefaultFieldsOld fields) : base()
			{
				this.fields = fields;
				this.idx = 0;
			}
			
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private genrap.fileformat.types.ufn.DefaultFieldsOld fields;
		}
		
		/// <summary>
		/// Runs before the type is first used, so EMPTY and SCHEMA are set before any Constr copies
		/// EMPTY.
		/// </summary>
		static DefaultFieldsOld()
		{
			SCHEMA = new schema.runtime.types.Schema(typeof(DefaultFieldsOld));
			EMPTY = new genrap.fileformat.types.ufn.DefaultFieldsOld(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
