/*
 * Defines an immutable three-way alignment value backed by an int variant, with one shared
 * instance per alignment. The nested Constr builder takes a variant name through its untyped
 * VariantConstrImpl view and maps it to 0, 1 or 2. Its done step turns that number into the
 * matching shared instance, which dispose then returns. VariantTraverserImpl goes the other way
 * and reports the name of an instance. ToString, the builder and the traverser all use the names
 * top, bottom and middle, so a name read by the traverser and fed back to the builder yields the
 * same instance.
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

namespace genrap.fileformatold.types.document
{
	/// <summary>
	/// Immutable choice of top, bottom or middle alignment with no payload. Variant 0 is top, 1
	/// bottom and 2 middle.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSVAlign : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSVAlign));

		public const string TYPE_NAME = "RSVAlign";

		private const int TYPE_HASH = 55378384;

		/// <summary>
		/// Each alignment has one shared instance, so the create methods never allocate.
		/// </summary>
		private static readonly RSVAlign CONST_TOP = new RSVAlign(0);

		private static readonly RSVAlign CONST_BOTTOM = new RSVAlign(1);

		private static readonly RSVAlign CONST_MIDDLE = new RSVAlign(2);

		/// <summary>
		/// Holds only 0, 1 or 2, because the private constructor is called only by the three
		/// constants.
		/// </summary>
		private readonly int variant;

		private RSVAlign(int variant)
		{
			this.variant = variant;
		}

		public static RSVAlign createTop()
		{
			return CONST_TOP;
		}

		public static RSVAlign createBottom()
		{
			return CONST_BOTTOM;
		}

		public static RSVAlign createMiddle()
		{
			return CONST_MIDDLE;
		}

		/// <summary>
		/// Returns for any of the three variants and throws through Err.errM for any other value.
		/// </summary>
		public virtual void match()
		{
			if (isTop() || isBottom() || isMiddle())
				return;

			throw Err.errM(this);
		}

		public virtual bool isTop()
		{
			return variant == 0;
		}

		public virtual bool isBottom()
		{
			return variant == 1;
		}

		public virtual bool isMiddle()
		{
			return variant == 2;
		}

		public override string ToString()
		{
			if (isTop())
				return "top";

			if (isBottom())
				return "bottom";

			if (isMiddle())
				return "middle";

			throw SchemaException.err();
		}

		public virtual bool eq(RSVAlign obj)
		{
			if (obj == null)
				return false;

			// Comparing the variant is enough because no alignment carries a payload.
			return variant == obj.variant;
		}

		public override bool Equals(object obj)
		{
			if (obj is RSVAlign)
				return eq((RSVAlign) obj);
			return false;
		}

		/// <summary>
		/// Addition binds tighter than ^, so the value is (variant*(variant-79)+1601) ^ TYPE_HASH.
		/// Variant 1 gives 1523 ^ TYPE_HASH and variant 2 gives 1447 ^ TYPE_HASH, so the three
		/// hashes differ.
		/// </summary>
		public override int GetHashCode()
		{
			// Computed from the variant alone: 0 gives 1601 ^ TYPE_HASH. No caching is needed
			// because nothing else feeds the hash.
			return variant*(variant - 79) + 1601 ^ TYPE_HASH;
		}

		/// <summary>
		/// Each call wraps this instance in a new traverser, which reads the variant through the is
		/// methods.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}

		/// <summary>
		/// A builder is used in this order: untypedVariantConstr once, done once, then dispose.
		/// </summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Stays -1 until a name is accepted, then uses the same numbering as variant.
			/// </summary>
			private int chosen;

			/// <summary>
			/// Set only by done. Until then dispose fails its ensure.
			/// </summary>
			private RSVAlign resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				chosen = -1;
				resultOrNull = null;
			}

			/// <summary>
			/// Every untyped view wraps this same builder, so all views share chosen and
			/// resultOrNull.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			/// <summary>
			/// Nothing is cleared here, so repeated calls after done all return the same shared
			/// instance.
			/// </summary>
			public virtual RSVAlign dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class VariantConstrImpl : VariantConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				Constr owner;

				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					// Every alignment is a bare name, so asking for a variant with a payload
					// always fails.
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(string variantName)
				{
					// The variant can be chosen only once per builder.
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "top"))
					{
						owner.chosen = 0;
						return;
					}
					if (StringImpl.equals(variantName, "bottom"))
					{
						owner.chosen = 1;
						return;
					}
					if (StringImpl.equals(variantName, "middle"))
					{
						owner.chosen = 2;
						return;
					}
					// An unknown name leaves chosen at -1, so the ensure still passes on a later
					// call with a valid name.
					throw SchemaException.err();
				}

				public virtual void done()
				{
					// done may run only once; calling it a second time fails instead of
					// overwriting the result.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case 0:
							owner.resultOrNull = RSVAlign.createTop();
							return;
						case 1:
							owner.resultOrNull = RSVAlign.createBottom();
							return;
						case 2:
							owner.resultOrNull = RSVAlign.createMiddle();
							return;
						default:
							break;
					}
					// Reached when done is called before any variant was chosen.
					throw SchemaException.err();
				}

				public VariantConstrImpl(Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						object o = ObjectImpl.getClass(owner);
					}
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		/// <summary>
		/// Keeps no copy of the variant and asks the owner on every call.
		/// </summary>
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[JavaFlags(32)]
		public class VariantTraverserImpl : VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			RSVAlign owner;

			public virtual SchemaTraverser tryGetValue()
			{
				// Always null, since no alignment carries a payload.
				return null;
			}

			/// <summary>
			/// Names are checked in the same order as ToString, so both produce the same text for
			/// an instance.
			/// </summary>
			public virtual string getVariantName()
			{
				if (owner.isTop())
					return "top";
				if (owner.isBottom())
					return "bottom";
				if (owner.isMiddle())
					return "middle";
				throw SchemaException.err();
			}

			public VariantTraverserImpl(RSVAlign owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					object o = ObjectImpl.getClass(owner);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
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
