/*
 * Defines two immutable schema value types and one schema holder. Length pairs a double with a
 * required unit string. LineStyle is a closed set of six shared variant instances. Each type has a
 * traverser that reads it field by field or by variant name, and a Constr builder that rebuilds it
 * from the same shape. A caller fills a Constr through asUntyped, calls done, then dispose to get
 * the value; Length's builder takes its two fields in order, value then unit, and LineStyle's
 * builder takes exactly one variant name.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformat.types.@base
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Length : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(Length));

		public const string TYPE_NAME = "Length";
		private const int TYPE_HASH = -2022496506;

		/// <summary>
		/// Cached hash code; zero means it has not been computed yet (see GetHashCode).
		/// </summary>
		private int hash;

		private readonly double value;
		private readonly string unit;

		private Length(double value, string unit) : base()
		{
			hash = 0;
			this.value = value;
			this.unit = unit;
		}

		/// <summary>
		/// A Length is made only here or by the setters, which build new instances; a null unit
		/// fails the ensure check before construction.
		/// </summary>
		public static Length create(double value, string unit)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(unit != null);
			return new Length(value, unit);
		}

		public virtual double getValue()
		{
			return value;
		}

		public virtual string getUnit()
		{
			return unit;
		}

		/// <summary>
		/// Returns a new instance that keeps the current unit; this instance is never modified.
		/// </summary>
		public virtual Length setValue(double value)
		{
			SchemaException.ensure(true);
			return new Length(value, unit);
		}

		public virtual Length setUnit(string unit)
		{
			SchemaException.ensure(unit != null);
			return new Length(value, unit);
		}

		public override bool Equals(object obj)
		{
			return obj is Length obj2 && eq(obj2);
		}

		/// <summary>
		/// Returns false for null and true at once for the same reference; otherwise compares value
		/// and unit field by field.
		/// </summary>
		public virtual bool eq(Length obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqValue(this, obj) && eqUnit(this, obj);
		}

		private static bool eqValue(Length o1, Length o2)
		{
			double value = o1.getValue();
			double value2 = o2.getValue();
			// Plain double comparison, so NaN never equals NaN and 0.0 equals -0.0.
			return value == value2;
		}

		/// <summary>
		/// Two null units count as equal; otherwise both must be non-null and equal as strings.
		/// </summary>
		private static bool eqUnit(Length o1, Length o2)
		{
			string unit = o1.getUnit();
			string unit2 = o2.getUnit();
			if (unit == null)
			{
				if (unit2 != null)
				{
					return false;
				}
			}
			else if (unit2 == null || !StringImpl.equals(unit, unit2))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A value of 2.5 with unit "cm" gives {value=2.5, unit=cm}.
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer;
			(stringBuffer = new StringBuffer()).append("{");
			stringBuffer.append("value=");
			stringBuffer.append(getValue());
			stringBuffer.append(", ");
			stringBuffer.append("unit=");
			stringBuffer.append(getUnit());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Computed once and kept in hash. A result of zero is replaced by TYPE_HASH, so the cache
		/// holds a non-zero value and the mix is not repeated on later calls.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = TYPE_HASH;
				num ^= (Utilities.doubleToInt(value) ^ Utilities.doubleToInt(value * int.MinValue)) - 1593319903;
				num ^= StringImpl.hashCode(unit) - 605604140;
				hash = ((num != 0) ? num : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// The traverser exposes field index 0 as the value and index 1 as the unit.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldsTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(41)]
		public class Constr
		{
			private int next;
			private bool isDone;
			private SimpleConstr valueConstrOrNull;
			private SimpleConstr unitConstrOrNull;
			private double valueVal;
			private string unitVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				valueConstrOrNull = null;
				unitConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldsConstr(this));
			}

			/// <summary>
			/// Valid only after FieldsConstr.done has set isDone. The result is built through
			/// create, so the unit null check applies again.
			/// </summary>
			public virtual Length dispose()
			{
				SchemaException.ensure(isDone);
				return Length.create(valueVal, unitVal);
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]

			public class FieldsConstr : StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr constr;

				/// <summary>
				/// Closes the field builder opened by the last nextFieldConstr call and stores its
				/// result. next minus one names that field: -1 means none was opened yet, 0 the
				/// value, 1 the unit, and any other value throws.
				/// </summary>
				private void disposePrevious()
				{
					switch (constr.next - 1)
					{
					default:
						throw SchemaException.err();
					case 0:
						SchemaException.ensure(constr.valueConstrOrNull != null);
						constr.valueVal = constr.valueConstrOrNull.dispose().asDouble();
						constr.valueConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(constr.unitConstrOrNull != null);
						constr.unitVal = constr.unitConstrOrNull.dispose().asString();
						constr.unitConstrOrNull = null;
						break;
					case -1:
						break;
					}
				}

				/// <summary>
				/// Closes the previous field, then opens the next one. On the first call next is 0:
				/// nothing is closed, next becomes 1 and the value builder opens. On the second
				/// call the value is stored, next becomes 2 and the unit builder opens. A third
				/// call stores the unit and then throws, because index 2 has no field.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					int result = constr.next;
					constr.next = result + 1;
					switch (result)
					{
					default:
						throw SchemaException.err();
					case 0:
						constr.valueConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(constr.valueConstrOrNull);
					case 1:
						constr.unitConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(constr.unitConstrOrNull);
					}
				}

				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					constr.next = constr.next + 1;
					throw SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires both fields to have been opened (next is 2) and the builder not yet
				/// finished. It then closes the unit builder, so unitVal is set before isDone lets
				/// dispose proceed. A second call to done fails the first check.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!constr.isDone);
					SchemaException.ensure(constr.next == 2);
					this.disposePrevious();
					constr.isDone = true;
				}

				public FieldsConstr(Constr constr) : base()
				{
					this.constr = constr;
					if (constr == null)
					{
						ObjectImpl.getClass(constr);
					}
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]

		public class FieldsTraverser : StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private Length length;

			/// <summary>
			/// Index 0 gives the value as a double and index 1 the unit as a string, matching the
			/// builder's field order; any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				default:
					throw SchemaException.err();
				case 0:
					return new SchemaTraverser(SimpleVal.createDouble(length.getValue()));
				case 1:
					return new SchemaTraverser(SimpleVal.createString(length.getUnit()));
				}
			}

			/// <summary>
			/// No field of Length has a default, so every index reports false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldsTraverser(Length length) : base()
			{
				this.length = length;
				if (length == null)
				{
					ObjectImpl.getClass(length);
				}
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LineStyle : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(LineStyle));
		public const string TYPE_NAME = "LineStyle";
		private const int TYPE_HASH = 196834813;

		/// <summary>
		/// The private constructor is called only here, so these six instances are the only
		/// LineStyle values and every factory returns one of them.
		/// </summary>
		private static readonly LineStyle CONST_NONE = new LineStyle(0);
		private static readonly LineStyle CONST_SOLID = new LineStyle(1);
		private static readonly LineStyle CONST_DOTTED = new LineStyle(2);
		private static readonly LineStyle CONST_DASHED = new LineStyle(3);
		private static readonly LineStyle CONST_DOTDASH = new LineStyle(4);
		private static readonly LineStyle CONST_UNKNOWNVARIANT = new LineStyle(5);

		private readonly int variant;

		private LineStyle(int variant) : base()
		{
			this.variant = variant;
		}

		public static LineStyle createNone()
		{
			return CONST_NONE;
		}

		public static LineStyle createSolid()
		{
			return CONST_SOLID;
		}

		public static LineStyle createDotted()
		{
			return CONST_DOTTED;
		}

		public static LineStyle createDashed()
		{
			return CONST_DASHED;
		}

		public static LineStyle createDotdash()
		{
			return CONST_DOTDASH;
		}

		public static LineStyle createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Throws Err.errM when the variant is none of the six known ones.
		/// </summary>
		public virtual void match()
		{
			if (!isNone() && !isSolid() && !isDotted() && !isDashed() && !isDotdash() && !isUnknownVariant())
			{
				throw Err.errM(this);
			}
		}

		public virtual bool isNone()
		{
			return variant == 0;
		}

		public virtual bool isSolid()
		{
			return variant == 1;
		}

		public virtual bool isDotted()
		{
			return variant == 2;
		}

		public virtual bool isDashed()
		{
			return variant == 3;
		}

		public virtual bool isDotdash()
		{
			return variant == 4;
		}

		public virtual bool isUnknownVariant()
		{
			return variant == 5;
		}

		public override string ToString()
		{
			// These names match the ones untypedVariantConstr accepts, so a printed name can be
			// parsed back to the same variant.
			return isNone() ? "none" : (isSolid() ? "solid" : (isDotted() ? "dotted" : (isDashed() ? "dashed" : (isDotdash() ? "dotdash" : (isUnknownVariant() ? "unknownVariant" : throw SchemaException.err())))));
		}

		/// <summary>
		/// Compares variant numbers, not references.
		/// </summary>
		public virtual bool eq(LineStyle obj)
		{
			if (obj == null)
			{
				return false;
			}
			return variant == obj.variant;
		}

		public override bool Equals(object obj)
		{
			return obj is LineStyle obj2 && eq(obj2);
		}

		public override int GetHashCode()
		{
			// Depends only on variant, which is consistent with eq. For variant 2: 2 * (2 - 79) +
			// 1601 = 1447, which is then XORed with TYPE_HASH.
			return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantsTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]

		public class VariantsTraverser : VariantTraverser
		{
			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private LineStyle lineStyle;

			/// <summary>
			/// No variant carries a payload, so there is no value to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}

			public virtual string getVariantName()
			{
				return lineStyle.isNone() ? "none" : (lineStyle.isSolid() ? "solid" : (lineStyle.isDotted() ? "dotted" : (lineStyle.isDashed() ? "dashed" : (lineStyle.isDotdash() ? "dotdash" : (lineStyle.isUnknownVariant() ? "unknownVariant" : throw SchemaException.err())))));
			}

			public VariantsTraverser(LineStyle lineStyle) : base()
			{
				this.lineStyle = lineStyle;
				if (lineStyle == null)
				{
					ObjectImpl.getClass(lineStyle);
				}
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[JavaFlags(41)]
		public class Constr
		{
			private int chosen;
			private LineStyle resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantsConstr(this));
			}

			/// <summary>
			/// Fails unless done has already produced a result.
			/// </summary>
			public virtual LineStyle dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[InnerAttribute]
			public class VariantsConstr : VariantConstr
			{
				[JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr constr;

				/// <summary>
				/// No variant takes a payload, so a request for a payload builder throws.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(string variantName)
				{
					// Only one variant name may be given per builder, so a second call fails here.
					// A name that matches none of the six throws.
					SchemaException.ensure(constr.chosen == -1);
					if (StringImpl.equals(variantName, "none"))
					{
						constr.chosen = 0;
						return;
					}
					if (StringImpl.equals(variantName, "solid"))
					{
						constr.chosen = 1;
						return;
					}
					if (StringImpl.equals(variantName, "dotted"))
					{
						constr.chosen = 2;
						return;
					}
					if (StringImpl.equals(variantName, "dashed"))
					{
						constr.chosen = 3;
						return;
					}
					if (StringImpl.equals(variantName, "dotdash"))
					{
						constr.chosen = 4;
						return;
					}
					if (StringImpl.equals(variantName, "unknownVariant"))
					{
						constr.chosen = 5;
						return;
					}
					throw SchemaException.err();
				}

				public virtual void done()
				{
					// Fails if done has already run. Maps chosen to the shared instance; if no
					// name was given, chosen is still -1 and the default branch throws.
					SchemaException.ensure(constr.resultOrNull == null);
					switch (constr.chosen)
					{
					default:
						throw SchemaException.err();
					case 0:
						constr.resultOrNull = LineStyle.createNone();
						break;
					case 1:
						constr.resultOrNull = LineStyle.createSolid();
						break;
					case 2:
						constr.resultOrNull = LineStyle.createDotted();
						break;
					case 3:
						constr.resultOrNull = LineStyle.createDashed();
						break;
					case 4:
						constr.resultOrNull = LineStyle.createDotdash();
						break;
					case 5:
						constr.resultOrNull = LineStyle.createUnknownVariant();
						break;
					}
				}

				public VariantsConstr(Constr constr) : base()
				{
					this.constr = constr;
					if (constr == null)
					{
						ObjectImpl.getClass(constr);
					}
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

	}
	/// <summary>
	/// Holds only a Schema built from this class and has no fields or behaviour of its own.
	/// </summary>
	public class MetaSchemaBaseTypes   
	{
		public static readonly Schema SCHEMA = new Schema(typeof(MetaSchemaBaseTypes));

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
