/*
 * Models a closed three-way result as an immutable value. Three shared instances tagged 0, 1 and 2
 * are built once, and the create methods hand them out. The is methods, ToString, equality and
 * hashing read only that tag. Results are compared with eq or Equals by tag, so callers need not
 * rely on reference identity.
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
	public class DragStartResult : ImmObject
	{
		#region Hash

		private const int TYPE_HASH = -590229205;

		#endregion
		#region Constants

		/// <summary>
		/// The tags are fixed by these calls: drag is 0, notDrag is 1 and error is 2. The is
		/// methods and ToString depend on this numbering.
		/// </summary>
		private static readonly DragStartResult CONST_DRAG = new DragStartResult(0);
		private static readonly DragStartResult CONST_NOTDRAG = new DragStartResult(1);
		private static readonly DragStartResult CONST_ERROR = new DragStartResult(2);

		#endregion

		#region Variants

		private readonly int variant;

		private DragStartResult(int variant) 
		{
			this.variant = variant;
		}
		public static DragStartResult createDrag()
		{
			return CONST_DRAG;
		}
		public static DragStartResult createNotDrag()
		{
			return CONST_NOTDRAG;
		}
		public static DragStartResult createError()
		{
			return CONST_ERROR;
		}

		#endregion

		#region match

		/// <summary>
		/// Tests each variant in turn with empty branches and throws via Err.errM when the tag
		/// matches none of them.
		/// </summary>
		public virtual void match()
		{
			if(isDrag()) { }
			else if(isNotDrag()) { }
			else if(isError()) { }
			else throw Err.errM(this);
		}
		#endregion

		#region isVariant

		public virtual bool isDrag()
		{
			return variant == 0;
		}
		public virtual bool isNotDrag()
		{
			return variant == 1;
		}
		public virtual bool isError()
		{
			return variant == 2;
		}

		#endregion

		#region toString

		public override System.String ToString()
		{
			if(isDrag()) { return "drag"; }
			if(isNotDrag()) { return "notDrag"; }
			if(isError()) { return "error"; }
			throw SchemaException.err();
		}

		#endregion

		#region eq

		/// <summary>
		/// A null argument yields false rather than throwing; otherwise only the tags are compared.
		/// </summary>
		public virtual bool eq(DragStartResult obj)
		{
			if(obj == null) { return false; }
			return variant == obj.variant;
		}
		public override bool Equals(Object obj)
		{
			return obj is DragStartResult
				   && eq((DragStartResult)obj);
		}

		#endregion

		#region hashCode

		/// <summary>
		/// The XOR binds after the addition, so this is (variant*(variant-79)+1601) ^ TYPE_HASH;
		/// for notDrag, 1*(-78)+1601 = 1523 before the XOR.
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
