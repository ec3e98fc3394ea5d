/*
 * Defines an immutable value that is exactly one of three variants: a colour string (variant 0),
 * an RSChartImage (variant 1), or a value-less unknownVariant (variant 2). The create methods
 * build instances, and the isX/asX pairs test and read them, with asX throwing SchemaException on
 * the wrong variant. Equality and hashing combine the variant number with the payload. A traverser
 * exposes the active variant's name and value to the schema runtime. Constr does the reverse: a
 * caller picks one variant by name, fills its sub-constructor, calls done, and then reads the
 * result with dispose.
 */
using schema;

namespace genrap.fileformat.types.document
{
	using @string = System.String;

	using Schema = schema.runtime.types.Schema;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using VariantTraverser = schema.runtime.accessors.traversers.VariantTraverser;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using ocean.common;
	using schema.runtime;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using schema.runtime.err;
	using SchemaJavaWrapper = schema.runtime.wrapper.SchemaJavaWrapper;

	public class RSChartBackground : ImmObject
	{
		public static readonly Schema SCHEMA = SchemaJavaWrapper.wrap((new SchemaLoad(typeof(RSChartBackground))));

		public const string TYPE_NAME = "RSChartBackground";

		private const int TYPE_HASH = -1425600725;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so the
		/// cache fills at most once.
		/// </summary>
		private int hash;

		/// <summary>
		/// Single shared instance for the unknownVariant case, so createUnknownVariant returns the
		/// same object each time.
		/// </summary>
		private static readonly RSChartBackground CONST_UNKNOWNVARIANT = new RSChartBackground(2);

		private readonly int variant;
		private readonly object value;


