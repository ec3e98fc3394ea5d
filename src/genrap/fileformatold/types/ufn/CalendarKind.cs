/*
 * Represents a calendar kind as an immutable choice between gregorian and persian, with no
 * payload. Both values are shared singletons keyed by an integer tag, so equality reduces to
 * comparing tags. The nested Constr builds a value by name through the schema runtime's untyped
 * constructor interface: choose a variant, call done, then dispose. VariantTraverserAdapter
 * reports the variant name to the runtime's traverser and never has a value to expose.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;

namespace genrap.fileformatold.types.ufn
{
	public class CalendarKind : global::schema.runtime.datatypes.ImmObject
	{
		public static readonly global::schema.runtime.types.Schema SCHEMA = new global::schema.runtime.types.Schema(typeof(CalendarKind));
		public const System.String TYPE_NAME = "CalendarKind";
		private const int TYPE_HASH = - 188600302;
		private static readonly global::genrap.fileformatold.types.ufn.CalendarKind CONST_GREGORIAN = new global::genrap.fileformatold.types.ufn.CalendarKind(0);
		private static readonly global::genrap.fileformatold.types.ufn.CalendarKind CONST_PERSIAN = new global::genrap.fileformatold.types.ufn.CalendarKind(1);

		/// <summary>
		/// 0 gregorian, 1 persian; the private constructor is called only for the two constants, so
		/// no other tag exists.
		/// </summary>
		private readonly int variant;

		private CalendarKind(int variant) {
			this.variant = variant;
		}

		/// <summary>
		/// Shared instance, so every gregorian value is this same reference.
		/// </summary>
		public static global::genrap.fileformatold.types.ufn.CalendarKind createGregorian() {
			return CONST_GREGORIAN;
		}

		public static global::genrap.fileformatold.types.ufn.CalendarKind createPersian() {
			return CONST_PERSIAN;
		}

		/// <summary>
		/// Throws through Err.errM if the tag matches neither known variant.
		/// </summary>
		public virtual void match() {
			if (isGregorian()) {
			} else if (isPersian()) {
			} else {
				throw global::ocean.common.Err.errM(this);
			}
		}

		public virtual bool isGregorian() {
			return variant == 0;
		}

		public virtual bool isPersian() {
			return variant == 1;
		}

		public override System.String ToString() {
			if (isGregorian()) {
				return "gregorian";
			}

			if (isPersian()) {
				return "persian";
			}

			throw global::schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// With no payload, only the tags are compared, and null gives false.
		/// </summary>
		public virtual bool eq(global::genrap.fileformatold.types.ufn.CalendarKind obj) {
			if (obj == null) {
				return false;
			}

			return variant == obj.variant;
		}

		public override bool Equals(System.Object obj) {
			return obj is global::genrap.fileformatold.types.ufn.CalendarKind && eq(((global::genrap.fileformatold.types.ufn.CalendarKind)obj));
		}

		public override int GetHashCode() {
			// Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) XOR the type
			// constant; gregorian gives 1601 and persian 1*(1-79)+1601 = 1523 before the XOR. The
			// result is not cached, unlike payload-carrying variants.
			return variant * (variant - 79) + 1601 ^ 
				- 188600302;
		}

		public virtual global::schema.runtime.accessors.traversers.SchemaTraverser traverser() {
			return new global::schema.runtime.accessors.traversers.SchemaTraverser(new global::genrap.fileformatold.types.ufn.CalendarKind.VariantTraverserAdapter(this));
		}

		public static global::genrap.fileformatold.types.ufn.CalendarKind.Constr constructor() {
			return new global::genrap.fileformatold.types.ufn.CalendarKind.Constr();
		}

		/// <summary>
		/// Builder used in order: choose a variant by name through the adapter, call done, then
		/// dispose to get the value.
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// -1 until a variant is chosen, then the chosen tag.
			/// </summary>
			private int chosen;
			private global::genrap.fileformatold.types.ufn.CalendarKind resultOrNull;

			public Constr() {
				chosen = -1;
				resultOrNull = null;
			}

			public virtual global::schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				return new global::schema.runtime.accessors.constructors.UntypedConstr(new global::genrap.fileformatold.types.ufn.CalendarKind.Constr.VariantConstrAdapter(this));
			}

			/// <summary>
			/// Fails unless done has stored a result.
			/// </summary>
			public virtual global::genrap.fileformatold.types.ufn.CalendarKind dispose() {
				global::schema.runtime.err.SchemaException.ensure(resultOrNull != 
					null);
				return resultOrNull;
			}

			public override System.String ToString() {
				return ObjectImpl.jloToString(this);
			}

			public class VariantConstrAdapter : global::schema.runtime.accessors.constructors.VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				private global::genrap.fileformatold.types.ufn.CalendarKind.Constr owner;

				/// <summary>
				/// Neither variant carries a payload, so any typed choice throws.
				/// </summary>
				public virtual global::schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName) {
					throw global::schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// The ensure on chosen rejects a second choice, and unknown names throw.
				/// </summary>
				public virtual void untypedVariantConstr(System.String variantName) {
					global::schema.runtime.err.SchemaException.ensure(owner.chosen == 
						-1);
					if (variantName.Equals("gregorian")) {
						owner.chosen = 0;
					}
					else if (variantName.Equals("persian")) {
						owner.chosen = 1;
					}
					else {
						throw global::schema.runtime.err.SchemaException.err();
					}
				}

				/// <summary>
				/// The ensure makes done run once per builder; with chosen still -1 it reaches the
				/// default branch and throws.
				/// </summary>
				public virtual void done() {
					global::schema.runtime.err.SchemaException.ensure(owner.resultOrNull == 
						null);
					switch (owner.chosen) {
						case 0: 
							owner.resultOrNull = global::genrap.fileformatold.types.ufn.CalendarKind.createGregorian();
							break;
						case 1: 
							owner.resultOrNull = global::genrap.fileformatold.types.ufn.CalendarKind.createPersian();
							break;
						default: throw global::schema.runtime.err.SchemaException.err();
					}
				}

				public VariantConstrAdapter(global::genrap.fileformatold.types.ufn.CalendarKind.Constr owner) {
					this.owner = owner;
					// A null owner fails here with a NullReferenceException from GetType.
					if (owner == null) {
						owner.GetType();
					}
				}

				public override System.String ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
		}

		public class VariantTraverserAdapter : global::schema.runtime.accessors.traversers.VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private global::genrap.fileformatold.types.ufn.CalendarKind owner;

			/// <summary>
			/// Always null, since neither variant carries a value.
			/// </summary>
			public virtual global::schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
				return null;
			}

			/// <summary>
			/// Returns the same names that the builder accepts and ToString prints.
			/// </summary>
			public virtual System.String getVariantName() {
				if (owner.isGregorian()) {
					return "gregorian";
				}

				if (owner.isPersian()) {
					return "persian";
				}

				throw global::schema.runtime.err.SchemaException.err();
			}

			public VariantTraverserAdapter(global::genrap.fileformatold.types.ufn.CalendarKind owner) {
				this.owner = owner;
				if (owner == null) {
					owner.GetType();
				}
			}

			public override System.String ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
