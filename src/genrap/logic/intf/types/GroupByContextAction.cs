/*
 * Models a closed set of ten grouping actions as shared immutable instances, each identified by an
 * int variant from 0 to 9. The private constructor is called only from the static fields. Callers
 * get a value from a create factory, which returns the same object every time, and test it with
 * the matching is predicate. match and ToString check the predicates in variant order, and
 * ToString gives a fixed name for each variant. eq, Equals and GetHashCode depend on variant
 * alone, so a clone compares equal to the constant it came from.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using genrap.odl.intf.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	/// <summary>
	/// Akcja uprawnienia grupowanie.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GroupByContextAction : ImmObject
	{
		const int TYPE_HASH = -1808936625;
		/// <summary>
		/// Shared instance for variant 0. The factory below returns this same object on every call,
		/// and the other nine factories do the same with their own constants.
		/// </summary>
		private static readonly GroupByContextAction CONST_GROUPBYEXPR = new GroupByContextAction(0);
		/// <returns>Akcja group by expr.</returns>
		public static GroupByContextAction createGroupByExpr()
		{
			return CONST_GROUPBYEXPR;
		}
		private static readonly GroupByContextAction CONST_GROUPBYREL = new GroupByContextAction(1);
		/// <returns>Akcja group by rel.</returns>
		public static GroupByContextAction createGroupByRel()
		{
			return CONST_GROUPBYREL;
		}
		private static readonly GroupByContextAction CONST_ADDMULTIGROUPS = new GroupByContextAction(2);
		/// <returns>Akcja add multi groups.</returns>
		public static GroupByContextAction createAddMultiGroups()
		{
			return CONST_ADDMULTIGROUPS;
		}
		private static readonly GroupByContextAction CONST_GROUPBYDIALOG = new GroupByContextAction(3);
		/// <returns>Akcja grupowanie przez okno.</returns>
		public static GroupByContextAction createGroupByDialog()
		{
			return CONST_GROUPBYDIALOG;
		}
		private static readonly GroupByContextAction CONST_ADDGROUPITEM = new GroupByContextAction(4);
		/// <returns>Akcja Dodanie grupy.</returns>
		public static GroupByContextAction createAddGroupItem()
		{
			return CONST_ADDGROUPITEM;
		}
		private static readonly GroupByContextAction CONST_ADDGROUPBYRELITEM = new GroupByContextAction(5);
		/// <returns>Akcja dodanie grupy dla zależności.</returns>
		public static GroupByContextAction createAddGroupByRelItem()
		{
			return CONST_ADDGROUPBYRELITEM;
		}
		private static readonly GroupByContextAction CONST_REMOVEGROUPBY = new GroupByContextAction(6);
		/// <returns>Akcja usunięcia grupowania.</returns>
		public static GroupByContextAction createRemoveGroupBy()
		{
			return CONST_REMOVEGROUPBY;
		}
		private static readonly GroupByContextAction CONST_UNGROUP = new GroupByContextAction(7);
		/// <returns>ungroup.</returns>
		public static GroupByContextAction createUnGroup()
		{
			return CONST_UNGROUP;
		}
		private static readonly GroupByContextAction CONST_STRATIFICATION = new GroupByContextAction(8);
		/// <returns>Akcja stratyfyikacja.</returns>
		public static GroupByContextAction createStratification()
		{
			return CONST_STRATIFICATION;
		}
		private static readonly GroupByContextAction CONST_STRATIFICATIONDATE = new GroupByContextAction(9);
		/// <returns>Akcja stratyfyikacji datowej.</returns>
		public static GroupByContextAction createStratificationDate()
		{
			return CONST_STRATIFICATIONDATE;
		}
		/// <summary>
		/// Wariant akcji.
		/// </summary>
		private readonly int variant;
		private GroupByContextAction(int variant)
		{
			this.variant = variant;
		}
		/// <summary>
		/// Returns normally for any of the ten known variants and throws the exception built by
		/// Err.errM for any other. The empty branches mean the method does nothing except this
		/// check.
		/// </summary>
		public virtual void match()
		{
			if (isGroupByExpr())
			{
				return ;
			}
			if (isGroupByRel())
			{
				return ;
			}
			if (isAddMultiGroups())
			{
				return ;
			}
			if (isGroupByDialog())
			{
				return ;
			}
			if (isAddGroupItem())
			{
				return ;
			}
			if (isAddGroupByRelItem())
			{
				return ;
			}
			if (isRemoveGroupBy())
			{
				return ;
			}
			if (isUnGroup())
			{
				return ;
			}
			if (isStratification())
			{
				return ;
			}
			if (isStratificationDate())
			{
				return ;
			}
			throw Err.errM(this);
		}
		virtual public bool isGroupByExpr()
		{
			return (variant == 0);
		}
		virtual public bool isGroupByRel()
		{
			return (variant == 1);
		}
		virtual public bool isAddMultiGroups()
		{
			return (variant == 2);
		}
		virtual public bool isGroupByDialog()
		{
			return (variant == 3);
		}
		virtual public bool isAddGroupItem()
		{
			return (variant == 4);
		}
		virtual public bool isAddGroupByRelItem()
		{
			return (variant == 5);
		}
		virtual public bool isRemoveGroupBy()
		{
			return (variant == 6);
		}
		virtual public bool isUnGroup()
		{
			return (variant == 7);
		}
		virtual public bool isStratification()
		{
			return (variant == 8);
		}
		virtual public bool isStratificationDate()
		{
			return (variant == 9);
		}

		/// <summary>
		/// Maps each variant to a fixed name; for example, variant 7 gives unGroup. A variant
		/// outside 0 to 9 throws SchemaException.err() instead.
		/// </summary>
		public override string ToString()
		{
			if (isGroupByExpr())
			{
				return "groupByExpr";
			}
			if (isGroupByRel())
			{
				return "groupByRel";
			}
			if (isAddMultiGroups())
			{
				return "addMultiGroups";
			}
			if (isGroupByDialog())
			{
				return "groupByDialog";
			}
			if (isAddGroupItem())
			{
				return "addGroupItem";
			}
			if (isAddGroupByRelItem())
			{
				return "addGroupByRelItem";
			}
			if (isRemoveGroupBy())
			{
				return "removeGroupBy";
			}
			if (isUnGroup())
			{
				return "unGroup";
			}
			if (isStratification())
			{
				return "stratification";
			}
			if (isStratificationDate())
			{
				return "stratificationDate";
			}
			throw SchemaException.err();
		}
		/// <summary>
		/// Compares by variant rather than by reference, so any two instances with the same variant
		/// are equal, including a clone and its source.
		/// </summary>
		virtual public bool eq(GroupByContextAction obj)
		{
			if (null == obj)
			{
				return false;
			}
			return (variant == obj.variant);
		}

		public override bool Equals(object obj)
		{
			if ((obj is GroupByContextAction) && eq((GroupByContextAction) obj))
			{
				return true;
			}
			return false;
		}

		public override int GetHashCode()
		{
			// Because ^ binds looser than + and *, this is (variant*(variant-79)+1601) XOR
			// TYPE_HASH. The left side is 1601 for variant 0, 2*(-77)+1601 = 1447 for variant 2,
			// and 9*(-70)+1601 = 971 for variant 9.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		/// <summary>
		/// Calls ObjectImpl.clone, then returns a shallow copy from base.MemberwiseClone. The copy
		/// keeps the same variant, so eq and GetHashCode treat it like the shared constant.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
