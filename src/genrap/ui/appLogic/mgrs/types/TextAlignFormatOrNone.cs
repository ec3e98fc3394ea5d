/*
 * Represents text alignment with an explicit "none" option as five shared immutable constants
 * tagged 0 through 4: none, left, center, right and justify. Factories hand out those constants,
 * and the is predicates compare the tag. ToString, match, equality and hashing all depend on that
 * tag alone. A new alignment needs a constant, a factory, a predicate and branches in match and
 * ToString, all using one new tag.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;
	using ocean.common;
	using schema.runtime;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using java.io;
	using java.util;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TextAlignFormatOrNone : ImmObject
	{
		/// <summary>
		/// Type-specific seed XORed into each value's hash.
		/// </summary>
		private const  int               TYPE_HASH = 1353223274;
		/// <summary>
		/// Tag 0 means no alignment; the four alignments follow as 1 through 4, and the predicates
		/// test these exact numbers.
		/// </summary>
		private static readonly TextAlignFormatOrNone CONST_NONE = new TextAlignFormatOrNone( 0 );
		private static readonly TextAlignFormatOrNone CONST_LEFT = new TextAlignFormatOrNone( 1 );
		private static readonly TextAlignFormatOrNone CONST_CENTER = new TextAlignFormatOrNone( 2 );
		private static readonly TextAlignFormatOrNone CONST_RIGHT = new TextAlignFormatOrNone( 3 );
		private static readonly TextAlignFormatOrNone CONST_JUSTIFY = new TextAlignFormatOrNone( 4 );
		/// <summary>
		/// The only state; equality, hashing and text all derive from it.
		/// </summary>
		private readonly int               variant;

		private TextAlignFormatOrNone( int variant )
		{
			this.variant = variant;
		}

		/// <summary>
		/// Returns the shared constant, so repeated calls give the same object.
		/// </summary>
		public static TextAlignFormatOrNone createNone()
		{
			return 
				CONST_NONE                                                                                                   
				;
		}

		public static TextAlignFormatOrNone createLeft()
		{
			return 
				CONST_LEFT                                                                                                   
				;
		}

		public static TextAlignFormatOrNone createCenter()
		{
			return 
				CONST_CENTER                                                                                                   
				;
		}

		public static TextAlignFormatOrNone createRight()
		{
			return 
				CONST_RIGHT                                                                                                   
				;
		}

		public static TextAlignFormatOrNone createJustify()
		{
			return 
				CONST_JUSTIFY                                                                                                   
				;
		}

		/// <summary>
		/// Each of the five branches is empty, so the call returns normally for every constant
		/// shown; Err.errM is thrown only for a tag outside 0 through 4.
		/// </summary>
		public virtual void match()
		{
			if (isNone()) 
			{
				
			}
			else if (isLeft()) 
			{
				
			}
			else if (isCenter()) 
			{
				
			}
			else if (isRight()) 
			{
				
			}
			else if (isJustify()) 
			{
				
			}
			else 
			{
				throw Err.errM(this);
				
			}
		}

		public virtual bool isNone()
		{
			return 
				variant == 0                                                                                                   
;
		}

		public virtual bool isLeft()
		{
			return 
				variant == 1                                                                                                   
;
		}

		public virtual bool isCenter()
		{
			return 
				variant == 2                                                                                                   
;
		}

		public virtual bool isRight()
		{
			return 
				variant == 3                                                                                                   
;
		}

		public virtual bool isJustify()
		{
			return 
				variant == 4                                                                                                   
;
		}

		/// <summary>
		/// Maps the tag to its lower-case name, for example tag 2 to "center"; a tag outside 0
		/// through 4 throws SchemaException.
		/// </summary>
		public override String ToString()
		{
			if (isNone())
			{
				
				return 
					"none"                                                                                                   
;
				
			}
			else if (isLeft())
			{
				
				return 
					"left"                                                                                                   
;
				
			}
			else if (isCenter())
			{
				
				return 
					"center"                                                                                                   
;
				
			}
			else if (isRight())
			{
				
				return 
					"right"                                                                                                   
;
				
			}
			else if (isJustify())
			{
				
				return 
					"justify"                                                                                                   
;
				
			}
			else 
			{
				throw SchemaException.err();
				
			}
		}

		/// <summary>
		/// False for null; otherwise the tags are compared, so identity is not required.
		/// </summary>
		public virtual bool eq(TextAlignFormatOrNone obj)
		{
			if (obj == null) return false;  
			
			return 
				variant == obj.variant                                                                                                   
;
		}

		public override bool Equals(object obj)
		{
			return 
				obj is TextAlignFormatOrNone && eq((TextAlignFormatOrNone)obj)                                                                                                   
;
		}

		public override int GetHashCode()
		{
			// Evaluates (variant * (variant - 79) + 1601) ^ TYPE_HASH, since addition binds before
			// XOR. For justify, tag 4, the bracket is 4 * (4 - 75 - 4 + 4) ...
			return 
				variant * (variant - (int)0x4F) + 0x641 ^ TYPE_HASH                                                                                                   
;
		}
	}

}
