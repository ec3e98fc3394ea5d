/*
 * GroupByExpr is an immutable record of five fields: iter, an optional iterExt, group, groupItems
 * and filter. create rejects null in every field except iterExt, and each setter returns a new
 * copy with one field replaced, so an instance never changes after construction. Constr builds a
 * value field by field in a fixed order through FieldBuilder, where a skipped field becomes null
 * (iterExt) or takes a default (groupItems, filter). dispose then passes the collected values to
 * create. FieldTraverser reads the fields back by the same indices 0 to 4 and reports which ones
 * equal their defaults.
 */
namespace genrap.fileformatold.types.query
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GroupByExpr : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(GroupByExpr));
		public const string TYPE_NAME = "GroupByExpr";
		private const int TYPE_HASH = 1943774763;
		/// <summary>
		/// Cached hash code. 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly ForEntity iter;
		private readonly GroupByForExpr iterExt;
		private readonly GroupItem group;
		private readonly GroupItems groupItems;
		private readonly ValueExpr filter;
		/// <summary>
		/// Stored when groupItems is skipped during building, and the value isDefault compares
		/// against.
		/// </summary>
		private static readonly GroupItems DEFAULT_GROUPITEMS_VALUE = GroupItems.EMPTY;
		/// <summary>
		/// The default filter is a constant Boolean value made from the text true. It is stored
		/// when the filter field is skipped, and isDefault compares against it.
		/// </summary>
		private static readonly ValueExpr DEFAULT_FILTER_VALUE = ValueExpr.createConstVal(genrap.fileformatold.types.datatypes.TypedValue.create("true", genrap.fileformatold.types.datatypes.DataType.createBoolean()));
		
		private GroupByExpr(ForEntity iter, GroupByForExpr iterExt, GroupItem group, GroupItems groupItems, ValueExpr filter)
		{
			hash = 0;
			this.iter = iter;
			this.iterExt = iterExt;
			this.group = group;
			this.groupItems = groupItems;
			this.filter = filter;
		}
		
		/// <summary>
		/// iterExt is the only field that may be null, and the other four are checked here. Every
		/// Constr path ends in this call, so built objects obey the same rule.
		/// </summary>
		public static GroupByExpr create(ForEntity iter, GroupByForExpr iterExtOrNull, GroupItem group, GroupItems groupItems, ValueExpr filter)
		{
			schema.runtime.err.SchemaException.ensure(iter != null);
			schema.runtime.err.SchemaException.ensure(group != null);
			schema.runtime.err.SchemaException.ensure(groupItems != null);
			schema.runtime.err.SchemaException.ensure(filter != null);
			return new GroupByExpr(iter, iterExtOrNull, group, groupItems, filter);
		}
		
		public virtual ForEntity getIter()
		{
			return iter;
		}
		
		public virtual GroupByForExpr tryGetIterExt()
		{
			return iterExt;
		}
		
		public virtual GroupItem getGroup()
		{
			return group;
		}
		
		public virtual GroupItems getGroupItems()
		{
			return groupItems;
		}
		
		public virtual ValueExpr getFilter()
		{
			return filter;
		}
		
		/// <summary>
		/// Sets the field <tt>iter</tt> and returns the resulting object;
		/// the field must not be <tt>null</tt>
		/// </summary>
		/// <param name="iter">
		/// new value for field <tt>iter</tt>
		/// </param>
		public virtual GroupByExpr setIter(ForEntity iter)
		{
			schema.runtime.err.SchemaException.ensure(iter != null);
			// Each setter copies the other four fields into a new instance and leaves this one
			// unchanged. The new instance starts with hash 0 and computes its own hash when first
			// asked.
			return new GroupByExpr(iter, iterExt, group, groupItems, filter);
		}
		
		/// <summary>
		/// Sets the field <tt>iterExt</tt> and returns the resulting object
		/// </summary>
		/// <param name="iterExtOrNull">
		/// new value for field <tt>iterExt</tt>
		/// </param>
		public virtual GroupByExpr setIterExt(GroupByForExpr iterExtOrNull)
		{
			return new GroupByExpr(iter, iterExtOrNull, group, groupItems, filter);
		}
		
		/// <summary>
		/// Sets the field <tt>group</tt> and returns the resulting object;
		/// the field must not be <tt>null</tt>
		/// </summary>
		/// <param name="group">
		/// new value for field <tt>group</tt>
		/// </param>
		public virtual GroupByExpr setGroup(GroupItem group)
		{
			schema.runtime.err.SchemaException.ensure(group != null);
			return new GroupByExpr(iter, iterExt, group, groupItems, filter);
		}
		
		/// <summary>
		/// Sets the field <tt>groupItems</tt> and returns the resulting object;
		/// the field must not be <tt>null</tt>
		/// </summary>
		/// <param name="groupItems">
		/// new value for field <tt>groupItems</tt>
		/// </param>
		public virtual GroupByExpr setGroupItems(GroupItems groupItems)
		{
			schema.runtime.err.SchemaException.ensure(groupItems != null);
			return new GroupByExpr(iter, iterExt, group, groupItems, filter);
		}
		
		/// <summary>
		/// Sets the field <tt>filter</tt> and returns the resulting object;
		/// the field must not be <tt>null</tt>
		/// </summary>
		/// <param name="filter">
		/// new value for field <tt>filter</tt>
		/// </param>
		public virtual GroupByExpr setFilter(ValueExpr filter)
		{
			schema.runtime.err.SchemaException.ensure(filter != null);
			return new GroupByExpr(iter, iterExt, group, groupItems, filter);
		}
		
		public override bool Equals(object obj)
		{
			return obj is GroupByExpr && eq((GroupByExpr) obj);
		}
		
		public virtual bool eq(GroupByExpr obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Fields are compared in declaration order, and the chain stops at the first
			// difference. Each helper treats two nulls as equal, which matters for iterExt, the
			// one field create lets be null.
			return eqIter(this, obj) && eqIterExt(this, obj) && eqGroup(this, obj) && eqGroupItems(this, obj) && eqFilter(this, obj);
		}
		private static bool eqIter(GroupByExpr o1, GroupByExpr o2)
		{
			ForEntity v1 = o1.getIter();
			ForEntity v2 = o2.getIter();
			return v1 == null?v2 == null:(v2 != null && v1.eq(v2));
		}
		private static bool eqIterExt(GroupByExpr o1, GroupByExpr o2)
		{
			GroupByForExpr v1 = o1.tryGetIterExt();
			GroupByForExpr v2 = o2.tryGetIterExt();
			return v1 == null?v2 == null:(v2 != null && v1.eq(v2));
		}
		private static bool eqGroup(GroupByExpr o1, GroupByExpr o2)
		{
			GroupItem v1 = o1.getGroup();
			GroupItem v2 = o2.getGroup();
			return v1 == null?v2 == null:(v2 != null && v1.eq(v2));
		}
		private static bool eqGroupItems(GroupByExpr o1, GroupByExpr o2)
		{
			GroupItems v1 = o1.getGroupItems();
			GroupItems v2 = o2.getGroupItems();
			return v1 == null?v2 == null:(v2 != null && v1.eq(v2));
		}
		private static bool eqFilter(GroupByExpr o1, GroupByExpr o2)
		{
			ValueExpr v1 = o1.getFilter();
			ValueExpr v2 = o2.getFilter();
			return v1 == null?v2 == null:(v2 != null && v1.eq(v2));
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("iter=");
			buf.append(getIter());
			buf.append(", ");
			buf.append("iterExt=");
			buf.append(tryGetIterExt());
			buf.append(", ");
			buf.append("group=");
			buf.append(getGroup());
			buf.append(", ");
			buf.append("groupItems=");
			buf.append(getGroupItems());
			buf.append(", ");
			buf.append("filter=");
			buf.append(getFilter());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// Each field's hash is offset by its own constant before the XOR, so the fields do
				// not enter the result interchangeably. A missing iterExt contributes its offset
				// alone.
				result = result ^ (iter.GetHashCode() + - 605955992);
				result = result ^ (iterExt != null?iterExt.GetHashCode() + - 287342439:- 287342439);
				result = result ^ (group.GetHashCode() + - 1606663377);
				result = result ^ (groupItems.GetHashCode() + - 832284207);
				result = result ^ (filter.GetHashCode() + 1696011464);
				// 0 is replaced by TYPE_HASH so that a computed hash is never taken for the
				// not-yet-computed marker.
				hash = result == 0?TYPE_HASH:result;
			}
			return hash;
		}
		
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to open or skip, 0 to 4 in declaration order. It reaches 5
			/// once every field has been handled.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Only the constructor for the field at next-1 can be open at a time. disposePrevious
			/// turns it into the matching Val field and clears it.
			/// </summary>
			private ForEntity.Constr iterConstrOrNull;
			private GroupByForExpr.Constr iterExtConstrOrNull;
			private GroupItem.Constr groupConstrOrNull;
			private GroupItems.Constr groupItemsConstrOrNull;
			private ValueExpr.Constr filterConstrOrNull;
			private ForEntity iterVal;
			private GroupByForExpr iterExtVal;
			private GroupItem groupVal;
			private GroupItems groupItemsVal;
			private ValueExpr filterVal;
			
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				iterConstrOrNull = null;
				iterExtConstrOrNull = null;
				groupConstrOrNull = null;
				groupItemsConstrOrNull = null;
				filterConstrOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FieldBuilder(this));
			}
			
			public virtual GroupByExpr dispose()
			{
				// dispose works only after FieldBuilder.done, and create then re-checks that the
				// required fields were filled.
				schema.runtime.err.SchemaException.ensure(isDone);
				return GroupByExpr.create(iterVal, iterExtVal, groupVal, groupItemsVal, filterVal);
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class FieldBuilder : schema.runtime.accessors.constructors.StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private Constr owner;
				
				/// <summary>
				/// Finishes the field handled by the last call, at index next-1, where -1 means
				/// nothing has been handled yet. Fields 0 and 2 cannot be skipped, so their
				/// constructor must exist. Fields 1, 3 and 4 can be skipped, so a missing
				/// constructor for them means a skip method already set the value, and the value is
				/// left alone.
				/// </summary>
				private void  disposePrevious()
				{
					switch (owner.next - 1)
					{
						
						case - 1: 
							break;
						
						case 0: 
							schema.runtime.err.SchemaException.ensure(owner.iterConstrOrNull != null);
							owner.iterVal = owner.iterConstrOrNull.dispose();
							owner.iterConstrOrNull = null;
							break;
						
						case 1: 
							if (owner.iterExtConstrOrNull != null)
							{
								owner.iterExtVal = owner.iterExtConstrOrNull.dispose();
								owner.iterExtConstrOrNull = null;
							}
							break;
						
						case 2: 
							schema.runtime.err.SchemaException.ensure(owner.groupConstrOrNull != null);
							owner.groupVal = owner.groupConstrOrNull.dispose();
							owner.groupConstrOrNull = null;
							break;
						
						case 3: 
							if (owner.groupItemsConstrOrNull != null)
							{
								owner.groupItemsVal = owner.groupItemsConstrOrNull.dispose();
								owner.groupItemsConstrOrNull = null;
							}
							break;
						
						case 4: 
							if (owner.filterConstrOrNull != null)
							{
								owner.filterVal = owner.filterConstrOrNull.dispose();
								owner.filterConstrOrNull = null;
							}
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Finishes the previous field, advances next, and opens a fresh constructor for
				/// the field at the old index. The caller fills that constructor through the
				/// returned UntypedConstr, and the next call or done collects it. For example, with
				/// next at 2, iter and iterExt are settled: this call collects iterExt if it was
				/// opened, opens GroupItem's constructor and leaves next at 3.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int current = owner.next;
					owner.next = current + 1;
					switch (current)
					{
						
						case 0: 
							owner.iterConstrOrNull = ForEntity.constructor();
							return owner.iterConstrOrNull.asUntyped();
						
						case 1: 
							owner.iterExtConstrOrNull = GroupByForExpr.constructor();
							return owner.iterExtConstrOrNull.asUntyped();
						
						case 2: 
							owner.groupConstrOrNull = GroupItem.constructor();
							return owner.groupConstrOrNull.asUntyped();
						
						case 3: 
							owner.groupItemsConstrOrNull = GroupItems.constructor();
							return owner.groupItemsConstrOrNull.asUntyped();
						
						case 4: 
							owner.filterConstrOrNull = ValueExpr.constructor();
							return owner.filterConstrOrNull.asUntyped();
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Only iterExt (index 1) may be skipped as optional, and skipping it stores null.
				/// Any other index throws, though next has already moved on.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					int current = owner.next;
					owner.next = current + 1;
					switch (current)
					{
						
						case 1: 
							owner.iterExtVal = null;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Only groupItems (3) and filter (4) have defaults, and skipping one stores the
				/// shared default instance. Any other index throws after next has advanced.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					disposePrevious();
					int current = owner.next;
					owner.next = current + 1;
					switch (current)
					{
						
						case 3: 
							owner.groupItemsVal = GroupByExpr.DEFAULT_GROUPITEMS_VALUE;
							break;
						
						case 4: 
							owner.filterVal = GroupByExpr.DEFAULT_FILTER_VALUE;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Requires all five fields to be handled, then runs disposePrevious once more so
				/// the last field, filter, is collected if it was opened. Take a run that opens
				/// iter, skips iterExt, opens group, skips groupItems and opens filter: next moves
				/// through 1, 2, 3, 4 and 5. iter, group and filter are collected from their
				/// constructors, iterExt becomes null and groupItems becomes GroupItems.EMPTY.
				/// </summary>
				public virtual void  done()
				{
					schema.runtime.err.SchemaException.ensure(!owner.isDone);
					schema.runtime.err.SchemaException.ensure(owner.next == 5);
					disposePrevious();
					owner.isDone = true;
				}
				public FieldBuilder(Constr owner)
				{
					this.owner = owner;
					if (owner == null)
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private GroupByExpr owner;
			
			/// <summary>
			/// Indices follow the same order as FieldBuilder. An absent iterExt yields null rather
			/// than a traverser, and any index outside 0 to 4 throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return owner.getIter().traverser();
					
					case 1: 
						if (owner.tryGetIterExt() == null)
							return null;
						return owner.tryGetIterExt().traverser();
					
					case 2: 
						return owner.getGroup().traverser();
					
					case 3: 
						return owner.getGroupItems().traverser();
					
					case 4: 
						return owner.getFilter().traverser();
					
					default: 
						throw schema.runtime.err.SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// Only groupItems and filter have defaults, and they are compared with eq against the
			/// shared default values. Fields 0 to 2 and any other index report false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 3: 
						return GroupByExpr.DEFAULT_GROUPITEMS_VALUE == null?owner.getGroupItems() == null:(owner.getGroupItems() != null && GroupByExpr.DEFAULT_GROUPITEMS_VALUE.eq(owner.getGroupItems()));
					
					case 4: 
						return GroupByExpr.DEFAULT_FILTER_VALUE == null?owner.getFilter() == null:(owner.getFilter() != null && GroupByExpr.DEFAULT_FILTER_VALUE.eq(owner.getFilter()));
					
					default: 
						return false;
					
				}
			}
			public FieldTraverser(GroupByExpr owner)
			{
				this.owner = owner;
				if (owner == null)
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
			}
			
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
