/*
 * Models a choice between two named values, showImageSizeDialog and unknownVariant, that carry no
 * data. Each value is one shared instance holding an integer tag, 0 or 1. Values are built by
 * name: constructor() gives a Constr, and asUntyped() wraps it in a VariantBuilder. On that
 * builder, untypedVariantConstr records the tag, done picks the matching shared instance, and
 * dispose then returns it. Traverser reads a value back as its name. Equality and hashing depend
 * only on the tag, and building, traversing and ToString all use the same name strings, so a name
 * survives a round trip.
 */
using System.ComponentModel;
using genrap.fileformat.ui;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.ui
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ImageAction : ImmObject
	{
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Tag recorded by the builder. The value -1 means no name has been given yet, which
			/// makes done fail in its default branch.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Stays null until done succeeds, so dispose cannot return a value before building has
			/// finished.
			/// </summary>
			private ImageAction resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				this.chosen = -1;
				this.resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((VariantConstr) new ImageAction.Constr.VariantBuilder(this));
			}

			/// <summary>
			/// Last step of building. It must come after the builder from asUntyped has received a
			/// name and run done; otherwise the ensure check throws.
			/// </summary>
			public virtual ImageAction dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone((object) this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString((object) this);
			}

			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class VariantBuilder : VariantConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private ImageAction.Constr owner;

				/// <summary>
				/// Neither variant holds a value, so asking to build one with a typed payload is
				/// always rejected.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(string variantName)
				{
					// A builder accepts a single name. A second call fails here because chosen is
					// no longer -1. An unrecognised name throws and leaves chosen unchanged.
					SchemaException.ensure(this.owner.chosen == -1);
					if (StringImpl.equals(variantName, (object) "showImageSizeDialog"))
						this.owner.chosen = 0;
					else if (StringImpl.equals(variantName, (object) "unknownVariant"))
						this.owner.chosen = 1;
					else
						throw SchemaException.err();
				}

				public virtual void done()
				{
					// done may run only once per Constr, because a repeat finds the result already
					// set.
					SchemaException.ensure(this.owner.resultOrNull == null);
					switch (this.owner.chosen)
					{
						case 0:
							this.owner.resultOrNull = ImageAction.createShowImageSizeDialog();
							break;
						case 1:
							this.owner.resultOrNull = ImageAction.createUnknownVariant();
							break;
						default:
							throw SchemaException.err();
					}
				}

				public VariantBuilder(ImageAction.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
						ObjectImpl.getClass((object) owner);
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone((object) this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString((object) this);
				}
			}
		}

		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[JavaFlags(32)]
		public class Traverser : VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private ImageAction value;

			/// <summary>
			/// Variants hold no value, so there is nothing to traverse beneath the name and null is
			/// returned.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return (SchemaTraverser) null;
			}

			public virtual string getVariantName()
			{
				if (this.value.isShowImageSizeDialog())
					return "showImageSizeDialog";
				else if (this.value.isUnknownVariant())
					return "unknownVariant";
				else
					throw SchemaException.err();
			}

			public Traverser(ImageAction value)
			{
				this.value = value;
				if (value == null)
					ObjectImpl.getClass((object) value);
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone((object) this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString((object) this);
			}
		}

		public static readonly Schema SCHEMA = new Schema(typeof(ImageAction));
		public const string TYPE_NAME = "ImageAction";
		private const int TYPE_HASH = -982709423;
		/// <summary>
		/// These two objects are the only instances of the type, since the private constructor is
		/// called only here. The create methods return them instead of allocating, so tag 0 and tag
		/// 1 each map to one object.
		/// </summary>
		private static readonly ImageAction CONST_SHOWIMAGESIZEDIALOG = new ImageAction(0);
		private static readonly ImageAction CONST_UNKNOWNVARIANT = new ImageAction(1);
		private readonly int variant;

		private ImageAction(int variant)
		{
			this.variant = variant;
		}

		public static ImageAction createShowImageSizeDialog()
		{
			return ImageAction.CONST_SHOWIMAGESIZEDIALOG;
		}

		public static ImageAction createUnknownVariant()
		{
			return ImageAction.CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Throws unless the tag matches a known variant. With only the two instances above in
		/// existence, the check passes.
		/// </summary>
		public virtual void match()
		{
			if (!this.isShowImageSizeDialog() && !this.isUnknownVariant())
				throw Err.errM((object) this);
		}

		public virtual bool isShowImageSizeDialog()
		{
			int a;
			if (this.variant != 0)
				a = 0;
			else
				a = 1;
			return a != 0;
		}

		public virtual bool isUnknownVariant()
		{
			return (this.variant == 1 ? 1 : 0) != 0;
		}

		public override string ToString()
		{
			if (this.isShowImageSizeDialog())
				return "showImageSizeDialog";
			else if (this.isUnknownVariant())
				return "unknownVariant";
			else
				throw SchemaException.err();
		}

		/// <summary>
		/// Compares tags only; a null argument gives false rather than throwing.
		/// </summary>
		public virtual bool eq(ImageAction obj)
		{
			if (obj == null)
				return false;
			return (this.variant == obj.variant ? 1 : 0) != 0;
		}

		public override bool Equals(object obj)
		{
			int a;
			if (!(obj is ImageAction) || !this.eq((ImageAction) obj))
				a = 0;
			else
				a = 1;
			return a != 0;
		}

		public override int GetHashCode()
		{
			// Multiplication binds before addition and addition before XOR, so this computes
			// (v*(v-79)+1601) ^ TYPE_HASH. For tag 0 that is 1601 ^ TYPE_HASH, and for tag 1 it is
			// (1*-78+1601) = 1523 ^ TYPE_HASH. Equal tags therefore give equal hashes, as Equals
			// requires.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual SchemaTraverser traverser()
		{
			// Wraps this value so generic schema code can read its variant name through Traverser.
			return new SchemaTraverser((VariantTraverser) new ImageAction.Traverser(this));
		}

		[JavaFlags(25)]
		public static ImageAction.Constr constructor()
		{
			return new ImageAction.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone((object) this);
			return base.MemberwiseClone();
		}
	}
}
