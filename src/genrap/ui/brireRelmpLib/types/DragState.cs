/*
 * Models a closed five-way state as an immutable value. Five shared instances tagged 0 through 4
 * are created once and handed out by the create methods. The private constructor is called only
 * for these five, so no other tags come from this class. The is methods, ToString, eq and
 * GetHashCode all work from the tag alone, so equal states compare equal and hash alike.
 */
using System;
using java.lang;
using genrap.ui.brireRelmpLib.types;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;

namespace genrap.ui.brireRelmpLib.types 
{
	public class DragState : ImmObject
	{
		#region Hash

		private const int TYPE_HASH = 1681581981;

		#endregion
		#region Constants

		/// <summary>
		/// The tag order is none 0, isDragged 1, shouldDragged 2, isRewind 3 and afterFocusLost 4.
		/// The is checks and ToString rely on this order.
		/// </summary>
		private static readonly DragState CONST_NONE = new DragState(0);
		private static readonly DragState CONST_ISDRAGGED = new DragState(1);
		private static readonly DragState CONST_SHOULDDRAGGED = new DragState(2);
		private static readonly DragState CONST_ISREWIND = new DragState(3);
		private static readonly DragState CONST_AFTERFOCUSLOST = new DragState(4);

		#endregion

		#region Variants

		private readonly int variant;

		private DragState(int variant) 
		{
			this.variant = variant;
		}
		public static DragState createNone()
		{
			return CONST_NONE;
		}
		public static DragState createIsDragged()
		{
			return CONST_ISDRAGGED;
		}
		public static DragState createShouldDragged()
		{
			return CONST_SHOULDDRAGGED;
		}
		public static DragState createIsRewind()
		{
			return CONST_ISREWIND;
		}
		public static DragState createAfterFocusLost()
		{
			return CONST_AFTERFOCUSLOST;
		}

		#endregion

		#region match

		/// <summary>
		/// Walks the five variants in tag order with empty branches and throws via Err.errM for any
		/// other tag.
		/// </summary>
		public virtual void match()
		{
			if(isNone()) { }
			else if(isIsDragged()) { }
			else if(isShouldDragged()) { }
			else if(isIsRewind()) { }
			else if(isAfterFocusLost()) { }
			else throw Err.errM(this);
		}
		#endregion

		#region isVariant

		public virtual bool isNone()
		{
			return variant == 0;
		}
		public virtual bool isIsDragged()
		{
			return variant == 1;
		}
		public virtual bool isShouldDragged()
		{
			return variant == 2;
		}
		public virtual bool isIsRewind()
		{
			return variant == 3;
		}
		public virtual bool isAfterFocusLost()
		{
			return variant == 4;
		}

		#endregion

		#region toString

		public override System.String ToString()
		{
			if(isNone()) { return "none"; }
			if(isIsDragged()) { return "isDragged"; }
			if(isShouldDragged()) { return "shouldDragged"; }
			if(isIsRewind()) { return "isRewind"; }
			if(isAfterFocusLost()) { return "afterFocusLost"; }
			throw SchemaException.err();
		}

		#endregion

		#region eq

		/// <summary>
		/// A null argument yields false instead of throwing; otherwise the tags are compared.
		/// </summary>
		public virtual bool eq(DragState obj)
		{
			if(obj == null) { return false; }
			return variant == obj.variant;
		}
		public override bool Equals(Object obj)
		{
			return obj is DragState
				   && eq((DragState)obj);
		}

		#endregion

		#region hashCode

		/// <summary>
		/// The addition binds before the XOR; for isRewind, 3*(3-79)+1601 = -228+1601 = 1373, which
		/// is then XORed with TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			return variant * (variant-79) + 1601
						^ TYPE_HASH;
		}

		#endregion

		#region Clone

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		#endregion
	}
}