		/// <summary>
		/// Used only for the payload-free unknownVariant, so value stays null here.
		/// </summary>
		private RSChartBackground(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Every payload variant must carry a non-null value; a null argument makes ensure throw
		/// SchemaException.
		/// </summary>
		private RSChartBackground(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		/// <summary>
		/// @return new instance of variant color with given value 
		/// @throws SchemaException when <code>value</code> is <code>null</code> 
		/// </summary>
		public static RSChartBackground createColor(@string value)
		{
			return new RSChartBackground(0, value);
		}

		/// <summary>
		/// @return new instance of variant image with given value 
		/// @throws SchemaException when <code>value</code> is <code>null</code> 
		/// </summary>
		public static RSChartBackground createImage(RSChartImage value)
		{
			return new RSChartBackground(1, value);
		}
		/// <summary>
		/// @return instance of variant unknownVariant 
		/// </summary>
		public static RSChartBackground createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}


		/// <summary>
		/// Builds the RSChartImage first, so a null data argument fails in RSChartImage.create
		/// before any background exists.
		/// </summary>
		public static RSChartBackground mkImage(int width, int heigth, SchemaBinary data)
		{
			return RSChartBackground.createImage(RSChartImage.create(width, heigth, data));
		}

		public virtual bool isColor()
		{
			return variant == 0;
		}

		public virtual @string asColor()
		{
			SchemaException.ensure(isColor());
			// value is a non-null string for the colour variant, so the concatenation returns its
			// text.
			return "" + value;
		}

		public virtual bool isImage()
		{
			return variant == 1;
		}

		public virtual RSChartImage asImage()
		{
			SchemaException.ensure(isImage());
			return ((RSChartImage)value);
		}

		public virtual bool isUnknownVariant()
		{
			return variant == 2;
		}

		//------------------------------------------------------------
		// match
		//------------------------------------------------------------


		public virtual void match()
		{
			if (isColor())
			{
			}
			else if (isImage())
			{
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// in fact invokes asY()
		/// </summary>
		public virtual void matchUnpack()
		{
			// The asX results are discarded; only the variant checks inside them run.
			if (isColor())
			{
				this.asColor();
			}
			else if (isImage())
			{
				this.asImage();
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		//------------------------------------------------------------
		// toString, eq, hashCode
		//------------------------------------------------------------


		public override @string ToString()
		{
			if (isColor())
			{
				// For example, a colour "red" prints as color(red), and an image prints as
				// image(...) using RSChartImage.ToString.
				return "color" + "(" + this.asColor() + ")";
			}
			else if (isImage())
			{
				return "image" + "(" + this.asImage() + ")";
			}
			else if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		/// <summary>
		/// Two backgrounds are equal when their variant numbers match and their payloads compare
		/// equal with Equals; for two unknownVariant instances, both payloads are null and so they
		/// are equal.
		/// </summary>
		public virtual bool eq(RSChartBackground obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				if (value == null)
				{
					return obj.value == null;
				}
				return obj.value != null && value.Equals(obj.value);
			}
			return false;
		}
		public override bool Equals(object obj)
		{
			return obj is RSChartBackground && eq((RSChartBackground)obj);
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Gives each variant its own seed: 0 gives 1601, 1 gives 1523, and 2 gives 1447.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					h ^= value.GetHashCode();
				}
				else
				{
					// Only unknownVariant reaches this branch, so its hash is 1447 XOR TYPE_HASH.
					h ^= TYPE_HASH;
				}
				// A computed 0 is replaced by TYPE_HASH so that the cache check above still works.
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}

		internal class VariantTraverserImpl : VariantTraverser
		{
			private readonly RSChartBackground outerInstance;

			public VariantTraverserImpl(RSChartBackground outerInstance)
			{
				this.outerInstance = outerInstance;
			}

			public virtual SchemaTraverser tryGetValue()
			{
				if (outerInstance.isColor())
				{
					return new SchemaTraverser(SimpleVal.createString(outerInstance.asColor()));
				}
				else if (outerInstance.isImage())
				{
					return outerInstance.asImage().traverser();
				}
				else if (outerInstance.isUnknownVariant())
				{
					// unknownVariant has no payload, so there is nothing to traverse.
					return null;
				}
				else
				{
					throw SchemaException.err();
				}
			}

			public virtual @string getVariantName()
			{
				if (outerInstance.isColor())
				{
					return "color";
				}
				else if (outerInstance.isImage())
				{
					return "image";
				}
				else if (outerInstance.isUnknownVariant())
				{
					return "unknownVariant";
				}
				else
				{
					throw SchemaException.err();
				}
			}
		}

		public class Constr
		{
			/// <summary>
			/// Only the sub-constructor for the chosen variant is ever created; the other one stays
			/// null.
			/// </summary>
			internal SimpleConstr colorConstr;
			internal RSChartImage.Constr imageConstr;
			/// <summary>
			/// -1 until a variant is chosen, then 0, 1 or 2 to match the variant numbers used by
			/// the outer class.
			/// </summary>
			private int chosen;

			private RSChartBackground resultOrNull;

			public Constr()
			{
				colorConstr = null;
				imageConstr = null;
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			internal class VariantConstrImpl : VariantConstr
			{
				private readonly RSChartBackground.Constr outerInstance;

				public VariantConstrImpl(RSChartBackground.Constr outerInstance)
				{
					this.outerInstance = outerInstance;
				}

				public virtual UntypedConstr typedVariantConstr(@string variantName)
				{
					// Only one variant may be chosen per constructor; a second choice throws.
					SchemaException.ensure(outerInstance.chosen == -1);
					if (variantName.Equals("color"))
					{
						outerInstance.chosen = 0;
						outerInstance.colorConstr = SimpleConstr.create();
						return new UntypedConstr(outerInstance.colorConstr);
					}
					else if (variantName.Equals("image"))
					{
                        outerInstance.chosen = 1;
                        outerInstance.imageConstr = RSChartImage.constructor();
						return outerInstance.imageConstr.asUntyped();
					}
					else
					{
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Handles the variant that has no payload, so no sub-constructor is returned.
				/// </summary>
				public virtual void untypedVariantConstr(@string variantName)
				{
					SchemaException.ensure(outerInstance.chosen == -1);
					if (variantName.Equals("unknownVariant"))
					{
						outerInstance.chosen = 2;
					}
					else
					{
						throw SchemaException.err();
					}
				}

				public virtual void done()
				{
					// done may succeed only once. The chosen sub-constructor must be filled before
					// done, because done calls its dispose here.
					SchemaException.ensure(outerInstance.resultOrNull == null);
					switch (outerInstance.chosen)
					{
						case 0:
							outerInstance.resultOrNull = RSChartBackground.createColor(outerInstance.colorConstr.dispose().asString());
							break;
						case 1:
							outerInstance.resultOrNull = RSChartBackground.createImage(outerInstance.imageConstr.dispose());
							break;
						case 2:
							outerInstance.resultOrNull = RSChartBackground.createUnknownVariant();
							break;
						default:
							throw SchemaException.err();
					}
				}
			}

			/// <summary>
			/// Throws until done has stored a result; later calls return the same instance.
			/// </summary>
			public virtual RSChartBackground dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return this.resultOrNull;
			}
		}

		public static RSChartBackground.Constr constructor()
		{
			return new RSChartBackground.Constr();
		}
	}

}
