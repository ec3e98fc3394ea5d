/*
 * Represents one of twelve caret-selection moves as shared singleton instances, each told apart by
 * an integer variant. The create methods hand out the preallocated constants instead of allocating
 * new objects. The is methods, match, ToString, eq and GetHashCode all branch on that variant
 * number. Because the constructor is private and only the twelve static fields call it, variant
 * stays within 0 to 11.
 */
using System;
using genrap.logic.intf.types;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using Object = System.Object;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.logic.intf.types
{
	
	public class SelectCaretMove:ImmObject
	{
		public static SelectCaretMove createUp()
		{
			return CONST_UP;
		}
		public static SelectCaretMove createDown()
		{
			return CONST_DOWN;
		}
		public static SelectCaretMove createLeft()
		{
			return CONST_LEFT;
		}
		public static SelectCaretMove createRight()
		{
			return CONST_RIGHT;
		}
		public static SelectCaretMove createEnd()
		{
			return CONST_END;
		}
		public static SelectCaretMove createHome()
		{
			return CONST_HOME;
		}
		public static SelectCaretMove createNextWord()
		{
			return CONST_NEXTWORD;
		}
		public static SelectCaretMove createPrevWord()
		{
			return CONST_PREVWORD;
		}
		public static SelectCaretMove createDocBegin()
		{
			return CONST_DOCBEGIN;
		}
		public static SelectCaretMove createDocEnd()
		{
			return CONST_DOCEND;
		}
		public static SelectCaretMove createPageUp()
		{
			return CONST_PAGEUP;
		}
		public static SelectCaretMove createPageDown()
		{
			return CONST_PAGEDOWN;
		}
		/// <summary>
		/// Returns normally for each of the twelve known variants and throws Err.errM(this)
		/// otherwise. A variant added to the constants needs a check here, or match will throw for
		/// it.
		/// </summary>
		public virtual void  match()
		{
			
			if (isUp())
				return ;
			if (isDown())
				return ;
			if (isLeft())
				return ;
			if (isRight())
				return ;
			if (isEnd())
				return ;
			if (isHome())
				return ;
			if (isNextWord())
				return ;
			if (isPrevWord())
				return ;
			if (isDocBegin())
				return ;
			if (isDocEnd())
				return ;
			if (isPageUp())
				return ;
			if (isPageDown())
				return ;
			throw Err.errM(this);
		}
		
		public virtual bool isUp()
		{
			return variant == 0;
		}
		public virtual bool isDown()
		{
			return variant == 1;
		}
		public virtual bool isLeft()
		{
			return variant == 2;
		}
		public virtual bool isRight()
		{
			return variant == 3;
		}
		public virtual bool isEnd()
		{
			return variant == 4;
		}
		public virtual bool isHome()
		{
			return variant == 5;
		}
		public virtual bool isNextWord()
		{
			return variant == 6;
		}
		public virtual bool isPrevWord()
		{
			return variant == 7;
		}
		public virtual bool isDocBegin()
		{
			return variant == 8;
		}
		public virtual bool isDocEnd()
		{
			return variant == 9;
		}
		public virtual bool isPageUp()
		{
			return variant == 10;
		}
		public virtual bool isPageDown()
		{
			return variant == 11;
		}
		/// <summary>
		/// Maps each variant to its lower camel-case name; for example, variant 6 gives nextWord. A
		/// variant with no branch reaches SchemaException.err().
		/// </summary>
		public  override string ToString()
		{
			if (isUp())
				return "up";
			if (isDown())
				return "down";
			if (isLeft())
				return "left";
			if (isRight())
				return "right";
			if (isEnd())
				return "end";
			if (isHome())
				return "home";
			if (isNextWord())
				return "nextWord";
			if (isPrevWord())
				return "prevWord";
			if (isDocBegin())
				return "docBegin";
			if (isDocEnd())
				return "docEnd";
			if (isPageUp())
				return "pageUp";
			if (isPageDown())
				return "pageDown";
			throw SchemaException.err();
		}
		/// <summary>
		/// Compares by variant only, so a null argument gives false and any two references to the
		/// same constant compare equal.
		/// </summary>
		public virtual bool eq(SelectCaretMove obj)
		{
			if (obj == null)
				return false;
			
			return variant == obj.variant;
		}
		public  override bool Equals(Object obj)
		{
			return obj is SelectCaretMove && eq((SelectCaretMove) obj);
		}
		public  override int GetHashCode()
		{
			// Addition binds tighter than ^, so this is (variant*(variant-79)+1601) XOR TYPE_HASH.
			// For variant 0 the left side is 1601, and for variant 2 it is 2*(-77)+1601 = 1447.
			// The quadratic decreases over 0..11, so the twelve moves get twelve distinct hashes.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		private const int TYPE_HASH = - 1738826696;
		private static readonly SelectCaretMove CONST_UP = new SelectCaretMove(0);
		private static readonly SelectCaretMove CONST_DOWN = new SelectCaretMove(1);
		private static readonly SelectCaretMove CONST_LEFT = new SelectCaretMove(2);
		private static readonly SelectCaretMove CONST_RIGHT = new SelectCaretMove(3);
		private static readonly SelectCaretMove CONST_END = new SelectCaretMove(4);
		private static readonly SelectCaretMove CONST_HOME = new SelectCaretMove(5);
		private static readonly SelectCaretMove CONST_NEXTWORD = new SelectCaretMove(6);
		private static readonly SelectCaretMove CONST_PREVWORD = new SelectCaretMove(7);
		private static readonly SelectCaretMove CONST_DOCBEGIN = new SelectCaretMove(8);
		private static readonly SelectCaretMove CONST_DOCEND = new SelectCaretMove(9);
		private static readonly SelectCaretMove CONST_PAGEUP = new SelectCaretMove(10);
		private static readonly SelectCaretMove CONST_PAGEDOWN = new SelectCaretMove(11);
		private readonly int variant;
		
		private SelectCaretMove(int variant)
		{
				this.variant = variant;
		}
	}
}
