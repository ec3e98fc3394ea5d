/*
 * Holds one privilege group as an immutable record of four required values: a group name, a
 * privilege kind, a negative privilege set and a forbidden set. The values arrive either through
 * create or through the nested Constr. Constr's FieldConstr must be driven field by field in index
 * order 0 to 3 and then finished with done before dispose builds the record. FieldTraverser reads
 * the same four values back by the same indices, so the index order in tryGetField and
 * nextFieldConstr must stay in step. Setters return new records rather than changing this one, and
 * the hash is computed once and cached.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformatold.types;
namespace genrap.fileformatold.types.erschema
{
	public class PrivilegeGroup : ImmObject
	{
		/// <summary>
		/// Parsed once when the type is initialized; the four record fields it lists are the ones
		/// the traverser and the builder walk by index.
		/// </summary>
		public static readonly Schema SCHEMA = Schema.load(@"S1.0(record(#genrap/fileformatold/#types/), record(PrivilegeGroup((str(groupName)
			(defTy(PrivilegeKind(sealed)(letr((Constant((str())
			(inside(PrivilegeGroup(sealed))))(()))(NonConstant((str())(inside(PrivilegeGroup(sealed)))
			(filesystem(array(enumConstant(str(WRITE))(str(DENY))))(bool))(database(array(enumConstant
			(str(SELECT))(str(INSERT))(str(UPDATE))(str(DELETE))(str(TRUNCATE))))(bool)))())))(Constant
			)))(privilegeKind(defTy(Privilege(sealed)(letr((FilesystemPrivilege((str(assignee)(enumType
			(str(Constant))(str(NonConstant))))(str(read)(enumType(str(NotDefined))(str(Deny))(str(Allow
			))))(str(write)(enumType(str(NotDefined))(str(Deny))(str(Allow))))(str(directory)(enumType(
			str(NotDefined))(str(Deny))(str(Allow))))(str(rm)(enumType(str(NotDefined))(str(Deny))(str(
			Allow))))(str(symlink)(enumType(str(NotDefined))(str(Deny))(str(Allow))))(str(mode)(enumType
			(str(NotDefined))(str(Deny))(str(Allow))))(str(link)(enumType(str(NotDefined))(str(Deny))(str
			(Allow))))(str(xattr)(enumType(str(NotDefined))(str(Deny))(str(Allow))))(str(access)(enumType
			(str(NotDefined))(str(Deny))(str(Allow))))(str(xacl)(enumType(str(NotDefined))(str(Deny))(str
			(Allow))))(str(chdir)(enumType(str(NotDefined))(str(Deny))(str(Allow)))))(classMembers((repeated
			(field(str(assignee)(determinesVariant))(field(str(read))(defaultValue(enumConst(str(NotDefined
			)))))(field(str(write))(defaultValue(enumConst(str(NotDefined)))))(field(str(directory))(defaultValue
			(enumConst(str(NotDefined)))))(field(str(rm))(defaultValue(enumConst(str(NotDefined)))))(field
			(str(symlink))(defaultValue(enumConst(str(NotDefined)))))(field(str(mode))(defaultValue(enumConst
			(str(NotDefined)))))(field(str(link))(defaultValue(enumConst(str(NotDefined)))))(field(str(xattr
			))(defaultValue(enumConst(str(NotDefined)))))(field(str(access))(defaultValue(enumConst(str(NotDefined
			)))))(field(str(xacl))(defaultValue(enumConst(str(NotDefined)))))(field(str(chdir))(defaultValue
			(enumConst(str(NotDefined)))))))())))(DatabasePrivilege((str(select)(enumType(str(NotDefined))(str
			(Deny))(str(Allow))))(str(insert)(enumType(str(NotDefined))(str(Deny))(str(Allow))))(str(update)
			(enumType(str(NotDefined))(str(Deny))(str(Allow))))(str(delete)(enumType(str(NotDefined))(str(Deny
			))(str(Allow))))(str(truncate)(enumType(str(NotDefined))(str(Deny))(str(Allow)))))(classMembers((repeated
			(field(str(select)(defaultValue(enumConst(str(NotDefined)))))(field(str(insert))(defaultValue(enumConst
			(str(NotDefined)))))(field(str(update))(defaultValue(enumConst(str(NotDefined)))))(field(str(delete
			))(defaultValue(enumConst(str(NotDefined)))))(field(str(truncate))(defaultValue(enumConst(str(NotDefined
			)))))))()))))))(negativeP(unqualifiedName(Privileges)))(forbidden(unqualifiedName(DangerousFuncs)
			)))(classMembers((repeated(field(str(groupName))(mandatory))(field(str(privilegeKind))(mandatory
			)(variantByValueOf(str(assignee))))(field(str(negativeP))(mandatory)(variantByValueOf(str(constant
			)))(defaultOf(str(privilegeKind))))(field(str(forbidden))(mandatory))))()))(PrivilegeGroups(memberOf
			(record(PrivilegeGroups(multiset)((private)))))))");
		public const string TYPE_NAME = "PrivilegeGroup";
		/// <summary>
		/// Starting value of the hash mix, and also the value stored instead when the mix comes out
		/// as zero.
		/// </summary>
		private const int TYPE_HASH = 1222468206;
		private readonly string groupName;
		private readonly PrivilegeKind privilegeKind;
		private readonly Privileges negativeP;
		private readonly DangerousFuncs forbidden;
		/// <summary>
		/// Cached hash; zero means it has not been computed yet, which GetHashCode relies on.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Exposes the four values of one record by field index, for schema-driven reading.
		/// </summary>
		public class FieldTraverser : StructTraverser
		{
			/// <summary>
			/// Index 0 wraps the name as a simple string value, and indices 1 to 3 delegate to the
			/// nested values' own traversers. Any other index throws, so the valid range is exactly
			/// 0 to 3, in the same order the builder opens fields.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				
				switch (fieldIndex)
				{
					
					case 0: 
						{
							return new SchemaTraverser(SimpleVal.createString(group.getGroupName()));
						}
					
					case 1: 
						{
							return group.getPrivilegeKind().traverser();
						}
					
					case 2: 
						{
							return group.getNegativeP().traverser();
						}
					
					case 3: 
						{
							return group.getForbidden().traverser();
						}
					
					default: 
						{
							throw SchemaException.err();
						}
					
				}
			}
			
			/// <summary>
			/// All four fields are mandatory with no default, so no field is ever reported as
			/// holding a default.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			private PrivilegeGroup group;
			public FieldTraverser(PrivilegeGroup group)
			{
				this.group = group;
				if ((System.Object) group == null)
				{
					ObjectImpl.getClass(group);
				}
			}
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		/// <summary>
		/// Builder that collects the four values one at a time. next counts the fields opened so
		/// far. Each ...OrNull field holds the sub-builder of the field that is currently open and
		/// is cleared once its value is finished. The ...Val fields hold the finished values.
		/// </summary>
		public class Constr
		{
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new PrivilegeGroup.Constr.FieldConstr(this));
			}
			
			/// <summary>
			/// Valid only after done has run; the null checks in create then reject any value that
			/// was never set.
			/// </summary>
			public virtual PrivilegeGroup dispose()
			{
				SchemaException.ensure(isDone);
				return PrivilegeGroup.create(groupNameVal, privilegeKindVal, negativePVal, forbiddenVal);
			}
			private int next;
			private bool isDone;
			private SimpleConstr groupNameConstrOrNull;
			private PrivilegeKind.Constr privilegeKindConstrOrNull;
			private Privileges.Constr negativePConstrOrNull;
			private DangerousFuncs.Constr forbiddenConstrOrNull;
			private System.String groupNameVal;
			private PrivilegeKind privilegeKindVal;
			private Privileges negativePVal;
			private DangerousFuncs forbiddenVal;
			public Constr()
			{
				
				next = 0;
				isDone = false;
				groupNameConstrOrNull = null;
				privilegeKindConstrOrNull = null;
				negativePConstrOrNull = null;
				forbiddenConstrOrNull = null;
			}
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			/// <summary>
			/// Schema-facing driver of the owning Constr; all progress is kept in the owner, so
			/// state carries across calls.
			/// </summary>
			public class FieldConstr : StructConstr
			{
				/// <summary>
				/// Finishes the field opened by the latest nextFieldConstr call, found as next
				/// minus one. Before the first call next is 0, so case -1 does nothing. After
				/// privilegeKind has been opened next is 2, so case 1 disposes that sub-builder
				/// into privilegeKindVal and clears it.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1: 
							{
								return ;
							}
						
						case 0: 
							{
								SchemaException.ensure(null != owner.groupNameConstrOrNull);
								owner.groupNameVal = owner.groupNameConstrOrNull.dispose().asString();
								owner.groupNameConstrOrNull = null;
								break;
							}
						
						case 1: 
							{
								SchemaException.ensure(null != owner.privilegeKindConstrOrNull);
								owner.privilegeKindVal = owner.privilegeKindConstrOrNull.dispose();
								owner.privilegeKindConstrOrNull = null;
								break;
							}
						
						case 2: 
							{
								SchemaException.ensure(null != owner.negativePConstrOrNull);
								owner.negativePVal = owner.negativePConstrOrNull.dispose();
								owner.negativePConstrOrNull = null;
								break;
							}
						
						case 3: 
							{
								SchemaException.ensure(null != owner.forbiddenConstrOrNull);
								owner.forbiddenVal = owner.forbiddenConstrOrNull.dispose();
								owner.forbiddenConstrOrNull = null;
								break;
							}
						
						default: 
							{
								throw SchemaException.err();
							}
						
					}
				}
				
				/// <summary>
				/// Each call first finishes the previous field and then opens the next one, so a
				/// value is only stored once the following field starts or done runs. The switch
				/// reads next before incrementing it: the first call sees 0, opens groupName and
				/// leaves next at 1. A fifth call finishes forbidden, then sees 4 and throws,
				/// leaving next at 5.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 0: 
							{
								owner.groupNameConstrOrNull = SimpleConstr.create();
								return new UntypedConstr(owner.groupNameConstrOrNull);
							}
						
						case 1: 
							{
								owner.privilegeKindConstrOrNull = PrivilegeKind.constructor();
								return owner.privilegeKindConstrOrNull.asUntyped();
							}
						
						case 2: 
							{
								owner.negativePConstrOrNull = Privileges.constructor();
								return owner.negativePConstrOrNull.asUntyped();
							}
						
						case 3: 
							{
								owner.forbiddenConstrOrNull = DangerousFuncs.constructor();
								return owner.forbiddenConstrOrNull.asUntyped();
							}
						
						default: 
							{
								throw SchemaException.err();
							}
						
					}
				}
				
				/// <summary>
				/// No field here is optional, so after finishing the previous field this throws for
				/// every index, while still advancing next.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch (owner.next++)
					{
						
						default: 
							{
								throw SchemaException.err();
							}
						
					}
				}
				
				/// <summary>
				/// No field has a default value, so skipping one is always an error.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Requires that done has not run before and that exactly four fields were opened.
				/// It then finishes the fourth field (next minus one is 3) and marks the builder
				/// done, which is what dispose checks.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 4);
					disposePrevious();
					owner.isDone = true;
				}
				private PrivilegeGroup.Constr owner;
				public FieldConstr(PrivilegeGroup.Constr owner)
				{
					this.owner = owner;
					if ((System.Object) owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		/// <summary>
		/// Performs no checks; its callers are create and the setters, which validate first.
		/// </summary>
		private PrivilegeGroup(System.String groupName, PrivilegeKind privilegeKind, Privileges negativeP, DangerousFuncs forbidden)
		{
			hash = 0;
			this.groupName = groupName;
			this.privilegeKind = privilegeKind;
			this.negativeP = negativeP;
			this.forbidden = forbidden;
		}
		
		/// <summary>
		/// Rejects a null in any of the four values, so every record built here or through Constr
		/// holds four non-null values.
		/// </summary>
		public static PrivilegeGroup create(System.String groupName, PrivilegeKind privilegeKind, Privileges negativeP, DangerousFuncs forbidden)
		{
			SchemaException.ensure(null != groupName);
			SchemaException.ensure(null != privilegeKind);
			SchemaException.ensure(null != negativeP);
			SchemaException.ensure(null != forbidden);
			return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
		}
		
		public virtual System.String getGroupName()
		{
			return groupName;
		}
		
		public virtual PrivilegeKind getPrivilegeKind()
		{
			return privilegeKind;
		}
		
		public virtual Privileges getNegativeP()
		{
			return negativeP;
		}
		
		public virtual DangerousFuncs getForbidden()
		{
			return forbidden;
		}
		
		/// <summary>
		/// Only the new value is checked; the other three come from this record, which already
		/// passed the checks.
		/// </summary>
		public virtual PrivilegeGroup setGroupName(System.String groupName)
		{
			SchemaException.ensure(null != groupName);
			return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
		}
		
		public virtual PrivilegeGroup setPrivilegeKind(PrivilegeKind privilegeKind)
		{
			SchemaException.ensure(null != privilegeKind);
			return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
		}
		
		public virtual PrivilegeGroup setNegativeP(Privileges negativeP)
		{
			SchemaException.ensure(null != negativeP);
			return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
		}
		
		public virtual PrivilegeGroup setForbidden(DangerousFuncs forbidden)
		{
			SchemaException.ensure(null != forbidden);
			return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
		}
		
		/// <summary>
		/// True only for another PrivilegeGroup whose four values match by eq; null or any other
		/// type gives false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return (!(obj is PrivilegeGroup) || !eq((PrivilegeGroup) obj))?false:true;
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true without comparing. Otherwise every
		/// value must match, and the comparison stops at the first mismatch.
		/// </summary>
		public virtual bool eq(PrivilegeGroup obj)
		{
			if (null == obj)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (!eqGroupName(this, obj) || !eqPrivilegeKind(this, obj) || !eqNegativeP(this, obj) || !eqForbidden(this, obj))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Two nulls count as equal and a single null as unequal; otherwise the names are compared
		/// as strings.
		/// </summary>
		private static bool eqGroupName(PrivilegeGroup o1, PrivilegeGroup o2)
		{
			System.String first = o1.getGroupName();
			System.String second = o2.getGroupName();
			return 
				(first == null)?((second != null)?false:true):((second == null || !StringImpl.equals(first, second))?false:true);
		}
		
		/// <summary>
		/// Uses the same null handling as the name comparison, with the kind's own eq for non-null
		/// values.
		/// </summary>
		private static bool eqPrivilegeKind(PrivilegeGroup o1, PrivilegeGroup o2)
		{
			PrivilegeKind first = o1.getPrivilegeKind();
			PrivilegeKind second = o2.getPrivilegeKind();
			return 
				(first == null)?((second != null)?false:true):((second == null || !first.eq(second))?false:true);
		}
		
		private static bool eqNegativeP(PrivilegeGroup o1, PrivilegeGroup o2)
		{
			Privileges first = o1.getNegativeP();
			Privileges second = o2.getNegativeP();
			return 
				(first == null)?((second != null)?false:true):((second == null || !first.eq(second))?false:true);
		}
		
		private static bool eqForbidden(PrivilegeGroup o1, PrivilegeGroup o2)
		{
			DangerousFuncs first = o1.getForbidden();
			DangerousFuncs second = o2.getForbidden();
			return 
				(first == null)?((second != null)?false:true):((second == null || !first.eq(second))?false:true);
		}
		
		/// <summary>
		/// Produces text of the form {groupName=..., privilegeKind=..., negativeP=...,
		/// forbidden=...}, using each nested value's own text.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer text = new java.lang.StringBuffer();
			text.append("{");
			text.append("groupName=");
			text.append(getGroupName());
			text.append(", ");
			text.append("privilegeKind=");
			text.append((System.Object) getPrivilegeKind());
			text.append(", ");
			text.append("negativeP=");
			text.append((System.Object) getNegativeP());
			text.append(", ");
			text.append("forbidden=");
			text.append((System.Object) getForbidden());
			text.append("}");
			return text.ToString();
		}
		
		/// <summary>
		/// Computed on the first call and then cached, which stays correct because the record never
		/// changes. Each value's hash plus its own fixed offset is XORed into TYPE_HASH. A zero
		/// result is replaced by TYPE_HASH, so the cache never holds the zero that marks it as
		/// empty.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= StringImpl.hashCode(groupName) + - 719453606;
				result ^= privilegeKind.GetHashCode() + - 120749419;
				result ^= negativeP.GetHashCode() + - 746590357;
				result ^= forbidden.GetHashCode() + - 2027679575;
				hash = ((result != 0)?result:TYPE_HASH);
			}
			return hash;
		}
		
		/// <summary>
		/// Each call creates a fresh traverser over this record.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new PrivilegeGroup.FieldTraverser(this));
		}
		/// <summary>
		/// Returns a new, empty builder; see Constr for the call order it needs.
		/// </summary>
		public static PrivilegeGroup.Constr constructor()
		{
			return new PrivilegeGroup.Constr();
		}
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
