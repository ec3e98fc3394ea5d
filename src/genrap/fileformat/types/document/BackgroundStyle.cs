using System;
using genrap.fileformat.types.@base;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{
	public class BackgroundStyle : ImmObject
	{
		public const string TYPE_NAME = "BackgroundStyle";
		/// <summary>
		/// Used in GetHashCode in two places: it is mixed in when there is no payload, and it
		/// replaces a zero result.
		/// </summary>
		private const int TYPE_HASH = 305044739;

		public static readonly Schema SCHEMA = new Schema(typeof(BackgroundStyle));

		/// <summary>
		/// Tag values are 0 for solidFill, 1 for gradientFill, 2 for imageBackground and 3 for
		/// unknownVariant; every test, unpack and switch below relies on this numbering.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// Null only for the unknown variant, because the two-argument constructor rejects null.
		/// </summary>
		private readonly object value;

		/// <summary>
		/// Zero means the hash has not been computed yet.
		/// </summary>
		private int hash;

		/// <summary>
		/// Called only with tag 3, to build the shared unknown-variant instance.
		/// </summary>
		private BackgroundStyle(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private BackgroundStyle(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		/// <summary>
		/// variant: solidFill( <= | Color | => )
		/// </summary>
		public static BackgroundStyle createSolidFill(Color value)
		{
			return new BackgroundStyle(0, value);
		}

		/// <summary>
		/// variant: gradientFill( <= | Gradient | => )
		/// </summary>
		public static BackgroundStyle createGradientFill(Gradient value)
		{
			return new BackgroundStyle(1, value);
		}

		/// <summary>
		/// variant: imageBackground( <= | RSWallpaper | => )
		/// </summary>
		public static BackgroundStyle createImageBackground(RSWallpaper value)
		{
			return new BackgroundStyle(2, value);
		}

		/// <summary> variant: unknownVariant </summary>
		public static BackgroundStyle createUnknownVariant()
		{
			// Always returns the same shared instance, so all unknown-variant values are
			// reference-equal.
			return BackgroundStyle.CONST_UNKNOWNVARIANT;
		}

		private static readonly BackgroundStyle CONST_UNKNOWNVARIANT = new BackgroundStyle(3);

		/// <summary>
		/// Builds the Gradient from the two strings, then wraps it as a gradient fill.
		/// </summary>
		public static BackgroundStyle mkGradientFill(String color1, String color2)
		{
			return createGradientFill(Gradient.create(color1, color2));
		}

		public static BackgroundStyle mkImageBackground(RSImage image, Positioning positioning)
		{
			return createImageBackground(RSWallpaper.create(image, positioning));
		}

		/// <summary> boolean test for variant: solidFill( <= | Color | => ) </summary>
		public virtual bool isSolidFill()
		{
			return this.variant == 0;
		}

		/// <summary>
		/// Unpacking Color out of variant: solidFill( <= | Color | => )
		/// </summary>
		public virtual Color asSolidFill()
		{
			// Throws through ensure if the tag is not solidFill, so callers should test with
			// isSolidFill first.
			SchemaException.ensure(this.isSolidFill());
			return Equals(this.value, null) ? null : (Color)this.value;
		}

		/// <summary> boolean test for variant: gradientFill( <= | Gradient | => ) </summary>
		public virtual bool isGradientFill()
		{
			return this.variant == 1;
		}

		/// <summary>
		/// Unpacking Gradient out of variant: gradientFill( <= | Gradient | => )
		/// </summary>
		public virtual Gradient asGradientFill()
		{
			SchemaException.ensure(this.isGradientFill());
			return Equals(this.value, null) ? null : (Gradient)this.value;
		}

		/// <summary> boolean test for variant: imageBackground( <= | RSWallpaper | => ) </summary>
		public virtual bool isImageBackground()
		{
			return this.variant == 2;
		}

		/// <summary>
		/// Unpacking RSWallpaper out of variant: imageBackground( <= | RSWallpaper | => )
		/// </summary>
		public virtual RSWallpaper asImageBackground()
		{
			SchemaException.ensure(this.isImageBackground());
			return Equals(this.value, null) ? null : (RSWallpaper)this.value;
		}

		/// <summary> boolean test for variant: unknownVariant </summary>
		public virtual bool isUnknownVariant()
		{
			return this.variant == 3;
		}

		/// <summary>
		/// Makes no changes in any case and throws only when the tag is outside 0 to 3.
		/// </summary>
		public virtual void match()
		{
			if (this.isSolidFill())
			{
				return;
			}

			if (this.isGradientFill())
			{
				return;
			}

			if (this.isImageBackground())
			{
				return;
			}

			if (this.isUnknownVariant())
			{
				return;
			}

			throw global::ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Calls the as* accessor for the current case, so the cast of the stored value is carried
		/// out.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isSolidFill())
			{
				this.asSolidFill();
			}
			else if (this.isGradientFill())
			{
				this.asGradientFill();
			}
			else if (this.isImageBackground())
			{
				this.asImageBackground();
			}
			else if (this.isUnknownVariant())
			{
			}
			else
			{
				throw global::ocean.common.Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (this.isSolidFill())
			{
				// For a solid fill this gives "solidFill(" followed by the Color's ToString text
				// and ")".
				return "solidFill" + "(" + this.asSolidFill() + ")";
			}

			if (this.isGradientFill())
			{
				return "gradientFill" + "(" + this.asGradientFill() + ")";
			}

			if (this.isImageBackground())
			{
				return "imageBackground" + "(" + this.asImageBackground() + ")";
			}

			if (this.isUnknownVariant())
			{
				return "unknownVariant";
			}

			throw SchemaException.err();
		}

		/// <summary>
		/// Two values are equal when their tags match and their payloads are both null or compare
		/// equal by Equals; a null argument gives false.
		/// </summary>
		public virtual bool eq(BackgroundStyle obj)
		{
			if (Equals(obj, null))
			{
				return false;
			}

			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}

			// For example, two gradient fills built from equal Gradients are equal even when they
			// are different objects, while a solid fill never equals a gradient fill.
			if (this.variant == obj.variant && (Equals(this.value, null) ? Equals(obj.value, null) : (!Equals(obj.value, null) && this.value.Equals(obj.value))))
			{
				return true;
			}

			return false;
		}

		public override bool Equals(object obj)
		{
			return obj is BackgroundStyle && this.eq((BackgroundStyle)obj);
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Per-tag seed: tag 0 gives 0*(0-79)+1601 = 1601, tag 1 gives 1*(-78)+1601 = 1523,
				// tag 2 gives 2*(-77)+1601 = 1447, and tag 3 gives 3*(-76)+1601 = 1373.
				int result = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object value = this.value;
					// String payloads are hashed through StringImpl and other payloads through
					// ObjectImpl.
					result ^= ((!(value is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(value) : com.ms.vjsharp.lang.StringImpl.hashCode((string)value));
				}
				else
				{
					result ^= BackgroundStyle.TYPE_HASH;
				}

				// A zero result is replaced by TYPE_HASH, because zero would mark the cache as
				// empty and cause a recompute on every call.
				this.hash = (result != 0) ? result : BackgroundStyle.TYPE_HASH;
			}

			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserAdapter(this));
		}

		public static Constr constructor()
		{
			return new Constr();
		}

		/// <summary>
		/// chosen stays -1 until a variant is picked, and resultOrNull stays null until done()
		/// runs. Only the nested constructor for the chosen variant is ever created.
		/// </summary>
		public class Constr
		{
			private Color.Constr solidFillConstr;

			private Gradient.Constr gradientFillConstr;

			private RSWallpaper.Constr imageBackgroundConstr;

			private int chosen;

			private BackgroundStyle resultOrNull;

			public Constr()
			{
				this.solidFillConstr = null;
				this.gradientFillConstr = null;
				this.imageBackgroundConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrAdapter(this));
			}

			/// <summary>
			/// Throws unless done() has already produced a result.
			/// </summary>
			public virtual BackgroundStyle dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}

			public class VariantConstrAdapter : VariantConstr
			{
				private Constr owner;

				/// <summary>
				/// Can be called only once per Constr. It records the tag, creates the payload's
				/// own constructor and returns it in untyped form so the caller can fill it before
				/// done(). An unrecognised name throws.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(String variantName)
				{
					SchemaException.ensure(this.owner.chosen == -1);
					if (variantName.Equals("solidFill"))
					{
						this.owner.chosen = 0;
						this.owner.solidFillConstr = Color.constructor();
						return this.owner.solidFillConstr.asUntyped();
					}

					if (variantName.Equals("gradientFill"))
					{
						this.owner.chosen = 1;
						this.owner.gradientFillConstr = Gradient.constructor();
						return this.owner.gradientFillConstr.asUntyped();
					}

					if (variantName.Equals("imageBackground"))
					{
						this.owner.chosen = 2;
						this.owner.imageBackgroundConstr = RSWallpaper.constructor();
						return this.owner.imageBackgroundConstr.asUntyped();
					}

					throw SchemaException.err();
				}

				/// <summary>
				/// Handles the only variant without a payload; any other name, or a second choice,
				/// throws.
				/// </summary>
				public virtual void untypedVariantConstr(String variantName)
				{
					SchemaException.ensure(this.owner.chosen == -1);
					if (variantName.Equals("unknownVariant"))
					{
						this.owner.chosen = 3;
						return;
					}

					throw SchemaException.err();
				}

				/// <summary>
				/// Can run only once. It disposes the chosen nested constructor and wraps its
				/// result in the matching variant; if no variant was chosen (-1), it throws.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(this.owner.resultOrNull == null);
					switch (this.owner.chosen)
					{
						case 0:
						{
							this.owner.resultOrNull = BackgroundStyle.createSolidFill(this.owner.solidFillConstr.dispose());
							break;
						}

						case 1:
						{
							this.owner.resultOrNull = BackgroundStyle.createGradientFill(this.owner.gradientFillConstr.dispose());
							break;
						}

						case 2:
						{
							this.owner.resultOrNull = BackgroundStyle.createImageBackground(this.owner.imageBackgroundConstr.dispose());
							break;
						}

						case 3:
						{
							this.owner.resultOrNull = BackgroundStyle.createUnknownVariant();
							break;
						}

						default:
						{
							throw SchemaException.err();
						}
					}
				}

				public VariantConstrAdapter(Constr owner)
				{
					this.owner = owner;
				}
			}
		}

		public class VariantTraverserAdapter : VariantTraverser
		{
			private BackgroundStyle style;

			/// <summary>
			/// Returns the payload's traverser, or null for the unknown variant because that case
			/// has no payload.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (this.style.isSolidFill())
				{
					return this.style.asSolidFill().traverser();
				}

				if (this.style.isGradientFill())
				{
					return this.style.asGradientFill().traverser();
				}

				if (this.style.isImageBackground())
				{
					return this.style.asImageBackground().traverser();
				}

				if (this.style.isUnknownVariant())
				{
					return null;
				}

				throw SchemaException.err();
			}

			/// <summary>
			/// Returns the same names that typedVariantConstr and untypedVariantConstr accept, so
			/// traversed output can be rebuilt through Constr.
			/// </summary>
			public virtual String getVariantName()
			{
				if (this.style.isSolidFill())
				{
					return "solidFill";
				}

				if (this.style.isGradientFill())
				{
					return "gradientFill";
				}

				if (this.style.isImageBackground())
				{
					return "imageBackground";
				}

				if (this.style.isUnknownVariant())
				{
					return "unknownVariant";
				}

				throw SchemaException.err();
			}

			public VariantTraverserAdapter(BackgroundStyle style)
			{
				this.style = style;
			}
		}
	}
}
