using System;

namespace genrap.fileformatold.types.document
{
	using SchemaException = schema.runtime.err.SchemaException;

	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;

	using VariantConstr = schema.runtime.accessors.constructors.VariantConstr;

	using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;

	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;

	using VariantTraverser = schema.runtime.accessors.traversers.VariantTraverser;

	/// <summary>
	/// <para>Generated from user enumeration type: ChartDataSizeLimit
	/// </para>
	/// <para>
	/// nolimit, limit(int)
	/// </para>
	/// </summary>
	public class ChartDataSizeLimit : schema.runtime.datatypes.ImmObject
	{

		/// <summary>
		/// Schema object that ties this type to its description in the file format, read through
		/// ChartDataSizeLimitN.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = ChartDataSizeLimitN.SCHEMA_Fields.ChartDataSizeLimit;

		public const string TYPE_NAME = "ChartDataSizeLimit";


		private const int TYPE_HASH = -331755374;


		/// <summary>
		/// Zero marks the hash as not computed yet, so a computed hash of 0 is stored as TYPE_HASH
		/// to keep the cache working.
		/// </summary>
		private int hash = 0; // = 0 means not yet set

		//
		// Constant instances
		//
		private static readonly ChartDataSizeLimit CONST_NOLIMIT = new ChartDataSizeLimit(0); // "nolimit"

		//
		// States
		//
		/// <summary>
		/// <para>
		/// 0 = nolimit
		/// </para>
		/// <para>
		/// 1 = limit
		/// </para>
		/// </summary>
		private readonly int variant; // {0,1}

		/// <summary>
		/// Null for nolimit; for limit it holds a boxed java.lang.Integer, so equality and hashing
		/// go through that object.
		/// </summary>
		private readonly object value;

		//
		// Constructors
		//
		private ChartDataSizeLimit(int variant)
		{
			this.variant = variant;
			this.value = null;
		}
		private ChartDataSizeLimit(int variant, object value)
		{
			// Only the limit variant uses this constructor, and it must always carry a value.
			SchemaException.ensure(value != null);

			this.variant = variant;
			this.value = value;
		}

		//
		// Create methods
		//
		/// <summary>
		/// <para>Factory method for variant nolimit
		/// </para>
		/// </summary>
		public static ChartDataSizeLimit createNolimit()
		{
			// nolimit is a shared singleton, while each createLimit call makes a new object, so
			// compare limits with Equals or eq, not by reference.
			return CONST_NOLIMIT;
		}

		/// <summary>
		/// <para>Factory method for variant limit
		/// </para>
		/// </summary>
		public static ChartDataSizeLimit createLimit(int value)
		{
			// Any int is accepted, including zero and negative numbers; no range is enforced here.
			return new ChartDataSizeLimit(1, new java.lang.Integer(value)); // limit
		}

		//
		// Convenient methods
		//
		/// <summary>
		/// <para>Tells whether this is nolimit. Always te same as ==nolimit.
		/// </para>
		/// </summary>
		public virtual bool isNolimit()
		{
			return (variant == 0);
		} // nolimit

		/// <summary>
		/// <para>Tells whether this is limit. Always te same as instanceof limit.
		/// </para>
		/// </summary>
		public virtual bool isLimit()
		{
			return (variant == 1);
		} // limit

		/// <summary>
		/// <para>Get value of variant limit.
		/// </para>
		/// </summary>
		public virtual int asLimit()
		{
			// Reading the number from a nolimit value throws instead of returning a default.
			SchemaException.ensure(isLimit());

			return ((java.lang.Integer)value).intValue();
		} // limit

		//
		// Basic methods
		//
		/// <summary>
		/// <para>Match cases
		/// </para>
		/// </summary>
		public virtual void match()
		{
			if (isNolimit())
			{
			}
			else if (isLimit())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// <para>Match and unpack cases
		/// </para>
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isNolimit())
			{
			}
			else if (isLimit())
			{
				// Touches the value only to make sure it can be unpacked; the number is discarded.
				asLimit();
			}
			else
				throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// <para>String representation
		/// </para>
		/// </summary>
		public override string ToString()
		{
			if (isNolimit()) // nolimit
			{
				return "nolimit";
			}
			else if (isLimit()) // limit
			{
				// Gives text such as limit(500); the bare name nolimit has no parentheses.
				return "limit(" + asLimit() + ")";
			}
			else
				throw SchemaException.err();
		}

