using System;

namespace genrap.fileformatold.types.document
{
	using SchemaException = schema.runtime.err.SchemaException;

	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;

	using VariantConstr = schema.runtime.accessors.constructors.VariantConstr;

	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;

	using VariantTraverser = schema.runtime.accessors.traversers.VariantTraverser;

	/// <summary>
	/// <para>Generated from user enumeration type: CalendarKind
	/// </para>
	/// <para>
	/// gregorian, persian
	/// </para>
	/// </summary>
	public class CalendarKind : schema.runtime.datatypes.ImmObject
	{

		/// <summary>
		/// Schema object that ties this type to its description in the file format, read through
		/// CalendarKindN.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = CalendarKindN.SCHEMA_Fields.CalendarKind;

		public const string TYPE_NAME = "CalendarKind";


		/// <summary>
		/// Per-type constant mixed into the hash so that a CalendarKind and a different type with
		/// the same variant number tend to hash apart.
		/// </summary>
		private const int TYPE_HASH = -188600302;

		//
		// Constant instances
		//
		private static readonly CalendarKind CONST_GREGORIAN = new CalendarKind(0); // "gregorian"

		/// <summary>
		/// The two variants are shared singletons, so the factories never allocate and any two
		/// gregorian values are the same object.
		/// </summary>
		private static readonly CalendarKind CONST_PERSIAN = new CalendarKind(1); // "persian"

		//
		// States
		//
		/// <summary>
		/// <para>
		/// 0 = gregorian
		/// </para>
		/// <para>
		/// 1 = persian
		/// </para>
		/// </summary>
		private readonly int variant; // {0,1}

		//
		// Constructors
		//
		private CalendarKind(int variant)
		{
			// The variant is not range-checked here; only the private constants and nothing else
			// pass 0 or 1.
			this.variant = variant;
		}

		//
		// Create methods
		//
		/// <summary>
		/// <para>Factory method for variant gregorian
		/// </para>
		/// </summary>
		public static CalendarKind createGregorian()
		{
			return CONST_GREGORIAN;
		}

		/// <summary>
		/// <para>Factory method for variant persian
		/// </para>
		/// </summary>
		public static CalendarKind createPersian()
		{
			return CONST_PERSIAN;
		}

		//
		// Basic methods
		//
		/// <summary>
		/// <para>Match cases
		/// </para>
		/// </summary>
		public virtual void match()
		{
			// Visits every variant and throws for any other state; it has no effect while the
			// variant is 0 or 1.
			if (isGregorian())
			{
			}
			else if (isPersian())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// <para>Tells whether this is gregorian. Always te same as ==gregorian.
		/// </para>
		/// </summary>
		public virtual bool isGregorian()
		{
			return (variant == 0);
		} // gregorian

		/// <summary>
		/// <para>Tells whether this is persian. Always te same as ==persian.
		/// </para>
		/// </summary>
		public virtual bool isPersian()
		{
			return (variant == 1);
		} // persian

		/// <summary>
		/// <para>String representation
		/// </para>
		/// </summary>
		public override string ToString()
		{
			// These strings are the same names the traverser reports and the constructor accepts,
			// so saved and loaded text must stay in step.
			if (isGregorian()) // gregorian
			{
				return "gregorian";
			}
			else if (isPersian()) // persian
			{
				return "persian";
			}
			else
				throw SchemaException.err();
		}

		public virtual bool eq(CalendarKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				// Compares only the variant number, because the type has no other state.
				return (variant == obj.variant);
			}
		}

		public override bool Equals(object obj)
		{
			return ((obj is CalendarKind) && eq((CalendarKind)obj));
		}

		public override int GetHashCode()
		{
			// Variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives 1*(1-78... )  as
			// 1*(-78)+1601 = 1523, each then XORed with TYPE_HASH; the result is not cached since
			// it is cheap.
			return ((int)(variant * (variant - 79)) + 1601) ^ TYPE_HASH;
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
				// Neither variant carries a value, so there is never a nested traverser.
				return null;
			}
		 /// <summary>
		 /// <para>Variant name
		 /// </para>
		 /// </summary>
		 public virtual string getVariantName()
			{
				if (self.isGregorian()) // gregorian
				{
					return "gregorian";
				}
				else if (self.isPersian()) // persian
				{
					return "persian";
				}
				else
					throw SchemaException.err();
			}
			public VariantTraverserImpl(CalendarKind __enclosing)
			{
				self = __enclosing;
			}
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private CalendarKind self;
		}

		//
		// Constructor
		//
		public static Constr constructor()
		{
			return new Constr();
		}

		/// <summary>
		/// Builds a CalendarKind step by step while loading: name one variant, call done, then
		/// dispose.
		/// </summary>
		public class Constr
		{

			/// <summary>
			/// -1 means no variant named yet; the check in untypedVariantConstr stops a second name
			/// from overwriting the first.
			/// </summary>
			private int chosen;

			private CalendarKind resultOrNull;

			public Constr()
			{
				// private, only flat included subtypes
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
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					// Both variants are bare names, so a variant that expects a nested value is
					// always rejected.
					throw SchemaException.err();
				} // Does not match untyped constr
				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(self.chosen == -1);

					// Matching is exact and case-sensitive; an unknown name throws, and a null
					// name throws when Equals is called on it.
					if (variantName.Equals("gregorian"))
					{
						self.chosen = 0; // gregorian
					}
					else if (variantName.Equals("persian"))
					{
						self.chosen = 1; // persian
					}
					else
						throw SchemaException.err();
				}
				public virtual void done()
				{
					// done may run only once per constructor; a second call fails this check.
					SchemaException.ensure(self.resultOrNull == null);

					// If no variant was ever named, chosen is still -1 and the default case
					// throws.
					switch (self.chosen)
					{
						case 0: // gregorian
							self.resultOrNull = CalendarKind.createGregorian();
							break;
						case 1: // persian
							self.resultOrNull = CalendarKind.createPersian();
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

			public virtual CalendarKind dispose()
			{
				// dispose before done fails here, so a half-built value is never returned.
				SchemaException.ensure(resultOrNull != null);

				return resultOrNull;
			}

		}
	}
}
