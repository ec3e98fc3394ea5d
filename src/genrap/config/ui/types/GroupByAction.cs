/*
 * Closed set of eight group-by actions, each held as an int variant from 0 to 7. The constructor
 * is private and is called only from the static constructor, so each variant has a single shared
 * instance and every create method just returns it. The is methods test the variant, and match,
 * ToString, equality and hashing all dispatch on it.
 */
namespace genrap.config.ui.types
{
	
	
	using schema.runtime.datatypes;
	using ocean.common;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.err;

	/// <summary>!classdoc!
	/// <p>schema type GroupByAction</p>
	/// </summary>
	public class GroupByAction : System.Object, ImmObject
	{
		
		private const int TYPE_HASH = -477022996;
		
		private static readonly GroupByAction CONST_ADDITEMBYENTITY;
		
		private static readonly GroupByAction CONST_ADDITEMBYEXPR;
		
		private static readonly GroupByAction CONST_GROUPBYENTITY;
		
		private static readonly GroupByAction CONST_GROUPBYEXPR;
		
		private static readonly GroupByAction CONST_REMOVEITEM;
		
		private static readonly GroupByAction CONST_SHOWDIALOG;
		
		private static readonly GroupByAction CONST_UNGROUP;
		
		private static readonly GroupByAction CONST_ADDMULTIPLEITEMS;
		
		/// <summary>
		/// Value 0 to 7, one per action, in the order the is methods test them.
		/// </summary>
		private readonly int variant;
		
		private GroupByAction(int variant)
		{
			this.variant = variant;
		}
		
		public static GroupByAction createAddItemByEntity()
		{
			return CONST_ADDITEMBYENTITY;
		}
		
		public static GroupByAction createAddItemByExpr()
		{
			return CONST_ADDITEMBYEXPR;
		}
		
		public static GroupByAction createGroupByEntity()
		{
			return CONST_GROUPBYENTITY;
		}
		
		public static GroupByAction createGroupByExpr()
		{
			return CONST_GROUPBYEXPR;
		}
		
		public static GroupByAction createRemoveItem()
		{
			return CONST_REMOVEITEM;
		}
		
		public static GroupByAction createShowDialog()
		{
			return CONST_SHOWDIALOG;
		}
		
		public static GroupByAction createUngroup()
		{
			return CONST_UNGROUP;
		}
		
		public static GroupByAction createAddMultipleItems()
		{
			return CONST_ADDMULTIPLEITEMS;
		}
		
		/// <summary>
		/// Tests the variants in turn and does nothing on a match. Since only 0 to 7 are ever
		/// constructed, one branch always matches; any other value would reach Err.errM(this).
		/// </summary>
		public virtual void  match()
		{
			if (isAddItemByEntity()) ;
			else if (isAddItemByExpr())
				;
			else if (isGroupByEntity())
				;
			else if (isGroupByExpr())
				;
			else if (isRemoveItem())
				;
			else if (isShowDialog())
				;
			else if (isUngroup())
				;
			else if (isAddMultipleItems())
			{
			}
			else
				throw Err.errM(this);
			
		}
		
		public virtual System.Boolean isAddItemByEntity()
		{
			return this.variant == 0;
		}
		
		public virtual System.Boolean isAddItemByExpr()
		{
			return this.variant == 1;
		}
		
		public virtual System.Boolean isGroupByEntity()
		{
			return this.variant == 2;
		}
		
		public virtual System.Boolean isGroupByExpr()
		{
			return this.variant == 3;
		}
		
		public virtual System.Boolean isRemoveItem()
		{
			return this.variant == 4;
		}
		
		public virtual System.Boolean isShowDialog()
		{
			return this.variant == 5;
		}
		
		public virtual System.Boolean isUngroup()
		{
			return this.variant == 6;
		}
		
		public virtual System.Boolean isAddMultipleItems()
		{
			return this.variant == 7;
		}
		
		/// <summary>
		/// Returns the action's name; the final throw is reached only for a variant outside 0 to 7.
		/// </summary>
		public override System.String ToString()
		{
			if (isAddItemByEntity())
				return "addItemByEntity";
			else if (isAddItemByExpr())
				return "addItemByExpr";
			else if (isGroupByEntity())
				return "groupByEntity";
			else if (isGroupByExpr())
				return "groupByExpr";
			else if (isRemoveItem())
				return "removeItem";
			else if (isShowDialog())
				return "showDialog";
			else if (isUngroup())
				return "ungroup";
			else if (isAddMultipleItems())
				return "addMultipleItems";
			else
				throw SchemaException.err();
		}
		
		/// <param name="obj"> != null</param>
		public virtual System.Boolean eq(GroupByAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Compares variant codes, so with the shared instances this agrees with reference
			// equality.
			return this.variant == obj.variant;
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is GroupByAction && eq((GroupByAction) obj);
		}
		
		public override int GetHashCode()
		{
			// Quadratic in the variant before the XOR with the type constant. For example, variant
			// 0 gives 1601, variant 1 gives 1*(1-79)+1601 = 1523, and variant 7 gives 7*(-72)+1601
			// = 1097.
			return ((this.variant * (this.variant - 79) + 1601)) ^ GroupByAction.TYPE_HASH;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Builds the eight shared instances with codes 0 to 7 before any create method can return
		/// them.
		/// </summary>
		static GroupByAction()
		{
			{
				CONST_ADDITEMBYENTITY = new GroupByAction(0);
			}
			{
				CONST_ADDITEMBYEXPR = new GroupByAction(1);
			}
			{
				CONST_GROUPBYENTITY = new GroupByAction(2);
			}
			{
				CONST_GROUPBYEXPR = new GroupByAction(3);
			}
			{
				CONST_REMOVEITEM = new GroupByAction(4);
			}
			{
				CONST_SHOWDIALOG = new GroupByAction(5);
			}
			{
				CONST_UNGROUP = new GroupByAction(6);
			}
			{
				CONST_ADDMULTIPLEITEMS = new GroupByAction(7);
			}
		}
	}
}
