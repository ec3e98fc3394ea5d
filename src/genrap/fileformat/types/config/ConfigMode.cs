/*
 * An immutable three-way choice (readOnly, readWrite, unknownVariant) stored as a variant number
 * 0, 1 or 2. The create methods hand out shared static instances, and equality and hashing depend
 * only on that number. ChoiceTraverser reports the variant's name and has no payload. Constr
 * rebuilds a value from a name: ChoiceConstr.untypedVariantConstr records the chosen index, done()
 * maps it to the matching singleton, and dispose() returns it. ToString, getVariantName and
 * untypedVariantConstr use the same three names, so a traversed value can be reconstructed from
 * its name.
 */
using System.ComponentModel;

using com.ms.vjsharp.cor;

using com.ms.vjsharp.lang;

using ocean.common;

using schema.runtime.accessors.constructors;

using schema.runtime.accessors.traversers;

using schema.runtime.datatypes;

using schema.runtime.err;

using schema.runtime.types;

namespace genrap.fileformat.types.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ConfigMode : schema.runtime.datatypes.ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(ConfigMode));
		public const string TYPE_NAME = "ConfigMode";
		private const int TYPE_HASH = -1470194651;
		/// <summary>
		/// The constructor is private and is called only here, so every instance holds variant 0, 1
		/// or 2 and the create methods return these shared objects.
		/// </summary>
		private static readonly ConfigMode CONST_READONLY = new ConfigMode(0);
		private static readonly ConfigMode CONST_READWRITE = new ConfigMode(1);
		private static readonly ConfigMode CONST_UNKNOWNVARIANT = new ConfigMode(2);
		private readonly int variant;
		private ConfigMode(int variant) : base()
		{
			this.variant = variant;
		}

		public static ConfigMode createReadOnly()
		{
			return ConfigMode.CONST_READONLY;
		}

		public static ConfigMode createReadWrite()
		{
			return ConfigMode.CONST_READWRITE;
		}

		public static ConfigMode createUnknownVariant()
		{
			return ConfigMode.CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Rejects, through Err.errM, any variant outside the three known ones.
		/// </summary>
		public virtual void match()
		{
			if (!this.isReadOnly() && !this.isReadWrite() && !this.isUnknownVariant())
			{
				throw Err.errM(this);
			}
		}

		public virtual bool isReadOnly()
		{
			return this.variant == 0;
		}

		public virtual bool isReadWrite()
		{
			return this.variant == 1;
		}

		public virtual bool isUnknownVariant()
		{
			return this.variant == 2;
		}

		public override string ToString()
		{
			if (this.isReadOnly())
			{
				return "readOnly";
			}
			if (this.isReadWrite())
			{
				return "readWrite";
			}
			if (this.isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(ConfigMode obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Compares the variant number rather than the reference, so equal variants match even
			// if they are different objects.
			return this.variant == obj.variant;
		}

		public override bool Equals(object obj)
		{
			bool result;
			if (!(obj is ConfigMode) || !this.eq((ConfigMode)obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public override int GetHashCode()
		{
			// Computed as (variant * (variant - 79) + 1601) XOR TYPE_HASH, with XOR applied last.
			// The inner values are 1601 for readOnly, 1*(-78)+1601 = 1523 for readWrite, and
			// 2*(-77)+1601 = 1447 for unknownVariant, so the three hashes differ.
			int result = this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
			return result;
		}

		public virtual SchemaTraverser traverser()
		{
			VariantTraverser choiceTraverser = new ConfigMode.ChoiceTraverser(this);
			return new SchemaTraverser(choiceTraverser);
		}

		[JavaFlags(25)]
		public static ConfigMode.Constr constructor()
		{
			return new ConfigMode.Constr();
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			object obj = ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// -1 until untypedVariantConstr records a variant; then 0, 1 or 2, in the same
			/// numbering as ConfigMode.variant.
			/// </summary>
			private int chosen;
			private ConfigMode resultOrNull;
			[JavaFlags(2)]
			public Constr() : base()
			{
				this.chosen = -1;
				this.resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				ConfigMode.Constr.ChoiceConstr choiceConstr = new ConfigMode.Constr.ChoiceConstr(this);
				return new UntypedConstr(choiceConstr);
			}

			/// <summary>
			/// Valid only after ChoiceConstr.done() has stored a singleton; repeated calls return
			/// that same object.
			/// </summary>
			public virtual ConfigMode dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				object obj = ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(32), InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class ChoiceConstr : VariantConstr
			{
				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private ConfigMode.Constr owner;
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					// None of the variants carries a value, so asking for a payload constructor
					// always fails; untypedVariantConstr is the only way to choose.
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(string variantName)
				{
					// Only one variant may be chosen per builder. Names must match exactly:
					// "readWrite" sets chosen to 1, and done() then stores the readWrite
					// singleton, while any other string is rejected.
					SchemaException.ensure(this.owner.chosen == -1);
					if (StringImpl.equals(variantName, "readOnly"))
					{
						this.owner.chosen = 0;
					}
					else if (StringImpl.equals(variantName, "readWrite"))
					{
						this.owner.chosen = 1;
					}
					else if (StringImpl.equals(variantName, "unknownVariant"))
					{
						this.owner.chosen = 2;
					}
					else
					{
						throw SchemaException.err();
					}
				}

				public virtual void done()
				{
					// done() may run only once. If no variant was chosen, chosen is still -1,
					// matches no case and falls through to the error.
					SchemaException.ensure(this.owner.resultOrNull == null);
					int chosen = this.owner.chosen;
					switch (chosen)
					{
						case 0:
						{
							this.owner.resultOrNull = ConfigMode.createReadOnly();
							return;
						}
						case 1:
						{
							this.owner.resultOrNull = ConfigMode.createReadWrite();
							return;
						}
						case 2:
						{
							this.owner.resultOrNull = ConfigMode.createUnknownVariant();
							return;
						}
					}
					throw SchemaException.err();
				}

				public ChoiceConstr(ConfigMode.Constr owner) : base()
				{
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
					this.owner = owner;
				}

				[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					object obj = ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaFlags(32), InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class ChoiceTraverser : VariantTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private ConfigMode owner;
			public virtual SchemaTraverser tryGetValue()
			{
				// No variant has a payload, so there is never a value to traverse.
				return null;
			}

			/// <summary>
			/// Returns the same names that untypedVariantConstr accepts, so a name read here
			/// rebuilds an equal ConfigMode.
			/// </summary>
			public virtual string getVariantName()
			{
				if (this.owner.isReadOnly())
				{
					return "readOnly";
				}
				if (this.owner.isReadWrite())
				{
					return "readWrite";
				}
				if (this.owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}

			public ChoiceTraverser(ConfigMode owner) : base()
			{
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
				this.owner = owner;
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				object obj = ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