		public virtual bool eq(ChartDataSizeLimit obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				// Same variant and equal boxed values; two nolimit values match because both
				// values are null.
				return (variant == obj.variant && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value))));
			} // "...value.Equals..." works for Java strings too
		}

		public override bool Equals(object obj)
		{
			return ((obj is ChartDataSizeLimit) && eq((ChartDataSizeLimit)obj));
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The local variable hides the cached field until it is stored below.
				int hash = (variant * (variant - 79)) + 1601;
				if (value != null)
				{
					// For limit the boxed number's hash is mixed in; variant 1 gives 1523, so
					// limit(v) hashes to 1523 XOR the hash of the boxed v.
					hash ^= value.GetHashCode();
				}
				else
				{
					// nolimit has no value, so its hash is always 1601 XOR TYPE_HASH.
					hash ^= TYPE_HASH;
				}
				this.hash = (hash != 0 ? hash : TYPE_HASH);
			}
			return this.hash;
		}

		//
		// Traverser
		//
		/// <summary>
		/// <para>Traverser for this type
		/// </para>
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}

		public class VariantTraverserImpl : VariantTraverser
		{/// <summary>
		 /// <para>Traverse variant value, null if none
		 /// </para>
		 /// </summary>
		 public virtual SchemaTraverser tryGetValue()
			{
				if (self.isNolimit()) // nolimit
				{
					return null;
				}
				else if (self.isLimit()) // limit
				{
					// The limit number is handed on as a simple int value for the nested
					// traversal.
					return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(self.asLimit()));
				}
				else
					throw SchemaException.err();
			}
		 /// <summary>
		 /// <para>Variant name
		 /// </para>
		 /// </summary>
		 public virtual string getVariantName()
			{
				if (self.isNolimit()) // nolimit
				{
					return "nolimit";
				}
				else if (self.isLimit()) // limit
				{
					return "limit";
				}
				else
					throw SchemaException.err();
			}
			public VariantTraverserImpl(ChartDataSizeLimit __enclosing)
			{
				self = __enclosing;
			}
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private ChartDataSizeLimit self;
		}

		//
		// Constructor
		//
		public static Constr constructor()
		{
			return new Constr();
		}

		/// <summary>
		/// Builds a ChartDataSizeLimit while loading: either name nolimit, or ask for limit and
		/// fill in its int, then call done and dispose.
		/// </summary>
		public class Constr
		{

			private SimpleConstr limitConstr;

			private int chosen;

			private ChartDataSizeLimit resultOrNull;

			public Constr()
			{
				// private, only flat included subtypes
				limitConstr = null;

				chosen = -1;

				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			public class VariantConstrImpl : VariantConstr
			{[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr self;
				/// <summary>
				/// Only limit carries a value, so only it can be chosen here; the returned
				/// constructor must receive the int before done runs.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					SchemaException.ensure(self.chosen == -1);

					if (variantName.Equals("limit"))
					{
						self.chosen = 1; // limit
						self.limitConstr = SimpleConstr.create();
						return new UntypedConstr(self.limitConstr);
					}
					else
						throw SchemaException.err();
				}
				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(self.chosen == -1);

					// nolimit is the only variant with no value, so it is the only name allowed on
					// this path.
					if (variantName.Equals("nolimit"))
					{
						self.chosen = 0; // nolimit
					}
					else
						throw SchemaException.err();
				}
				public virtual void done()
				{
					SchemaException.ensure(self.resultOrNull == null);

					switch (self.chosen)
					{
						case 0: // nolimit
							self.resultOrNull = ChartDataSizeLimit.createNolimit();
							break;
						case 1: // limit
							// Reads the int given to the nested constructor; the value must be set
							// before done, or dispose of the nested constructor is expected to
							// fail.
							self.resultOrNull = ChartDataSizeLimit.createLimit((int)(self.limitConstr.dispose().asInt()));
							break;
						default:
							throw SchemaException.err();
					}
				}
				public VariantConstrImpl(Constr __enclosing)
				{
					self = __enclosing;
				}

			}

			public virtual ChartDataSizeLimit dispose()
			{
				SchemaException.ensure(resultOrNull != null);

				return resultOrNull;
			}

		}
	}
}
