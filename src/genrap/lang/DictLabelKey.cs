/*
 * Holds one non-null string key as an immutable value, which the schema runtime can build and read
 * field by field. create and setKey both reject null and return a new instance. Constr builds a
 * value through a nested struct constructor: the runtime asks for field 0, fills in the simple
 * constructor it gets back, then calls done, and only after that does dispose return the value.
 * Traverser reads the value back out, exposing field 0 as a string. Equality compares keys, and
 * the hash is computed once and then cached.
 */
namespace genrap.lang
{
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;
	using java.lang;
	using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SimpleVal = schema.runtime.accessors.types.SimpleVal;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using Schema = schema.runtime.types.Schema;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;

	public class DictLabelKey : ImmObject
	{
		/// <returns> immutable object representing a constructed value with given fields </returns>
		public static DictLabelKey create(string key)
		{
			SchemaException.ensure(key != null);

			return new DictLabelKey(key);
		}

		private DictLabelKey(string key)
		{
			// Zero means the hash has not been computed yet; GetHashCode fills it in on first use.
			hash = 0;

			this.key = key;
		}

		public virtual string getKey()
		{
			return key;
		}

		/// <returns> this object's field value, with key field replaced </returns>
		public virtual DictLabelKey setKey(string key)
		{
			SchemaException.ensure(key != null);

			return new DictLabelKey(key);
		}

		public static Constr constructor()
		{
			return new Constr();
		}

		public class Constr
		{
			/// <summary>
			/// Counts the fields handed out so far; the only field is index 0, so a finished build
			/// leaves this at 1.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Holds the key's simple constructor from nextFieldConstr until disposePrevious reads
			/// it; it is null whenever no field is open.
			/// </summary>
			private SimpleConstr keyConstrOrNull;
			private string keyVal;

			public Constr()
			{
				next = 0;

				isDone = false;

				keyConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new DictLabelKeyStructConstr(this));
			}

			public virtual DictLabelKey dispose()
			{
				// isDone and keyVal are set only by the struct constructor's done, so dispose must
				// come after it.
				SchemaException.ensure(isDone);

				return DictLabelKey.create(keyVal);
			}

			private class DictLabelKeyStructConstr : StructConstr
			{
				private readonly Constr outerInstance;

				public DictLabelKeyStructConstr(Constr outerInstance)
				{
					this.outerInstance = outerInstance;
				}

				private void disposePrevious()
				{
					// Switches on the field handed out most recently: -1 means none has been
					// handed out yet, and 0 means the key constructor is open, so its value is
					// read as a string and the slot is cleared.
					switch (outerInstance.next - 1)
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure(outerInstance.keyConstrOrNull != null);
						outerInstance.keyVal = outerInstance.keyConstrOrNull.dispose().asString();
						outerInstance.keyConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();

					// The post-increment switches on the field being requested: the first call
					// gets field 0 and leaves next at 1, and any later call throws.
					switch (outerInstance.next++)
					{
					case 0:
						outerInstance.keyConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(outerInstance.keyConstrOrNull);
					}
					throw SchemaException.err();
				}

				public virtual void skipNextOptField()
				{
					disposePrevious();
					outerInstance.next++;

					throw SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				public virtual void done()
				{
					SchemaException.ensure(!outerInstance.isDone);
					// Exactly one field must have been requested; after a single nextFieldConstr,
					// next is 1 and disposePrevious takes case 0 to store the key.
					SchemaException.ensure(outerInstance.next == 1);

					disposePrevious();

					outerInstance.isDone = true;
				}
			}
		}

		public class Traverser : StructTraverser
		{
			private readonly DictLabelKey outerInstance;

			public Traverser(DictLabelKey outerInstance)
			{
				this.outerInstance = outerInstance;
			}

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					// Field 0 is the key, wrapped as a string value; any other index throws.
					return new SchemaTraverser(SimpleVal.createString(outerInstance.getKey()));
				}

				throw SchemaException.err();
			}

			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
		}

		public static readonly Schema SCHEMA = new Schema(typeof(DictLabelKey));
		public const string TYPE_NAME = "DictLabelKey";
		private const int TYPE_HASH = 1400406209;

		private int hash;

		private readonly string key;

		public virtual bool eq(DictLabelKey obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}

			return eqKey(this, obj);
		}

		private static bool eqKey(DictLabelKey o1, DictLabelKey o2)
		{
			string val1 = o1.getKey();
			string val2 = o2.getKey();
			if (val1 == null)
			{
				if (val2 != null)
				{
					return false;
				}
			}
			else if (val2 == null || !val1.Equals(val2))
			{
				return false;
			}

			return true;
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("key=").append(getKey());
			buf.append("}");

			return buf.ToString();
		}

		public override bool Equals(object obj)
		{
			if (!(obj is DictLabelKey) || !eq((DictLabelKey) obj))
			{
				return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			// XORs the type constant with the key's string hash plus an offset. A result of 0 is
			// replaced by the type constant, because a stored 0 would look uncomputed and be
			// recalculated on every call.
			if (hash == 0)
			{
				int h = DictLabelKey.TYPE_HASH;
				h ^= (StringImpl.hashCode(key)) + 1227380495;

				hash = (h != 0 ? h : DictLabelKey.TYPE_HASH);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Traverser(this));
		}
	}

}
