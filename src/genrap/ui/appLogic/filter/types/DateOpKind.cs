/*
 * Models a closed set of nine date comparison operators as shared instances, each carrying an
 * integer variant from 0 to 8. The static constructor builds the nine instances once, and the
 * create methods hand out those same objects, so callers don't allocate their own. The is methods
 * test the variant number. match and ToString walk those checks in the same order and throw when
 * none fits, while eq, Equals and GetHashCode depend only on the variant.
 */
namespace genrap.ui.appLogic.filter.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DateOpKind : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1888836989;

		private static readonly DateOpKind CONST_BETWEEN;

		private static readonly DateOpKind CONST_AFTER;

		private static readonly DateOpKind CONST_BEFORE;

		private static readonly DateOpKind CONST_YEAR;

		private static readonly DateOpKind CONST_MONTH;

		private static readonly DateOpKind CONST_EQUAL;

		private static readonly DateOpKind CONST_NOTEQUAL;

		private static readonly DateOpKind CONST_ISNULL;

		private static readonly DateOpKind CONST_ISNOTNULL;

		/// <summary>
		/// Tag that decides which operator this instance is; it is set once in the constructor and
		/// read by every is method, eq and GetHashCode.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// Private, so outside code can't invent a variant; the values come from the static
		/// instances.
		/// </summary>
		private DateOpKind(int variant) : base()
		{
			this.variant = variant;
		}

		/// <summary>
		/// Returns the shared instance rather than a new object, so repeated calls give the same
		/// reference; every other create method follows the same pattern.
		/// </summary>
		public static DateOpKind createBetween()
		{
			return DateOpKind.CONST_BETWEEN;
		}

		public static DateOpKind createAfter()
		{
			return DateOpKind.CONST_AFTER;
		}

		public static DateOpKind createBefore()
		{
			return DateOpKind.CONST_BEFORE;
		}

		public static DateOpKind createYear()
		{
			return DateOpKind.CONST_YEAR;
		}

		public static DateOpKind createMonth()
		{
			return DateOpKind.CONST_MONTH;
		}

		public static DateOpKind createEqual()
		{
			return DateOpKind.CONST_EQUAL;
		}

		public static DateOpKind createNotEqual()
		{
			return DateOpKind.CONST_NOTEQUAL;
		}

		public static DateOpKind createIsNull()
		{
			return DateOpKind.CONST_ISNULL;
		}

		public static DateOpKind createIsNotNull()
		{
			return DateOpKind.CONST_ISNOTNULL;
		}

		/// <summary>
		/// Checks that the variant is one of the nine known ones and throws the
		/// ocean.common.Err.errM error otherwise; every instance made in the static constructor
		/// passes.
		/// </summary>
		public virtual void match()
		{
			bool tmp = this.isBetween();
			if (!tmp)
			{
				bool tmp1 = this.isAfter();
				if (!tmp1)
				{
					bool tmp2 = this.isBefore();
					if (!tmp2)
					{
						bool tmp3 = this.isYear();
						if (!tmp3)
						{
							bool tmp4 = this.isMonth();
							if (!tmp4)
							{
								bool tmp5 = this.isEqual();
								if (!tmp5)
								{
									bool tmp6 = this.isNotEqual();
									if (!tmp6)
									{
										bool tmp7 = this.isIsNull();
										if (!tmp7)
										{
											bool tmp8 = this.isIsNotNull();
											if (!tmp8)
											{
												throw ocean.common.Err.errM(this);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		public virtual bool isBetween()
		{
			return this.variant == 0;
		}

		public virtual bool isAfter()
		{
			return this.variant == 1;
		}

		public virtual bool isBefore()
		{
			return this.variant == 2;
		}

		public virtual bool isYear()
		{
			return this.variant == 3;
		}

		public virtual bool isMonth()
		{
			return this.variant == 4;
		}

		public virtual bool isEqual()
		{
			return this.variant == 5;
		}

		public virtual bool isNotEqual()
		{
			return this.variant == 6;
		}

		public virtual bool isIsNull()
		{
			return this.variant == 7;
		}

		public virtual bool isIsNotNull()
		{
			return this.variant == 8;
		}

		/// <summary>
		/// Maps the variant to its lower-camel name, e.g. variant 3 gives "year"; a variant outside
		/// 0 to 8 throws SchemaException.err() instead of returning.
		/// </summary>
		public override string ToString()
		{
			bool tmp = this.isBetween();
			if (!tmp)
			{
				bool tmp1 = this.isAfter();
				if (!tmp1)
				{
					bool tmp2 = this.isBefore();
					if (!tmp2)
					{
						bool tmp3 = this.isYear();
						if (!tmp3)
						{
							bool tmp4 = this.isMonth();
							if (!tmp4)
							{
								bool tmp5 = this.isEqual();
								if (!tmp5)
								{
									bool tmp6 = this.isNotEqual();
									if (!tmp6)
									{
										bool tmp7 = this.isIsNull();
										if (!tmp7)
										{
											bool tmp8 = this.isIsNotNull();
											if (!tmp8)
											{
												throw schema.runtime.err.SchemaException.err();
											}
											else
											{
												return "isNotNull";
											}
										}
										else
										{
											return "isNull";
										}
									}
									else
									{
										return "notEqual";
									}
								}
								else
								{
									return "equal";
								}
							}
							else
							{
								return "month";
							}
						}
						else
						{
							return "year";
						}
					}
					else
					{
						return "before";
					}
				}
				else
				{
					return "after";
				}
			}
			else
			{
				return "between";
			}
		}

		/// <summary>
		/// Compares by variant rather than by reference, so a copy made through MemberwiseClone
		/// still equals the shared instance; null gives false.
		/// </summary>
		public virtual bool eq(DateOpKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			return this.variant == obj.variant;
		}

		public override bool Equals(object obj)
		{
			bool tmp = obj is DateOpKind;
			if (tmp)
			{
				bool tmp1 = this.eq((DateOpKind)obj);
				if (tmp1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// C# binds + tighter than ^, so this is (v * (v - 79) + 1601) XOR the type constant.
		/// Variant 0 gives a base of 1601 and variant 1 gives 1 * -78 + 1601 = 1523. The base keeps
		/// falling across 0 to 8, so all nine variants hash differently.
		/// </summary>
		public override int GetHashCode()
		{
			return this.variant * (this.variant - 79) + 1601 ^ -1888836989;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		static DateOpKind()
		{
			// Hands out variants with a post-increment counter in declaration order, so
			// CONST_BETWEEN gets 0 and CONST_ISNOTNULL gets 8. The is methods hard-code these
			// numbers, so reordering these assignments would make each constant answer to the
			// wrong check.
			int tmp = 0;
			int tmp1 = tmp;
			tmp = tmp1 + 1;
			DateOpKind.CONST_BETWEEN = new DateOpKind(tmp1);
			int tmp2 = tmp;
			tmp = tmp2 + 1;
			DateOpKind.CONST_AFTER = new DateOpKind(tmp2);
			int tmp3 = tmp;
			tmp = tmp3 + 1;
			DateOpKind.CONST_BEFORE = new DateOpKind(tmp3);
			int tmp4 = tmp;
			tmp = tmp4 + 1;
			DateOpKind.CONST_YEAR = new DateOpKind(tmp4);
			int tmp5 = tmp;
			tmp = tmp5 + 1;
			DateOpKind.CONST_MONTH = new DateOpKind(tmp5);
			int tmp6 = tmp;
			tmp = tmp6 + 1;
			DateOpKind.CONST_EQUAL = new DateOpKind(tmp6);
			int tmp7 = tmp;
			tmp = tmp7 + 1;
			DateOpKind.CONST_NOTEQUAL = new DateOpKind(tmp7);
			int tmp8 = tmp;
			tmp = tmp8 + 1;
			DateOpKind.CONST_ISNULL = new DateOpKind(tmp8);
			int tmp9 = tmp;
			tmp = tmp9 + 1;
			DateOpKind.CONST_ISNOTNULL = new DateOpKind(tmp9);
		}

	}
}
