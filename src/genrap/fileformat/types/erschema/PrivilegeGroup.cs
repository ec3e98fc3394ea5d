/*
 * Holds one immutable record of four required values (a group name string, a PrivilegeKind, a
 * Privileges value named negativeP and a DangerousFuncs value named forbidden) and gives the
 * schema runtime ways to build, compare, hash and walk it. Instances come only from create or the
 * set methods. Each of these rejects null through SchemaException.ensure and returns a new object
 * instead of changing this one. The nested Constr fills the four fields in a fixed order through
 * per-field sub-constructors before calling create. FieldTraverser reads them back using the same
 * indexes 0 to 3.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.lang;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.erschema
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PrivilegeGroup : ImmObject
	{

	    public static readonly Schema SCHEMA = new Schema(typeof(PrivilegeGroup));

		public const string TYPE_NAME = "PrivilegeGroup";

		private const int TYPE_HASH = 1222468206;

		/// <summary>
		/// Cached result of GetHashCode; 0 means not yet computed, which is why GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash;

		private readonly string groupName;

		private readonly PrivilegeKind privilegeKind;
		
		private readonly Privileges negativeP;
		
		private readonly DangerousFuncs forbidden;
		
		/// <summary>
		/// Called only from create and the set methods after their null checks, so all four fields
		/// are non-null in every instance. GetHashCode relies on this by calling GetHashCode on
		/// each field without a check.
		/// </summary>
		private PrivilegeGroup(string groupName, PrivilegeKind privilegeKind,Privileges negativeP, DangerousFuncs forbidden)
		{
			this.hash = 0;
			this.groupName = groupName;
			this.privilegeKind = privilegeKind;
			this.negativeP=negativeP;
			this.forbidden=forbidden;
		}

		/// <summary>
		/// Every argument must be non-null; the first null one makes SchemaException.ensure fail
		/// before the later arguments are examined.
		/// </summary>
		public static PrivilegeGroup create(string groupName, PrivilegeKind privilegeKind, Privileges negativeP, DangerousFuncs forbidden)
		{
			int hasGroupName;
			if (object.ReferenceEquals(groupName,null))
			{
				hasGroupName = 0;
			}
			else
			{
				hasGroupName = 1;
			}
			SchemaException.ensure(hasGroupName != 0);
			int hasPrivilegeKind;
			if (object.ReferenceEquals(privilegeKind,null))
			{
				hasPrivilegeKind = 0;
			}
			else
			{
				hasPrivilegeKind = 1;
			}
			SchemaException.ensure(hasPrivilegeKind != 0);
			int hasNegativeP;
			if (object.ReferenceEquals(negativeP,null))
			{
				hasNegativeP = 0;
			}
			else
			{
				hasNegativeP = 1;
			}
			SchemaException.ensure(hasNegativeP != 0);
			int hasForbidden;
			if (object.ReferenceEquals(forbidden,null))
			{
				hasForbidden = 0;
			}
			else
			{
				hasForbidden = 1;
			}
			SchemaException.ensure(hasForbidden != 0);
			return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
		}
		
		public virtual string getGroupName()
		{
			return this.groupName;
		}
		
		public virtual PrivilegeKind getPrivilegeKind()
		{
			return this.privilegeKind;
		}
		
		public virtual Privileges getNegativeP()
		{
			return this.negativeP;
		}
		
		public virtual DangerousFuncs getForbidden()
		{
			return this.forbidden;
		}
		
		/// <summary>
		/// Returns a copy with only the group name replaced and leaves the original instance as it
		/// is; a null name is rejected as in create, and the three setters below follow the same
		/// pattern.
		/// </summary>
		public virtual PrivilegeGroup setGroupName(string groupName)
		{
			int hasGroupName;
			if (object.ReferenceEquals(groupName,null))
			{
				hasGroupName = 0;
			}
			else
			{
				hasGroupName = 1;
			}
			SchemaException.ensure(hasGroupName != 0);
			return new PrivilegeGroup(groupName, this.privilegeKind,this.negativeP,this.forbidden);
		}
		
		public virtual PrivilegeGroup setPrivilegeKind(PrivilegeKind privilegeKind)
		{
			int hasPrivilegeKind;
			if (object.ReferenceEquals(privilegeKind,null))
			{
				hasPrivilegeKind = 0;
			}
			else
			{
				hasPrivilegeKind = 1;
			}
			SchemaException.ensure(hasPrivilegeKind != 0);
			return new PrivilegeGroup(this.groupName, privilegeKind,this.negativeP,this.forbidden);
		}
		
		public virtual PrivilegeGroup setNegativeP(Privileges negativeP)
		{
			int hasNegativeP;
			if (object.ReferenceEquals(negativeP,null))
			{
				hasNegativeP = 0;
			}
			else
			{
				hasNegativeP = 1;
			}
			SchemaException.ensure(hasNegativeP != 0);
			return new PrivilegeGroup(this.groupName, this.privilegeKind,negativeP,this.forbidden);
		}
		
		public virtual PrivilegeGroup setForbidden(DangerousFuncs forbidden)
		{
			int hasForbidden;
			if (object.ReferenceEquals(forbidden,null))
			{
				hasForbidden = 0;
			}
			else
			{
				hasForbidden = 1;
			}
			SchemaException.ensure(hasForbidden != 0);
			return new PrivilegeGroup(this.groupName, this.privilegeKind,this.negativeP,forbidden);
		}
		
		/// <summary>
		/// Only another PrivilegeGroup can compare equal; the field comparison itself is done by
		/// eq.
		/// </summary>
		public override bool Equals(object obj)
		{
			int result;
			if (!(obj is PrivilegeGroup) || !this.eq((PrivilegeGroup)obj))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		
		/// <summary>
		/// Compares field by field and stops at the first difference; the same reference returns
		/// true at once and null gives false.
		/// </summary>
		public virtual bool eq(PrivilegeGroup obj)
		{
			if (object.ReferenceEquals(obj,null))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			int result;
			if (!PrivilegeGroup.eqGroupName(this, obj) || !PrivilegeGroup.eqPrivilegeKind(this, obj)
                    || !PrivilegeGroup.eqNegativeP(this, obj) || !PrivilegeGroup.eqForbidden(this, obj))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		
		/// <summary>
		/// Two null names count as equal and a null against a non-null as unequal; otherwise the
		/// text is compared with StringImpl.equals. The three helpers below follow the same pattern
		/// using each component type's eq.
		/// </summary>
		private static bool eqGroupName(PrivilegeGroup o1, PrivilegeGroup o2)
		{
			string x = o1.getGroupName();
			string y = o2.getGroupName();
			int result;
			if (object.ReferenceEquals(x,null))
			{
				if (!object.ReferenceEquals(y,null))
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (object.ReferenceEquals(y,null) || !StringImpl.equals(x, y))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		
		private static bool eqPrivilegeKind(PrivilegeGroup o1, PrivilegeGroup o2)
		{
			PrivilegeKind x = o1.getPrivilegeKind();
			PrivilegeKind y = o2.getPrivilegeKind();
			int result;
			if (object.ReferenceEquals(x,null))
			{
				if (!object.ReferenceEquals(y,null))
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (object.ReferenceEquals(y,null) || !x.eq(y))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		
		private static bool eqNegativeP(PrivilegeGroup o1, PrivilegeGroup o2)
		{
			Privileges x = o1.getNegativeP();
			Privileges y = o2.getNegativeP();
			int result;
			if (object.ReferenceEquals(x,null))
			{
				if (!object.ReferenceEquals(y,null))
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (object.ReferenceEquals(y,null) || !x.eq(y))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		
		private static bool eqForbidden(PrivilegeGroup o1, PrivilegeGroup o2)
		{
			DangerousFuncs x = o1.getForbidden();
			DangerousFuncs y = o2.getForbidden();
			int result;
			if (object.ReferenceEquals(x,null))
			{
				if (!object.ReferenceEquals(y,null))
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (object.ReferenceEquals(y,null) || !x.eq(y))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		
		/// <summary>
		/// Produces text such as {groupName=..., privilegeKind=..., negativeP=..., forbidden=...},
		/// with each component rendered by its own string conversion.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("groupName=");
			b.append(this.getGroupName());
			b.append(", ");
			b.append("privilegeKind=");
			b.append((object)this.getPrivilegeKind());
			b.append(", ");
			b.append("negativeP=");
			b.append((object)this.getNegativeP());
			b.append(", ");
			b.append("forbidden=");
			b.append((object)this.getForbidden());
			b.append("}");
			return b.ToString();
		}
		
		public override int GetHashCode()
		{
			// Starts from the type constant and XORs in each field's hash, each offset by its own
			// constant, then caches the outcome. A combined value of 0 is replaced by TYPE_HASH so
			// that the zero test still marks the cache as empty and later calls return the stored
			// value.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h ^= StringImpl.hashCode(this.groupName) + -719453606;
				h ^= this.privilegeKind.GetHashCode() + -120749419;
				h ^= this.negativeP.GetHashCode() + -746590357;
				h ^= this.forbidden.GetHashCode() + -2027679575;
				this.hash = ((h != 0) ? h : TYPE_HASH);
			}
			return this.hash;
		}
		
		/// <summary>
		/// Exposes the four fields to schema walkers through FieldTraverser.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new PrivilegeGroup.FieldTraverser(this));
		}
		
		[JavaFlags(25)]
		public static PrivilegeGroup.Constr constructor()
		{
			return new PrivilegeGroup.Constr();
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Builds a PrivilegeGroup from a stream of field values. Callers request one
		/// sub-constructor per field in the order groupName, privilegeKind, negativeP, forbidden,
		/// fill each one, call done on the FieldConstr, and finally call dispose here.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{

		    /// <summary>
		    /// Index of the field whose sub-constructor nextFieldConstr hands out next; after all
		    /// four fields it reaches 4.
		    /// </summary>
		    private int next;
			
			private bool isDone;
			
			/// <summary>
			/// Each ...ConstrOrNull holds the sub-constructor of the field being filled and is
			/// cleared once its value has been moved into the matching ...Val field.
			/// </summary>
			private SimpleConstr groupNameConstrOrNull;
			
			private PrivilegeKind.Constr privilegeKindConstrOrNull;
			
			private Privileges.Constr negativePConstrOrNull;
			
			private DangerousFuncs.Constr forbiddenConstrOrNull;
			
			private string groupNameVal;
			
			private PrivilegeKind privilegeKindVal;

			private Privileges negativePVal;

			private DangerousFuncs forbiddenVal;

			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.groupNameConstrOrNull = null;
				this.privilegeKindConstrOrNull = null;
				this.negativePConstrOrNull = null;
				this.forbiddenConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new PrivilegeGroup.Constr.FieldConstr(this));
			}
			
			/// <summary>
			/// Valid only after FieldConstr.done has run; create then applies its null checks to
			/// the collected values.
			/// </summary>
			public virtual PrivilegeGroup dispose()
			{
				SchemaException.ensure(this.isDone);
				return PrivilegeGroup.create(this.groupNameVal, this.privilegeKindVal,this.negativePVal,this.forbiddenVal);
			}

			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), JavaFlags(32), InnerAttribute]
			public class FieldConstr : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
				private PrivilegeGroup.Constr owner;
				
				/// <summary>
				/// Finishes the field handed out by the previous nextFieldConstr call, which is
				/// next - 1: its sub-constructor is disposed, the value is stored and the
				/// sub-constructor is dropped. Before the first call next is 0, so the -1 case does
				/// nothing. The groupName value comes back as a simple value and is converted with
				/// asString.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.owner.next - 1)
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure(!object.ReferenceEquals(this.owner.groupNameConstrOrNull, null));
						this.owner.groupNameVal = this.owner.groupNameConstrOrNull.dispose().asString();
						this.owner.groupNameConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(!object.ReferenceEquals(this.owner.privilegeKindConstrOrNull, null));
						this.owner.privilegeKindVal = this.owner.privilegeKindConstrOrNull.dispose();
						this.owner.privilegeKindConstrOrNull = null;
						break;
					case 2:
						SchemaException.ensure(!object.ReferenceEquals(this.owner.negativePConstrOrNull, null));
						this.owner.negativePVal = this.owner.negativePConstrOrNull.dispose();
						this.owner.negativePConstrOrNull = null;
						break;
					case 3:
						SchemaException.ensure(!object.ReferenceEquals(this.owner.forbiddenConstrOrNull, null));
						this.owner.forbiddenVal = this.owner.forbiddenConstrOrNull.dispose();
						this.owner.forbiddenConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Trace: the first call finds next = 0, disposes nothing, moves next to 1 and
				/// hands out the groupName constructor. The fourth call stores negativeP, moves
				/// next to 4 and hands out the forbidden constructor. A fifth call stores
				/// forbidden, moves next to 5 and then throws because no case matches.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					PrivilegeGroup.Constr.FieldConstr self = this;
					self.disposePrevious();
					int t;
					this.owner.next = (t = this.owner.next) + 1;
					int index = t;
					switch (index)
					{
					case 0:
						this.owner.groupNameConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.groupNameConstrOrNull);
					case 1:
						this.owner.privilegeKindConstrOrNull = PrivilegeKind.constructor();
						return this.owner.privilegeKindConstrOrNull.asUntyped();
					case 2:
						this.owner.negativePConstrOrNull = Privileges.constructor();
						return this.owner.negativePConstrOrNull.asUntyped();
					case 3:
						this.owner.forbiddenConstrOrNull = DangerousFuncs.constructor();
						return this.owner.forbiddenConstrOrNull.asUntyped();
					}
					throw SchemaException.err();
				}
				
				public virtual void skipNextOptField()
				{
					PrivilegeGroup.Constr.FieldConstr self = this;
					self.disposePrevious();
					int index;
					this.owner.next = (index = this.owner.next) + 1;
					throw SchemaException.err();
				}
				
				/// <summary>
				/// isDefault reports false for every field, and this method always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}				
				
				/// <summary>
				/// isDone ^ true is true only while construction is unfinished, so a second done
				/// fails. next must be 4, meaning all four fields were requested, and the last one
				/// (forbidden) is stored before isDone is set.
				/// </summary>
				public virtual void done()
				{
					bool a = true;
					PrivilegeGroup.Constr.FieldConstr b = this;
					SchemaException.ensure(this.owner.isDone ^ a);
					SchemaException.ensure(this.owner.next == 4);
					b.disposePrevious();
					this.owner.isDone = true;
				}
				
				public FieldConstr(PrivilegeGroup.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}

				
				[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

        
		/// <summary>
		/// Read-only view used by schema walkers. Its field indexes match those used by
		/// Constr.FieldConstr, and any other index throws.
		/// </summary>
		[InnerAttribute, JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private PrivilegeGroup owner;
			
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int i = fieldIndex;
				switch (i)
				{
				case 0:
					// The group name is plain text, so it is wrapped as a string SimpleVal; the
					// other fields supply their own traversers.
					return new SchemaTraverser(SimpleVal.createString(this.owner.getGroupName()));
				case 1:
					return this.owner.getPrivilegeKind().traverser();
				case 2:
					return this.owner.getNegativeP().traverser();
				case 3:
					return this.owner.getForbidden().traverser();
				}
				throw SchemaException.err();
			}
			
			/// <summary>
			/// No field has a default value, so every index reports false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public FieldTraverser(PrivilegeGroup owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}

			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
