/*
 * Immutable tagged union describing drag feedback with six variants: none with no payload, a
 * vertical line holding a boxed long, and horizontal line, drop target, grid column move and chart
 * move variants holding an HLineDragVis, RSPlace, DragGridColMoveVis or DragSquareVis. The create*
 * factories wrap a ready payload, while the mk* helpers first build the payload from raw arguments
 * through that type's create and then wrap it. Readers test with is* and unpack with as*, which
 * check the tag before casting. Equality compares the tag and then the payload through its Equals,
 * and the hash is cached after first use.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.reportschema.selAndPtrs;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DragVis : ImmObject
	{
		private const int TYPE_HASH = -717799892;

		private  int hash;

		/// <summary>
		/// Only the none variant has no payload, so it is a shared singleton and createNone always
		/// returns this object.
		/// </summary>
		private static readonly DragVis CONST_NONE = new DragVis(0);

		/// <summary>
		/// 0 none, 1 vLine, 2 hLine, 3 dropTarget, 4 gridColMove, 5 chartMoveVis.
		/// </summary>
		private readonly  int variant;

		private readonly  object value;

		private  DragVis(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Every payload variant goes through here, so a null HLineDragVis, RSPlace or other
		/// payload passed to a create* factory is refused by the ensure check.
		/// </summary>
		private  DragVis(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static DragVis createNone()
		{
			return CONST_NONE;
		}

		/// <summary>
		/// The long is boxed in java.lang.Long so it shares the object-typed value field with the
		/// other payloads.
		/// </summary>
		public static DragVis createVLine(long value)
		{
			return new DragVis(1, new Long(value));
		}

		public static DragVis createHLine(HLineDragVis value)
		{
			return new DragVis(2, value);
		}

		public static DragVis createDropTarget(RSPlace value)
		{
			return new DragVis(3, value);
		}

		public static DragVis createGridColMove(DragGridColMoveVis value)
		{
			return new DragVis(4, value);
		}

		public static DragVis createChartMoveVis(DragSquareVis value)
		{
			return new DragVis(5, value);
		}

		/// <summary>
		/// Builds the HLineDragVis from y and page and wraps it as variant 2; any checks in
		/// HLineDragVis.create run first.
		/// </summary>
		public static DragVis mkHLine(long y, int page)
		{
			return createHLine(HLineDragVis.create(y, page));
		}

		/// <summary>
		/// Goes through DragGridColMoveVis.create, so a null ptr is refused before any DragVis
		/// exists.
		/// </summary>
		public static DragVis mkGridColMove(RSReportContPtr ptr, int pos, int srcCol, int target)
		{
			return createGridColMove(DragGridColMoveVis.create(ptr, pos, srcCol, target));
		}

		public static DragVis mkChartMoveVis(ObjectSize objectSize, RSContentElemPtr chartPtr)
		{
			return createChartMoveVis(DragSquareVis.create(objectSize, chartPtr));
		}

		public virtual bool isNone()
		{
			return variant == 0;
		}

		public virtual bool isVLine()
		{
			return variant == 1;
		}

		public virtual long asVLine()
		{
			SchemaException.ensure(isVLine());
			// Unboxes the stored Long; reached only after the tag check confirms variant 1.
			return ((Long)value).longValue();
		}

		public virtual bool isHLine()
		{
			return variant == 2;
		}

		public virtual HLineDragVis asHLine()
		{
			SchemaException.ensure(isHLine());
			return (HLineDragVis)value;
		}

		public virtual bool isDropTarget()
		{
			return variant == 3;
		}

		public virtual RSPlace asDropTarget()
		{
			SchemaException.ensure(isDropTarget());
			return (RSPlace)value;
		}

		public virtual bool isGridColMove()
		{
			return variant == 4;
		}

		public virtual DragGridColMoveVis asGridColMove()
		{
			SchemaException.ensure(isGridColMove());
			return (DragGridColMoveVis)value;
		}

		public virtual bool isChartMoveVis()
		{
			return variant == 5;
		}

		public virtual DragSquareVis asChartMoveVis()
		{
			SchemaException.ensure(isChartMoveVis());
			return (DragSquareVis)value;
		}

		public virtual void match()
		{
			if (!isNone() && !isVLine() && !isHLine() && !isDropTarget() && !isGridColMove() && !isChartMoveVis())
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// None returns early; every other known tag reads its payload through the matching
		/// accessor, and an unknown tag throws Err.errM.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isNone())
			{
				return;
			}
			if (isVLine())
			{
				asVLine();
			}
			else if (isHLine())
			{
				asHLine();
			}
			else if (isDropTarget())
			{
				asDropTarget();
			}
			else if (isGridColMove())
			{
				asGridColMove();
			}
			else if (isChartMoveVis())
			{
				asChartMoveVis();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Payload variants render as name(payload), for example vLine(40) for createVLine(40),
		/// using the payload's own ToString.
		/// </summary>
		public override string ToString()
		{
			if (isNone())
			{
				return "none";
			}
			if (isVLine())
			{
				return new StringBuffer().append("vLine(").append(asVLine()).append(")").ToString();
			}
			if (isHLine())
			{
				return new StringBuffer().append("hLine(").append(asHLine()).append(")").ToString();
			}
			if (isDropTarget())
			{
				return new StringBuffer().append("dropTarget(").append(asDropTarget()).append(")").ToString();
			}
			if (isGridColMove())
			{
				return new StringBuffer().append("gridColMove(").append(asGridColMove()).append(")").ToString();
			}
			if (isChartMoveVis())
			{
				return new StringBuffer().append("chartMoveVis(").append(asChartMoveVis()).append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(DragVis obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant != obj.variant)
			{
				return false;
			}
			if (value == null)
			{
				return obj.value == null;
			}
			// Payload equality goes through Equals, which for DragGridColMoveVis calls its eq, so
			// two gridColMove drags built from equal fields are equal.
			return obj.value != null && value.Equals(obj.value);
		}

		public  override bool Equals(object obj)
		{
			int retval__ = ((!(obj is DragVis)) || !eq((DragVis)obj)) ? 0 : 1;
			return retval__ != 0;
		}

		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seed from the tag, for example vLine gives 1*(1-79)+1601 = 1523, then XORed with
				// the payload hash or, for none, with the type constant.
				int retval__ = variant * (variant - 79) + 1601;
				if (value != null)
				{
					retval__ ^= ((!(value is string)) ? ObjectImpl.hashCode(value) : StringImpl.hashCode((string)value));
				}
				else
				{
					retval__ ^= -717799892;
				}
				// Zero is replaced with the type constant so the not-computed marker is never
				// stored as a real hash.
				hash = ((retval__ == 0) ? TYPE_HASH : retval__);
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual  object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
