/*
 * Models the state of a print job as a five-way tagged value. init (tag 0) has no payload;
 * layoutStep1, layoutStep2, drawStep and finished (tags 1 to 4) each carry a payload stored as
 * object. The mk helpers build a LayoutStep1, LayoutStep2 or DrawStep from its parts and wrap it
 * in one call, while the create factories wrap a payload the caller already has. Nothing here
 * enforces an order between states; each instance records a single case. The is/as pairs, match,
 * matchUnpack, ToString, eq and GetHashCode all branch on the tags in the same order.
 */
using schema.runtime.datatypes;
using System;

namespace genrap.geom.intf.types
{

	public class PrintingState : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 960479068;
		private int hash;
		/// <summary>
		/// Single shared init value. createInit always returns it, so two init states compare equal
		/// at eq's reference check.
		/// </summary>
		private static readonly PrintingState CONST_INIT = new PrintingState(0);
		private readonly int variant;
		private readonly object value;

		private PrintingState(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Every case except init must carry a non-null payload, so asLayoutStep1 and the other
		/// accessors never return null.
		/// </summary>
		private PrintingState(int variant, object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static PrintingState createInit()
		{
			return CONST_INIT;
		}

		public static PrintingState createLayoutStep1(LayoutStep1 value)
		{
			return new PrintingState(1, value);
		}

		public static PrintingState createLayoutStep2(LayoutStep2 value)
		{
			return new PrintingState(2, value);
		}

		public static PrintingState createDrawStep(DrawStep value)
		{
			return new PrintingState(3, value);
		}

		/// <summary>
		/// The finished case holds the PrintDoc directly rather than a step record.
		/// </summary>
		public static PrintingState createFinished(genrap.renderschema.PrintDoc value)
		{
			return new PrintingState(4, value);
		}

		public static PrintingState mkLayoutStep1(LBreak currentBreak, PageLimits limits)
		{
			return createLayoutStep1(LayoutStep1.create(currentBreak, limits));
		}

		/// <summary>
		/// Arguments go to LayoutStep2.create in the order limits, currentBreak, pages, pageNr,
		/// whereas mkLayoutStep1 takes currentBreak first.
		/// </summary>
		public static PrintingState mkLayoutStep2(PageLimits limits, LBreak currentBreak, LPages pages, int pageNr)
		{
			return createLayoutStep2(LayoutStep2.create(limits, currentBreak, pages, pageNr));
		}

		/// <summary>
		/// Builds a DrawStep from the PrintDocPages and the PrintLayout and wraps it as tag 3.
		/// </summary>
		public static PrintingState mkDrawStep(genrap.renderschema.PrintDocPages pages, PrintLayout layout)
		{
			return createDrawStep(DrawStep.create(pages, layout));
		}

		public virtual bool isInit()
		{
			return variant == 0 ? true : false;
		}

		public virtual bool isLayoutStep1()
		{
			return variant == 1 ? true : false;
		}

		public virtual LayoutStep1 asLayoutStep1()
		{
			schema.runtime.err.SchemaException.ensure(isLayoutStep1());
			return (LayoutStep1)value;
		}

		public virtual bool isLayoutStep2()
		{
			return variant == 2 ? true : false;
		}

		public virtual LayoutStep2 asLayoutStep2()
		{
			schema.runtime.err.SchemaException.ensure(isLayoutStep2());
			return (LayoutStep2)value;
		}

		public virtual bool isDrawStep()
		{
			return variant == 3 ? true : false;
		}

		public virtual DrawStep asDrawStep()
		{
			schema.runtime.err.SchemaException.ensure(isDrawStep());
			return (DrawStep)value;
		}

		public virtual bool isFinished()
		{
			return variant == 4 ? true : false;
		}

		public virtual genrap.renderschema.PrintDoc asFinished()
		{
			schema.runtime.err.SchemaException.ensure(isFinished());
			return (genrap.renderschema.PrintDoc)value;
		}

		public virtual void match()
		{
			if (isInit())
			{
				return;
			}
			if (isLayoutStep1())
			{
				return;
			}
			if (isLayoutStep2())
			{
				return;
			}
			if (isDrawStep())
			{
				return;
			}
			if (isFinished())
			{
				return;
			}
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Calls the checked accessor for each case that carries a payload. init has nothing to
		/// unpack, so its branch is empty.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isInit())
			{
			}
			else if (isLayoutStep1())
			{
				asLayoutStep1();
			}
			else if (isLayoutStep2())
			{
				asLayoutStep2();
			}
			else if (isDrawStep())
			{
				asDrawStep();
			}
			else if (isFinished())
			{
				asFinished();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (isInit())
			{
				return "init";
			}
			if (isLayoutStep1())
			{
				return (new java.lang.StringBuffer()).append("layoutStep1(").append(asLayoutStep1()).append(")").ToString();
			}
			if (isLayoutStep2())
			{
				return (new java.lang.StringBuffer()).append("layoutStep2(").append(asLayoutStep2()).append(")").ToString();
			}
			if (isDrawStep())
			{
				return (new java.lang.StringBuffer()).append("drawStep(").append(asDrawStep()).append(")").ToString();
			}
			if (isFinished())
			{
				return (new java.lang.StringBuffer()).append("finished(").append(asFinished()).append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(PrintingState obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Tags must match first, and then payloads are compared with their own Equals. init's
			// null payload matches only another null.
			return (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) ? true : false;
		}

		public override bool Equals(object obj)
		{
			return ((obj is PrintingState) && eq((PrintingState)obj)) ? true : false;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds by tag: 0 gives 1601, 1 gives 1523, 2 gives 1447, 3 gives 3*(3-79)+1601 =
				// 1373, and 4 gives 1301. init has no payload, so it XORs in TYPE_HASH instead.
				var h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					{
						var tmp = value;
						h ^= (!(tmp is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp) : com.ms.vjsharp.lang.StringImpl.hashCode((string)tmp));
					}
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// Zero is reserved as the uncomputed marker, so a zero result is stored as
				// TYPE_HASH.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
