/*
 * Holds an immutable, ordered list of Client values that a schema runtime can walk and build.
 * Every change returns a new Clients wrapping the result of the matching ObjectArray call, and the
 * receiver is left as it was. schemaIsArray and schemaArrayTrav expose the list as an array whose
 * elements ElementsTraverser yields by index. Building goes through constructor(), then
 * Constr.asUntyped(), then ElementsConstr: each nextElemConstr call commits the element built
 * before it, done commits the last one, and only then may dispose return the list.
 */
using System;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace ZennoRio.ds
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Clients : SchemaTraverser, ImmObject
	{
		/// <summary>
		/// Shared empty list; the public constructor and every new Constr start from it.
		/// </summary>
		public static readonly Clients EMPTY = new Clients();

		public static readonly Schema SCHEMA = MetaSchemaDatasource.SCHEMA;

		public const string TYPE_NAME = "Clients";

		/// <summary>
		/// Never reassigned; a change produces a new Clients instead.
		/// </summary>
		private readonly ObjectArray arr;

		private Clients(ObjectArray arr)
		{
			this.arr = arr;
		}

		public Clients() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(Clients obj)
		{

			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			int obj2;
			// Anything that is not a Clients, null included, gives false, so eq never receives
			// null.
			if (!(obj is Clients) || !eq((Clients)obj))
			{
				obj2 = 0;
			}
			else
			{
				obj2 = 1;
			}
			return obj2 != 0;
		}

		public virtual int size()
		{

			return arr.size();
		}

		public virtual Clients add(Client elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			// A null element fails here before the array is touched, and the receiver keeps its
			// contents.
			SchemaException.ensure(num != 0);
			return new Clients(arr.add(elem));
		}

		public virtual Clients put(int i, Client elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);

			return new Clients(arr.put(i, elem));
		}

		public virtual Clients insert(int pos, Client elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);

			return new Clients(arr.insert(pos, elem));
		}

		public virtual Clients remove(int index)
		{
			return new Clients(arr.remove(index));
		}

		public virtual Clients move(int oldpos, int newpos)
		{
			return new Clients(arr.move(oldpos, newpos));
		}

		public virtual Clients concat(Clients obj)
		{

			// Appends obj's elements in order through add, so each one passes the null check and
			// each step creates a new instance. For example, lists of sizes 2 and 3 give a list of
			// 5 after three intermediate instances.
			Clients clients = this;

			for (int num = 0; num < obj.size(); num++)
			{
				clients = clients.add(obj.get(num));
			}

			return clients;
		}

		public virtual Client get(int ix)
		{
			Client client = (Client)arr.get(ix);

			return client;
		}

		public virtual int find(Client elem)
		{

			return arr.find(elem);
		}

		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			for (int num = 0; num < size(); num++)
			{
				stringBuffer.append(get(num));
				// The separator goes only between elements: two elements give "[a, b]" and an
				// empty list gives "[]".
				if (num < size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");

			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{

			// Hashing uses the same array that eq compares, so lists that are equal by eq hash
			// alike.
			return arr.GetHashCode();
		}

		public override bool schemaIsArray()
		{
			bool flag = true;

			return flag;
		}

		public override ArrayTraverser schemaArrayTrav()
		{
			ArrayTraverser result = new ElementsTraverser(this);

			return result;
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			Constr result = new Constr();

			return result;
		}

		[JavaFlags(41)]
		public class Constr
		{
			private Clients constructed;

			private bool isDone;

			[JavaFlags(2)]
			public Constr()
			{
				// Each builder starts empty and unfinished.
				constructed = EMPTY;
				isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				UntypedConstr result = new UntypedConstr(new ElementsConstr(this));

				return result;
			}

			public virtual Clients dispose()
			{
				// Fails unless done() has run on the ElementsConstr made for this builder.
				SchemaException.ensure(isDone);
				Clients result = constructed;

				return result;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				object result = base.MemberwiseClone();

				return result;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string result = ObjectImpl.jloToString(this);

				return result;
			}

			[InnerAttribute]
			[JavaFlags(32)]
			public class ElementsConstr : ArrayConstr
			{
				/// <summary>
				/// Builder for the element now being filled; it stays null until the first
				/// nextElemConstr call.
				/// </summary>
				private Client.Constr nextOrNull;

				[JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr owner;

				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						// The finished element is appended through add, so a null result from the
						// element builder fails here.
						this.owner.constructed = this.owner.constructed.add(nextOrNull.dispose());
					}
				}

				public virtual UntypedConstr nextElemConstr()
				{
					ElementsConstr self = this;

					// The previous element is committed before a new builder replaces it, so
					// elements land in the order they were started.
					self.disposePrevious();
					this.nextOrNull = Client.constructor();
					UntypedConstr result = nextOrNull.asUntyped();

					return result;
				}

				public virtual void done()
				{
					bool flag = true;
					ElementsConstr self = this;


					// owner.isDone ^ true holds only while the builder is unfinished, so a second
					// done() fails.
					SchemaException.ensure(owner.isDone ^ flag);

					self.disposePrevious();
					this.owner.isDone = true;
				}

				public ElementsConstr(Constr i)
				{
					this.owner = i;
					if (i == null)
					{
						ObjectImpl.getClass(i);
					}
					nextOrNull = null;
				}
			}
		}

		[InnerAttribute]
		[JavaFlags(32)]
		public class ElementsTraverser : ArrayTraverser
		{
			private int position;

			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private Clients owner;

			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(this.hasNext());
				this.position++;
				// The position has already advanced, so this returns the element at the old index:
				// the first call returns index 0.
				SchemaTraverser result = owner.get(position - 1);

				return result;
			}

			public virtual bool hasNext()
			{
				// Stays true while position is below the current size.
				bool result = ((position < this.owner.size()) ? 1 : 0) != 0;

				return result;
			}

			public ElementsTraverser(Clients i)
			{
				this.owner = i;
				if (object.ReferenceEquals(i, null))
				{
					ObjectImpl.getClass(i);
				}
				this.position = 0;
			}
		}
	}
}
