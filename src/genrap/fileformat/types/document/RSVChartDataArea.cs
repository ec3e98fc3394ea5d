using System;

using genrap.fileformat.types.@base;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using boolean = System.Boolean;

namespace genrap.fileformat.types.document
{
	/**
	 * Auto-generated class for a struct
	 * <BR><BR>
	 * All fields are readonly; changes are made through explicit
	 * "set" methods that return a new instance.
	 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSVChartDataArea
		: ImmObject
	{
		// The struct's "schema" 
		public static readonly Schema SCHEMA = new Schema(typeof(RSVChartDataArea));

		// For when being serialized in XML contexts
		public const String TYPE_NAME = "RSVChartDataArea";

		// Hash for entire type (based on all fields, and names of type
		// and of protocol). If some field types change, or order or 
		// names of fields or name of type itself, the type hash will 
		// change, and type incompatibilities will be instantly detected.
		private const int TYPE_HASH = (int)(-1599652576);

		// Cached hash (0 if not yet computed)
		private int hash = 0;

		// Fields
		private readonly RSAreaFill background;
		private readonly RSBorderLine hGridStyle;
		private readonly RSBorderLine vGridStyle;
		private readonly boolean hGridVisible;
		private readonly boolean vGridVisible;

		// Main private constructor.
		private RSVChartDataArea
		(
			RSAreaFill background,
			RSBorderLine hGridStyle,
			RSBorderLine vGridStyle,
			boolean hGridVisible,
			boolean vGridVisible
		)
		{
			// Assign fields
			this.background = background;
			this.hGridStyle = hGridStyle;
			this.vGridStyle = vGridStyle;
			this.hGridVisible = hGridVisible;
			this.vGridVisible = vGridVisible;
		} // constructor

		// All args constructor 
		public static RSVChartDataArea create
		(
			RSAreaFill background,
			RSBorderLine hGridStyle,
			RSBorderLine vGridStyle,
			boolean hGridVisible,
			boolean vGridVisible
		)
		{
			// Check for nulls
			SchemaException.ensure(background != null);
			
			// Every object field must be non-null; the hash code and traversal dereference these
			// without checks, so a null here would surface later as an exception far from the
			// caller.
			SchemaException.ensure(hGridStyle != null);
			
			SchemaException.ensure(vGridStyle != null);
			
			// The two boolean fields have no null or enum range to check, so both of these checks
			// always pass.
			SchemaException.ensure(true);

			// Check no bad enum values
			SchemaException.ensure(true);

			// Called from only one public place, so no need to make copies.
			return new RSVChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
		} // constructor

		// Getters
		public virtual RSAreaFill getBackground() 
		{ 
			return background;
		}

		public virtual RSBorderLine getHGridStyle() 
		{ 
			return hGridStyle;
		}

		public virtual RSBorderLine getVGridStyle() 
		{ 
			return vGridStyle;
		}

		public virtual boolean getHGridVisible() 
		{ 
			return hGridVisible;
		}

		public virtual boolean getVGridVisible() 
		{ 
			return vGridVisible;
		}

		// Setters
		public virtual RSVChartDataArea setBackground(RSAreaFill background)
		{
			// Check for nulls
			SchemaException.ensure(background != null);
			
			// set
			return new RSVChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
		}

		/// <summary>
		/// Returns a new instance; the receiver is left unchanged.
		/// </summary>
		public virtual RSVChartDataArea setHGridStyle(RSBorderLine hGridStyle)
		{
			// Check for nulls
			SchemaException.ensure(hGridStyle != null);
			
			// set
			return new RSVChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
		}

		public virtual RSVChartDataArea setVGridStyle(RSBorderLine vGridStyle)
		{
			// Check for nulls
			SchemaException.ensure(vGridStyle != null);
			
			// set
			return new RSVChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
		}

		public virtual RSVChartDataArea setHGridVisible(boolean hGridVisible)
		{
			// Check no bad enum value
			SchemaException.ensure(true);

			// set
			return new RSVChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
		}

		public virtual RSVChartDataArea setVGridVisible(boolean vGridVisible)
		{
			// Check no bad enum value
			SchemaException.ensure(true);

			// set
			return new RSVChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
		}

		// Value-based equality
		public override boolean Equals(Object obj)
		{
			// Instances of any other type, and null, compare unequal.
			return (obj is RSVChartDataArea) && eq((RSVChartDataArea)obj);
		} // Equals method

		// Value-based equality 
		public virtual boolean eq(RSVChartDataArea obj)
		{
			// if the other is null, answer false
			if (obj == null) 
			{
				return false;
			}
			// if the other is this object, definitely return true
			if (this == obj) 
			{
				return true;
			}
			// all fields must match
			return eqBackground(this, obj)
				&& eqHGridStyle(this, obj)
				&& eqVGridStyle(this, obj)
				&& eqHGridVisible(this, obj)
				&& eqVGridVisible(this, obj);
		} // eq method

		private static boolean eqBackground(RSVChartDataArea o1, RSVChartDataArea o2)
		{
			RSAreaFill v1 = o1.getBackground();
			RSAreaFill v2 = o2.getBackground();
			// Both sides null count as equal; this branch cannot arise for objects built by create
			// or the setters, which reject nulls.
			return (v1 == null) 
				? (v2 == null) 
				: (v2 != null && v1.eq(v2));
		}

		private static boolean eqHGridStyle(RSVChartDataArea o1, RSVChartDataArea o2)
		{
			RSBorderLine v1 = o1.getHGridStyle();
			RSBorderLine v2 = o2.getHGridStyle();
			return (v1 == null) 
				? (v2 == null) 
				: (v2 != null && v1.eq(v2));
		}

		private static boolean eqVGridStyle(RSVChartDataArea o1, RSVChartDataArea o2)
		{
			RSBorderLine v1 = o1.getVGridStyle();
			RSBorderLine v2 = o2.getVGridStyle();
			return (v1 == null) 
				? (v2 == null) 
				: (v2 != null && v1.eq(v2));
		}

		private static boolean eqHGridVisible(RSVChartDataArea o1, RSVChartDataArea o2)
		{
			boolean v1 = o1.getHGridVisible();
			boolean v2 = o2.getHGridVisible();
			return (v1 == v2);
		}

		private static boolean eqVGridVisible(RSVChartDataArea o1, RSVChartDataArea o2)
		{
			boolean v1 = o1.getVGridVisible();
			boolean v2 = o2.getVGridVisible();
			return (v1 == v2);
		}

		/**
		 * Standard way in GenRap to express any value as a string
		 */
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("background=");
			buf.append(getBackground());
			buf.append(", ");
			buf.append("hGridStyle=");
			buf.append(getHGridStyle());
			buf.append(", ");
			buf.append("vGridStyle=");
			buf.append(getVGridStyle());
			buf.append(", ");
			buf.append("hGridVisible=");
			buf.append(getHGridVisible());
			buf.append(", ");
			buf.append("vGridVisible=");
			buf.append(getVGridVisible());
			buf.append("}");
			return buf.ToString();
		}

		/**
		 * Mix the hashes of all fields, each with padding, into the hash
		 * of the complete type (with all implied fields and names
		 * and protocol names)
		 */
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starting from the type hash keeps structurally equal values of different record
				// types from hashing alike.
				int code = TYPE_HASH;
				// The added constant differs per field, so two fields with equal hashes do not
				// cancel each other out under XOR.
				code ^= background.GetHashCode() + (int)868316798; 
				code ^= hGridStyle.GetHashCode() + (int)-2078608429; 
				code ^= vGridStyle.GetHashCode() + (int)-534830203; 
				// Each boolean mixes in one of two different constants, so swapping the true and
				// false states of the two flags gives different hashes.
				code ^= hGridVisible ? (int)1959052820 : (int)-1959052821; 
				code ^= vGridVisible ? (int)-528756410 : (int)528756409; 
				// Zero marks "not yet computed", so a mix that lands on zero is replaced by the
				// type hash; otherwise the hash would be recomputed on every call.
				hash = (code == 0) ? TYPE_HASH : code;
			}
			return hash;
		}

		// Make a traverser
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new TraverserImpl(this));
		}

		// Make a typed constructor
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to be handed out; it also tells which nested builder is
			/// still open.
			/// </summary>
			private int next = 0;
			private boolean isDone = false;

			private RSAreaFill.Constr backgroundConstrOrNull = null;
			private RSBorderLine.Constr hGridStyleConstrOrNull = null;
			private RSBorderLine.Constr vGridStyleConstrOrNull = null;
			private SimpleConstr hGridVisibleConstrOrNull = null;
			private SimpleConstr vGridVisibleConstrOrNull = null;

			private RSAreaFill backgroundVal;
			private RSBorderLine hGridStyleVal;
			private RSBorderLine vGridStyleVal;
			private boolean hGridVisibleVal;
			private boolean vGridVisibleVal;

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ConstrImpl(this));
			}

			public virtual RSVChartDataArea dispose()
			{
				// Only a builder already marked done can produce a value, and the values then pass
				// through the same null checks as a direct create call.
				SchemaException.ensure(this.isDone);
				return RSVChartDataArea.create(
					backgroundVal,
					hGridStyleVal,
					vGridStyleVal,
					hGridVisibleVal,
					vGridVisibleVal
				);
			}

			/**
			 * Inner class for the typed constructor
			 */
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class ConstrImpl
				: StructConstr
			{
				// The outer class
				private readonly Constr outer;

				private void disposePrevious()
				{
					// The field to finish is the one handed out by the last call, one behind the
					// counter; with a counter of zero nothing has been handed out yet.
					switch (outer.next - 1)
					{
					case -1: // beginning
						break;
					case 0:
						SchemaException.ensure(outer.backgroundConstrOrNull != null);
						// The nested builder is finished here and its result stored, then dropped
						// so a repeated pass cannot finish it twice.
						outer.backgroundVal = outer.backgroundConstrOrNull.dispose();
						outer.backgroundConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(outer.hGridStyleConstrOrNull != null);
						outer.hGridStyleVal = outer.hGridStyleConstrOrNull.dispose();
						outer.hGridStyleConstrOrNull = null;
						break;
					case 2:
						SchemaException.ensure(outer.vGridStyleConstrOrNull != null);
						outer.vGridStyleVal = outer.vGridStyleConstrOrNull.dispose();
						outer.vGridStyleConstrOrNull = null;
						break;
					case 3:
						SchemaException.ensure(outer.hGridVisibleConstrOrNull != null);
						// The simple builder yields an untyped value, which must be read as a
						// boolean to match this field.
						outer.hGridVisibleVal = outer.hGridVisibleConstrOrNull.dispose().asBool();
						outer.hGridVisibleConstrOrNull = null;
						break;
					case 4:
						SchemaException.ensure(outer.vGridVisibleConstrOrNull != null);
						outer.vGridVisibleVal = outer.vGridVisibleConstrOrNull.dispose().asBool();
						outer.vGridVisibleConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					}
				}

				// Get the constr for the next field to be set, and note
				// that it must have that field set before any next field constr is got.
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// Fields are handed out strictly in declaration order, index 0 to 4; asking
					// past the last field throws.
					switch (outer.next++)
					{
					case 0:
						outer.backgroundConstrOrNull = RSAreaFill.constructor();
						return outer.backgroundConstrOrNull.asUntyped();
					case 1:
						outer.hGridStyleConstrOrNull = RSBorderLine.constructor();
						return outer.hGridStyleConstrOrNull.asUntyped();
					case 2:
						outer.vGridStyleConstrOrNull = RSBorderLine.constructor();
						return outer.vGridStyleConstrOrNull.asUntyped();
					case 3:
						outer.hGridVisibleConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(outer.hGridVisibleConstrOrNull);
					case 4:
						outer.vGridVisibleConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(outer.vGridVisibleConstrOrNull);
					default:
						throw SchemaException.err();
					}
				}

				// Recover present value of field if already set else skip optional field
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					// No field of this type is optional, so every call here throws, though only
					// after the counter has already been advanced.
					switch (outer.next++)
					{
					default:
						throw SchemaException.err();
					}
				}

				// Recover present value of field if already set else skip defaulted field
				public virtual void skipNextDefField()
				{
					// No field has a default value, so skipping one is never allowed.
					throw SchemaException.err();
				}

				// Declare done, throw if not all fields set
				public virtual void done()
				{
					SchemaException.ensure(!outer.isDone);
					// All five fields must have been requested before finishing; the last one is
					// still open and is finished by the next call.
					SchemaException.ensure(outer.next == 5);
					this.disposePrevious();
					outer.isDone = true;
				}
				public ConstrImpl(Constr outer)
				{
					this.outer = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
					}
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			} //class constrimpl
		}

		/**
		 * Inner class for the traverser
		 */
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class TraverserImpl
			: StructTraverser
		{
			// The outer class
			private readonly RSVChartDataArea outer;

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0: 
					return outer.getBackground().traverser();
				case 1: 
					return outer.getHGridStyle().traverser();
				case 2: 
					return outer.getVGridStyle().traverser();
				case 3: 
					// Booleans have no traverser of their own, so they are wrapped as simple
					// values.
					return new SchemaTraverser(SimpleVal.createBool(outer.getHGridVisible()));
				case 4: 
					return new SchemaTraverser(SimpleVal.createBool(outer.getVGridVisible()));
				default:
					throw SchemaException.err();
				}
			}

			public virtual boolean isDefault(int fieldIndex)
			{
				// No field has a default, so every field is always written out.
				return false;
			}
			public TraverserImpl(RSVChartDataArea outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		} //class traverserimpl
	} // class
}
