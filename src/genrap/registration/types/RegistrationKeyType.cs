/*
 * Represents a closed set of three key kinds (sdk, genrap, special) as immutable objects that
 * carry only an int variant code. The create methods hand out one shared instance per variant.
 * Equality, hashing and ToString all branch on that code. Constr rebuilds a value from its name:
 * asUntyped wraps the builder in a VariantConstrImpl, untypedVariantConstr records the chosen
 * variant once, done turns it into the shared instance, and dispose hands that instance back.
 * VariantTraverserImpl goes the other way and reports a value's variant name to a SchemaTraverser.
 */
using System;
using OC = com.ms.vjsharp.cor;
using VJ = com.ms.vjsharp;
namespace genrap.registration.types
{
	[OC.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RegistrationKeyType : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RegistrationKeyType));
		public const String TYPE_NAME = "RegistrationKeyType";
		private const int TYPE_HASH = 114442016;
		/// <summary>
		/// One shared instance per variant. Equality still compares the variant code rather than
		/// the reference, so a copy made through MemberwiseClone also equals its constant.
		/// </summary>
		private static readonly RegistrationKeyType CONST_SDK = new RegistrationKeyType(0);
		private static readonly RegistrationKeyType CONST_GENRAP = new RegistrationKeyType(1);
		private static readonly RegistrationKeyType CONST_SPECIAL = new RegistrationKeyType(2);

		/// <summary>
		/// The variant code is 0 for sdk, 1 for genrap and 2 for special. Constr.chosen and every
		/// name switch in this class use the same numbering.
		/// </summary>
		private readonly int variant;

		private RegistrationKeyType(int variant)
		{
			this.variant = variant;
		}


		public static RegistrationKeyType createSdk() { return CONST_SDK; }
		public static RegistrationKeyType createGenrap() { return CONST_GENRAP; }
		public static RegistrationKeyType createSpecial() { return CONST_SPECIAL; }

		/// <summary>
		/// Returns normally for any of the three known codes; any other code throws the object
		/// built by Err.errM. Callers can use it as an exhaustiveness check.
		/// </summary>
		public virtual void match()
		{
			if (this.isSdk()) { return; }
			if (this.isGenrap()) { return; }
			if (this.isSpecial()) { return; }

			throw ocean.common.Err.errM(this);
		}

		public virtual bool isSdk()
		{
			return (this.variant == 0);
		}

		public virtual bool isGenrap()
		{
			return (this.variant == 1);
		}

		public virtual bool isSpecial()
		{
			return (this.variant == 2);
		}


		public override String ToString()
		{
			if (this.isSdk()) { return "sdk"; }
			if (this.isGenrap()) { return "genrap"; }
			if (this.isSpecial()) { return "special"; }
			throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// Compares only the variant codes, and a null argument gives false.
		/// </summary>
		public virtual bool eq(RegistrationKeyType obj)
		{
			if (obj == null) { return false; }
			return (this.variant == obj.variant);
		}

		public override bool Equals(Object obj)
		{
			return (obj is RegistrationKeyType) && (this.eq((RegistrationKeyType)obj));
		}

		/// <summary>
		/// Addition binds tighter than ^, so the result is (v*(v-79)+1601) XOR TYPE_HASH. For sdk
		/// (v=0) that is 1601, for genrap 1*(-78)+1601=1523, and for special 2*(-77)+1601=1447,
		/// each XORed with TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}


		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new RegistrationKeyType.VariantTraverserImpl(this));
		}

		/// <summary>
		/// A single-use builder. chosen stays -1 until a variant name is given, and resultOrNull
		/// stays null until done runs.
		/// </summary>
		[OC.JavaFlags(41)]
		public class Constr
		{
			private int chosen;
			private RegistrationKeyType resultOrNull;

			[OC.JavaFlags(2)]
			public Constr()
			{
				this.chosen = -1;
				this.resultOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new RegistrationKeyType.Constr.VariantConstrImpl(this));
			}

			/// <summary>
			/// Valid only after done has stored a result. Because it does not clear resultOrNull,
			/// repeated calls return the same shared instance.
			/// </summary>
			public virtual RegistrationKeyType dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}

			[OC.JavaFlags(4227073)]
			public override String ToString()
			{
				return VJ.lang.ObjectImpl.jloToString(this);
			}

			[OC.JavaFlags(4227077)]
			[OC.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				VJ.lang.ObjectImpl.clone(this);

				return base.MemberwiseClone();
			}

			[OC.InnerAttribute]
			[OC.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[OC.JavaFlags(32)]
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[OC.JavaFlags(32770)]
				private RegistrationKeyType.Constr owner;

				/// <summary>
				/// No variant carries a payload, so asking for a typed sub-constructor always
				/// throws.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(String variantName)
				{
					throw schema.runtime.err.SchemaException.err();
				}

				public virtual void untypedVariantConstr(String variantName)
				{
					// chosen must still be -1, so a second name on the same builder fails. An
					// unrecognised name throws before any assignment and leaves chosen at -1.
					schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
					// Names must match the ToString strings exactly, because String.Equals is
					// ordinal and case-sensitive. A null name fails on the Equals call.
					if (variantName.Equals("sdk")) { this.owner.chosen = 0; }
					else if (variantName.Equals("genrap")) { this.owner.chosen = 1; }
					else if (variantName.Equals("special")) { this.owner.chosen = 2; }
					else { throw schema.runtime.err.SchemaException.err(); }
				}

				public virtual void done()
				{
					// done can run only once per builder. If no name was recorded, chosen is still
					// -1 and the default branch throws.
					schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);

					switch (this.owner.chosen) {
						case 0:
							this.owner.resultOrNull = RegistrationKeyType.createSdk();
							break;
						case 1:
							this.owner.resultOrNull = RegistrationKeyType.createGenrap();
							break;
						case 2:
							this.owner.resultOrNull = RegistrationKeyType.createSpecial();
							break;
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}

				public VariantConstrImpl(RegistrationKeyType.Constr owner)
				{
					this.owner = owner;
					// A null owner is dereferenced here, so it fails with NullReferenceException
					// at construction rather than during a later call.
					if (owner == null) { owner.GetType(); }
				}

				[OC.JavaFlags(4227073)]
				public override String ToString()
				{
					return VJ.lang.ObjectImpl.jloToString(this);
				}

				[OC.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[OC.JavaFlags(4227077)]
				public virtual Object MemberwiseClone()
				{
					VJ.lang.ObjectImpl.clone(this);

					return base.MemberwiseClone();
				}

			} // end VariantConstrImpl
		} // end Constr


		[OC.InnerAttribute]
		[OC.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[OC.JavaFlags(32)]
		public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[OC.JavaFlags(32770)]
			private RegistrationKeyType value;

			/// <summary>
			/// The variants have no payload, so there is never a nested value to traverse.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				return null;
			}

			/// <summary>
			/// Uses the same names that untypedVariantConstr accepts, so a traversed name can be
			/// fed back through Constr.
			/// </summary>
			public virtual String getVariantName()
			{
				if (this.value.isSdk()) { return "sdk"; }
				if (this.value.isGenrap()) { return "genrap"; }
				if (this.value.isSpecial()) { return "special"; }

				throw schema.runtime.err.SchemaException.err();
			}

			public VariantTraverserImpl(RegistrationKeyType value)
			{
				this.value = value;
				// A null value fails here at construction instead of in getVariantName.
				if (value == null) { value.GetType(); }
			}

			[OC.JavaFlags(4227073)]
			public override String ToString()
			{
				return VJ.lang.ObjectImpl.jloToString(this);
			}

			[OC.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[OC.JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				VJ.lang.ObjectImpl.clone(this);

				return base.MemberwiseClone();
			}

		} // end VariantTraverserImpl

		/// <summary>
		/// Entry point for rebuilding a value: call asUntyped on the result, name a variant, call
		/// done, then call dispose.
		/// </summary>
		[OC.JavaFlags(25)]
		public static RegistrationKeyType.Constr constructor()
		{
			return new RegistrationKeyType.Constr();
		}

		[OC.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[OC.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			VJ.lang.ObjectImpl.clone(this);

			return base.MemberwiseClone();
		}
	}
}
