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
	public class RSVChartLabel
		: ImmObject
	{
		// The struct's "schema" 
		public static readonly Schema SCHEMA = new Schema(typeof(RSVChartLabel));

		// For when being serialized in XML contexts
		public const String TYPE_NAME = "RSVChartLabel";

		// Hash for entire type (based on all fields, and names of type
		// and of protocol). If some field types change, or order or 
		// names of fields or name of type itself, the type hash will 
		// change, and type incompatibilities will be instantly detected.
		private const int TYPE_HASH = (int)(-913207861);

		// Cached hash (0 if not yet computed)
		private int hash = 0;

		// Fields
		private readonly String text;
		private readonly RSFont font;

		// Main private constructor.
		private RSVChartLabel
		(
			String text,
			RSFont font
		)
		{
			// Assign fields
			this.text = text;
			this.font = font;
		} // constructor

		// All args constructor 
		public static RSVChartLabel create
		(
			String text,
			RSFont font
		)
		{
			// Check for nulls
			SchemaException.ensure(text != null);
			
			// Neither field may be null; the hash code dereferences the font and the traverser
			// wraps the text without checking.
			SchemaException.ensure(font != null);
			
			// Called from only one public place, so no need to make copies.
			return new RSVChartLabel(text, font);
		} // constructor

		// Getters
		public virtual String getText() 
		{ 
			return text;
		}

		public virtual RSFont getFont() 
		{ 
			return font;
		}

		// Setters
		public virtual RSVChartLabel setText(String text)
		{
			// Check for nulls
			SchemaException.ensure(text != null);
			
			// set
			return new RSVChartLabel(text, font);
		}

		/// <summary>
		/// Returns a new label with the new font; the receiver keeps its old value.
		/// </summary>
		public virtual RSVChartLabel setFont(RSFont font)
		{
			// Check for nulls
			SchemaException.ensure(font != null);
			
			// set
			return new RSVChartLabel(text, font);
		}

		// Value-based equality
		public override boolean Equals(Object obj)
		{
			// Any other type, including null, never compares equal.
			return (obj is RSVChartLabel) && eq((RSVChartLabel)obj);
		} // Equals method

		// Value-based equality 
		public virtual boolean eq(RSVChartLabel obj)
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
			return eqText(this, obj)
				&& eqFont(this, obj);
		} // eq method

		private static boolean eqText(RSVChartLabel o1, RSVChartLabel o2)
		{
			String v1 = o1.getText();
			String v2 = o2.getText();
			// Null sides compare equal to each other, although create and the setters never let a
			// null text through.
			return (v1 == null) 
				? (v2 == null) 
				: (v2 != null && StringImpl.equals(v1, v2));
		}

		private static boolean eqFont(RSVChartLabel o1, RSVChartLabel o2)
		{
			RSFont v1 = o1.getFont();
			RSFont v2 = o2.getFont();
			return (v1 == null) 
				? (v2 == null) 
				: (v2 != null && v1.eq(v2));
		}

		/**
		 * Standard way in GenRap to express any value as a string
		 */
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("text=");
			buf.append(getText());
			buf.append(", ");
			buf.append("font=");
			buf.append(getFont());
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
				int code = TYPE_HASH;
				// Each field adds its own constant before the XOR, so text and font hashes cannot
				// simply cancel.
				code ^= StringImpl.hashCode(text) + (int)-605642115; 
				code ^= font.GetHashCode() + (int)-606049889; 
				// Zero means "not yet computed", so a zero result is replaced by the type hash to
				// keep the cache working.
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
			private int next = 0;
			private boolean isDone = false;

			private SimpleConstr textConstrOrNull = null;
			private RSFont.Constr fontConstrOrNull = null;

			private String textVal;
			private RSFont fontVal;

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ConstrImpl(this));
			}

			public virtual RSVChartLabel dispose()
			{
				// Only a completed build can be turned into a label, and create then checks both
				// values for null.
				SchemaException.ensure(this.isDone);
				return RSVChartLabel.create(
					textVal,
					fontVal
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
					// Finishes the field handed out by the previous call, one behind the counter;
					// minus one means nothing was handed out yet.
					switch (outer.next - 1)
					{
					case -1: // beginning
						break;
					case 0:
						SchemaException.ensure(outer.textConstrOrNull != null);
						// The text arrives as a simple value and is read back as a string.
						outer.textVal = outer.textConstrOrNull.dispose().asString();
						outer.textConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(outer.fontConstrOrNull != null);
						outer.fontVal = outer.fontConstrOrNull.dispose();
						outer.fontConstrOrNull = null;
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
					// The text is handed out first and the font second; a third request throws.
					switch (outer.next++)
					{
					case 0:
						outer.textConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(outer.textConstrOrNull);
					case 1:
						outer.fontConstrOrNull = RSFont.constructor();
						return outer.fontConstrOrNull.asUntyped();
					default:
						throw SchemaException.err();
					}
				}

				// Recover present value of field if already set else skip optional field
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					// Neither field is optional, so this always throws after advancing the
					// counter.
					switch (outer.next++)
					{
					default:
						throw SchemaException.err();
					}
				}

				// Recover present value of field if already set else skip defaulted field
				public virtual void skipNextDefField()
				{
					// No field has a default, so a defaulted field can never be skipped.
					throw SchemaException.err();
				}

				// Declare done, throw if not all fields set
				public virtual void done()
				{
					SchemaException.ensure(!outer.isDone);
					// Both fields must have been requested; the font builder is still open and is
					// finished just below.
					SchemaException.ensure(outer.next == 2);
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
			private readonly RSVChartLabel outer;

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0: 
					// The string has no traverser of its own, so it is wrapped as a simple value.
					return new SchemaTraverser(SimpleVal.createString(outer.getText()));
				case 1: 
					return outer.getFont().traverser();
				default:
					throw SchemaException.err();
				}
			}

			public virtual boolean isDefault(int fieldIndex)
			{
				// Neither field has a default, so both are always written.
				return false;
			}
			public TraverserImpl(RSVChartLabel outer)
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
