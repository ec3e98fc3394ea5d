/*
 * Stores an ordered, immutable list of non-null strings. Every editing method leaves the receiver
 * untouched and returns a new DataValueArray around the ObjectArray result. Values enter either
 * through those methods or through the nested Constr, which starts from EMPTY and appends one
 * string for each element constructor a schema constructor drives. ElemsTraverser works the other
 * way, yielding each element in index order as a string value. Equality and hashing delegate to
 * the wrapped ObjectArray, so two instances built by different paths compare equal when their
 * arrays do.
 */
namespace genrap.fileformatold.types.datatypes
{
	using System;
	using System.ComponentModel;
	using global::com.ms.vjsharp.cor;
	using global::com.ms.vjsharp.lang;
	using global::java.lang;
	using global::schema.runtime.accessors.constructors;
	using global::schema.runtime.accessors.traversers;
	using global::schema.runtime.accessors.types;
	using global::schema.runtime.datatypes;
	using global::schema.runtime.err;
	using global::schema.runtime.@internal.datatypes;
	using global::schema.runtime.types;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataValueArray : ImmObject
	{
		/// <summary>
		/// Shared empty instance backed by ObjectArray.ZERO; Constr begins every build from it.
		/// </summary>
		public static readonly DataValueArray EMPTY = new DataValueArray();

		public static readonly global::schema.runtime.types.Schema SCHEMA = new global::schema.runtime.types.Schema(typeof(DataValueArray));

		public const string TYPE_NAME = "DataValueArray";

		/// <summary>
		/// The only state; it is readonly, so an instance never changes after construction.
		/// </summary>
		private readonly global::schema.runtime.@internal.datatypes.ObjectArray arr;

		private DataValueArray(global::schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public DataValueArray()
			: this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Compares only the wrapped arrays; Equals screens out null and other types with its is
		/// test before calling this.
		/// </summary>
		public virtual bool eq(DataValueArray obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return obj is DataValueArray && this.eq((DataValueArray)obj);
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		public virtual DataValueArray add(string elem)
		{
			// Rejects null so every stored element is a string that get can cast back.
			SchemaException.ensure(elem != null);
			return new DataValueArray(this.arr.add(elem));
		}

		public virtual DataValueArray put(int i, string elem)
		{
			SchemaException.ensure(elem != null);
			return new DataValueArray(this.arr.put(i, elem));
		}

		public virtual DataValueArray insert(int pos, string elem)
		{
			SchemaException.ensure(elem != null);
			return new DataValueArray(this.arr.insert(pos, elem));
		}

		public virtual DataValueArray remove(int index)
		{
			return new DataValueArray(this.arr.remove(index));
		}

		public virtual DataValueArray move(int oldpos, int newpos)
		{
			return new DataValueArray(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time through add, making one intermediate instance per
		/// element; for example [a] concat [b, c] yields [a, b, c], and an empty obj returns this
		/// same instance.
		/// </summary>
		public virtual DataValueArray concat(DataValueArray obj)
		{
			DataValueArray dataValueArray = this;
			for (int i = 0; i < obj.size(); i++)
			{
				dataValueArray = dataValueArray.add(obj.get(i));
			}
			return dataValueArray;
		}

		public virtual string get(int ix)
		{
			return global::com.ms.vjsharp.lang.VerifierFix.genCastToString(this.arr.get(ix));
		}

		public virtual int find(string elem)
		{
			return this.arr.find(elem);
		}

		/// <summary>
		/// Renders elements comma-separated inside brackets, e.g. [a, b]; an empty array gives [].
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				stringBuffer.append(this.get(i));
				// Leaves out the separator after the last element.
				if (i < this.size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}

		public virtual SchemaTraverser traverser()
		{
			// The traverser holds this instance and reads it lazily; the contents cannot change
			// underneath it because the array is immutable.
			return new SchemaTraverser(new DataValueArray.ElemsTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// ObjectImpl.clone runs first and its return value is discarded; the copy returned is
			// the shallow one from base.MemberwiseClone.
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Collects elements pushed by a schema constructor into constructed; call asUntyped, feed
		/// the elements, call done once, then call dispose.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private DataValueArray constructed;

			/// <summary>
			/// Set by ElemsConstr.done; dispose refuses to return a result until it is true, and
			/// done refuses to run a second time.
			/// </summary>
			private bool isDone;

			[JavaFlags(2)]
			public Constr()
			{
				this.constructed = DataValueArray.EMPTY;
				this.isDone = false;
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[InnerAttribute]
			[JavaFlags(32)]
			public class ElemsConstr : ArrayConstr
			{
				/// <summary>
				/// Constructor of the element currently being filled, or null before the first
				/// nextElemConstr; it is read and appended only when the next element starts or
				/// when done runs.
				/// </summary>
				private SimpleConstr nextOrNull;

				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr owner;

				private void disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose().asString());
					}
				}

				/// <summary>
				/// Flushes the previous element before starting a new one; e.g. two calls followed
				/// by done append the first string on the second call and the second string in
				/// done.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = SimpleConstr.create();
					return new UntypedConstr(this.nextOrNull);
				}

				public virtual void done()
				{
					// Checks the shared owner flag, so a second done through any ElemsConstr of
					// the same Constr fails.
					SchemaException.ensure(!this.owner.isDone);
					this.disposePrevious();
					this.owner.isDone = true;
				}

				public ElemsConstr(Constr a)
				{
					this.owner = a;
					if (a == null)
					{
						global::com.ms.vjsharp.lang.ObjectImpl.getClass(a);
					}
					this.nextOrNull = null;
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			public virtual UntypedConstr asUntyped()
			{
				// Each call makes a fresh ElemsConstr with no pending element, but all of them
				// append into this Constr's constructed.
				return new UntypedConstr(new ElemsConstr(this));
			}

			public virtual DataValueArray dispose()
			{
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}
		}

		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[InnerAttribute]
		[JavaFlags(32)]
		public class ElemsTraverser : ArrayTraverser
		{
			/// <summary>
			/// Index of the next element to yield; starts at 0 and only grows.
			/// </summary>
			private int pos;

			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private DataValueArray owner;

			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(this.hasNext());
				// Increments first, so the element read is at pos - 1, the one hasNext just
				// confirmed.
				this.pos++;
				return new SchemaTraverser(SimpleVal.createString(this.owner.get(this.pos - 1)));
			}

			public virtual bool hasNext()
			{
				return this.pos < this.owner.size();
			}

			public ElemsTraverser(DataValueArray a)
			{
				this.owner = a;
				if (a == null)
				{
					global::com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
				this.pos = 0;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
