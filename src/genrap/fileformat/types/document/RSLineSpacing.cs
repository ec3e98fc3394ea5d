/*
 * Represents a line spacing value as a tagged union with four variants: a multiple given as a
 * double, an exact Length ("accurate"), a minimum Length ("atLeast"), and a payload-free
 * unknownVariant. An integer code from 0 to 3 selects the variant, and one Object field holds the
 * payload. The nested traverser reads the current variant's name and payload. The nested Constr
 * builds an instance in order: pick a variant, fill that variant's payload constructor, call done,
 * then call dispose.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using ocean.common;
using schema.runtime.accessors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using genrap.fileformat.types.@base;

namespace genrap.fileformat.types.document
{
	/// <summary>
	/// Schema class RSLineSpacing
	/// </summary>
	public class RSLineSpacing : ImmObject
	{
		/// <summary>
		/// Lists the variants in the same order as the codes 0 to 3 used below, so the schema and
		/// the codes must stay aligned.
		/// </summary>
		public static readonly Schema SCHEMA;
		public const System.String TYPE_NAME = "RSLineSpacing";
		private const int TYPE_HASH = -417526610;

		// Statically initialize
		static RSLineSpacing ()
		{
			SCHEMA = new Schema (TYPE_NAME, new VariantSchema ("multiple", SimpleSchema.SCHEMA_DOUBLE), new VariantSchema ("accurate", Length.SCHEMA), new VariantSchema ("atLeast", Length.SCHEMA), new VariantSchema ("unknownVariant"));
			// unknownVariant has no payload, so this single shared instance is built once here and
			// returned by every createUnknownVariant call.
			CONST_UNKNOWNVARIANT = new RSLineSpacing (3);
		}

		#region Objects
		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet, which is why GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash;
		private static readonly RSLineSpacing CONST_UNKNOWNVARIANT;
		/// <summary>
		/// The variant code: 0 multiple, 1 accurate, 2 atLeast, 3 unknownVariant.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Holds a boxed java.lang.Double for code 0 and a Length for codes 1 and 2; it is null
		/// only for code 3.
		/// </summary>
		private readonly System.Object value;

		private RSLineSpacing (int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Rejects a null payload, so a null value occurs only with the payload-free constructor
		/// used for unknownVariant.
		/// </summary>
		private RSLineSpacing (int variant, System.Object value)
		{
			this.hash = 0;
			SchemaException.ensure (value != null);
			this.variant = variant;
			this.value = value;
		}

		public static RSLineSpacing createMultiple (double value)
		{
			// The double is boxed so that every payload fits the same Object field; asMultiple
			// unboxes it again.
			return new RSLineSpacing (0, new java.lang.Double (value));
		}

		public static RSLineSpacing createAccurate (Length value)
		{
			return new RSLineSpacing (1, value);
		}

		public static RSLineSpacing createAtLeast (Length value)
		{
			return new RSLineSpacing (2, value);
		}

		public static RSLineSpacing createUnknownVariant ()
		{
			return CONST_UNKNOWNVARIANT;
		}

		public virtual bool isMultiple ()
		{
			return variant == 0;
		}

		public virtual double asMultiple ()
		{
			// Each asX accessor throws through ensure when called on another variant, so callers
			// test isX first.
			SchemaException.ensure (this.isMultiple ());
			return ((java.lang.Double) value).doubleValue ();
		}

		public virtual bool isAccurate ()
		{
			return variant == 1;
		}

		public virtual Length asAccurate ()
		{
			SchemaException.ensure (this.isAccurate ());
			return (Length) value;
		}

		public virtual bool isAtLeast ()
		{
			return variant == 2;
		}

		public virtual Length asAtLeast ()
		{
			SchemaException.ensure (this.isAtLeast ());
			return (Length) value;
		}

		public virtual bool isUnknownVariant ()
		{
			return variant == 3;
		}

		/// <summary>
		/// Returns without doing anything for each of the four codes and throws for any other code,
		/// so it only checks that the variant code is valid.
		/// </summary>
		public virtual void  match ()
		{
			if (this.isMultiple ())
				return ;
			else if (this.isAccurate ())
				return ;
			else if (this.isAtLeast ())
				return ;
			else if (this.isUnknownVariant ())
				return ;
			else
				throw ocean.common.Err.errM (this);
		}

		/// <summary>
		/// Unlike match, it also calls the current variant's accessor, so the payload cast is
		/// actually carried out.
		/// </summary>
		public virtual void  matchUnpack ()
		{
			if (this.isMultiple ())
				this.asMultiple ();
			else if (this.isAccurate ())
				this.asAccurate ();
			else if (this.isAtLeast ())
				this.asAtLeast ();
			else if (this.isUnknownVariant ())
				return ;
			else
				throw ocean.common.Err.errM (this);
		}

		public override System.String ToString ()
		{
			// Each payload variant prints as its name with the payload in parentheses, using the
			// payload's own ToString, for example accurate(...).
			if (this.isMultiple ())
				return new java.lang.StringBuffer ().append ("multiple(").append (this.asMultiple ()).append (")").ToString ();
			else if (this.isAccurate ())
				return "accurate(" + this.asAccurate () + ")";
			else if (this.isAtLeast ())
				return "atLeast(" + this.asAtLeast () + ")";
			else if (this.isUnknownVariant ())
				return "unknownVariant";
			else
				throw SchemaException.err ();
		}

		public virtual bool eq (RSLineSpacing obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;

			// Two values are equal only if the variant and the payload match; two unknownVariant
			// values are equal through the null branch.
			return variant == obj.variant && (value == null? obj.value == null: obj.value != null && value.Equals (obj.value));
		}

		public override bool Equals (System.Object obj)
		{
			return obj is RSLineSpacing && this.eq ((RSLineSpacing) obj);
		}

		public override int GetHashCode ()
		{
			if (this.hash == 0)
			{
				// Gives each code a distinct seed: code 0 gives 1601, code 1 gives 1*(1-79)+1601 =
				// 1523, code 2 gives 1447, and code 3 gives 1373.
				int hashAcc = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					System.Object o = this.value;
					hashAcc ^= (o is System.String? StringImpl.hashCode ((System.String) o): ObjectImpl.hashCode (o));
				}
				else
					hashAcc ^= TYPE_HASH;
				this.hash = (hashAcc != 0 ? hashAcc : TYPE_HASH);
			}

			return this.hash;
		}

		public virtual SchemaTraverser traverser ()
		{
			return new SchemaTraverser (new VariantTraverserImpl (this));
		}

		public static RSLineSpacing.Constr constructor ()
		{
			return new RSLineSpacing.Constr ();
		}

		public class VariantTraverserImpl : VariantTraverser
		{
			private RSLineSpacing enclosing;

			public VariantTraverserImpl (RSLineSpacing enclosing)
			{
				this.enclosing = enclosing;
			}

			/// <summary>
			/// Returns null for unknownVariant because that variant has no payload to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue ()
			{
				if (this.enclosing.isMultiple ())
					return new SchemaTraverser (SimpleVal.createDouble (this.enclosing.asMultiple ()));
				else if (this.enclosing.isAccurate ())
					return this.enclosing.asAccurate ().traverser ();
				else if (this.enclosing.isAtLeast ())
					return this.enclosing.asAtLeast ().traverser ();
				else if (this.enclosing.isUnknownVariant ())
					return null;
				else
					throw SchemaException.err ();
			}

			public virtual System.String getVariantName ()
			{
				if (this.enclosing.isMultiple ())
					return "multiple";
				else if (this.enclosing.isAccurate ())
					return "accurate";
				else if (this.enclosing.isAtLeast ())
					return "atLeast";
				else if (this.enclosing.isUnknownVariant ())
					return "unknownVariant";
				else
					throw SchemaException.err ();
			}
		}
        #endregion

		#region Constructors
		/// <summary>
		/// A constructor for RSLineSpacing
		/// 
		/// See Also:
		/// RSLineSpacing
		/// </summary>
		public class Constr
		{
			private SimpleConstr multipleConstr;
			private Length.Constr accurateConstr;
			private Length.Constr atLeastConstr;
			/// <summary>
			/// Stays -1 until a variant is picked, then holds the chosen code from 0 to 3.
			/// </summary>
			private int chosen;
			private RSLineSpacing resultOrNull;

			public Constr ()
			{
				this.multipleConstr = null;
				this.accurateConstr = null;
				this.atLeastConstr = null;
				this.chosen = - 1;
				this.resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped ()
			{
				return new UntypedConstr (new VariantConstrImpl (this));
			}

			/// <summary>
			/// Works only after done has run; repeated calls return the same instance.
			/// </summary>
			public virtual RSLineSpacing dispose ()
			{
				SchemaException.ensure (resultOrNull != null);
				return resultOrNull;
			}

			public class VariantConstrImpl : VariantConstr
			{
				private RSLineSpacing.Constr enclosing;

				public VariantConstrImpl (RSLineSpacing.Constr enclosing)
				{
					this.enclosing = enclosing;
				}

				public virtual UntypedConstr typedVariantConstr (System.String variantName)
				{
					// A variant can be picked only once, and only the three payload variants are
					// accepted here; unknownVariant must be picked through untypedVariantConstr.
					SchemaException.ensure (this.enclosing.chosen == - 1);
					if (variantName.Equals ("multiple"))
					{
						this.enclosing.chosen = 0;
						this.enclosing.multipleConstr = SimpleConstr.create ();
						return new UntypedConstr (this.enclosing.multipleConstr);
					}
					else if (variantName.Equals ("accurate"))
					{
						this.enclosing.chosen = 1;
						this.enclosing.accurateConstr = Length.constructor ();
						return this.enclosing.accurateConstr.asUntyped ();
					}
					else if (variantName.Equals ("atLeast"))
					{
						this.enclosing.chosen = 2;
						this.enclosing.atLeastConstr = Length.constructor ();
						return this.enclosing.atLeastConstr.asUntyped ();
					}
					else
						throw SchemaException.err ();
				}

				public virtual void untypedVariantConstr (System.String variantName)
				{
					SchemaException.ensure (this.enclosing.chosen == - 1);
					if (variantName.Equals ("unknownVariant"))
						this.enclosing.chosen = 3;
					else
						throw SchemaException.err ();
				}

				public virtual void done ()
				{
					SchemaException.ensure (this.enclosing.resultOrNull == null);
					// If no variant was picked, chosen is -1 and falls to default, which throws; a
					// second call to done fails the ensure above.
					switch (this.enclosing.chosen)
					{
					case 0:
						this.enclosing.resultOrNull = RSLineSpacing.createMultiple (this.enclosing.multipleConstr.dispose ().asDouble ());
						break;
					case 1:
						this.enclosing.resultOrNull = RSLineSpacing.createAccurate (this.enclosing.accurateConstr.dispose ());
						break;
					case 2:
						this.enclosing.resultOrNull = RSLineSpacing.createAtLeast (this.enclosing.atLeastConstr.dispose ());
						break;
					case 3:
						this.enclosing.resultOrNull = RSLineSpacing.createUnknownVariant ();
						break;
					default:
						throw SchemaException.err ();
					}
				}
			}
		}
        #endregion
	}
}
