/*
 * Pairs a GroupOption for the current group with a PrivilegeGroups set as one immutable value.
 * create and both setters reject null and return a fresh instance, so each field stays non-null
 * for the object's whole life. Equality requires both fields to match through their own eq
 * methods, and the hash mixes both field hashes into a cached value.
 */
using System;
using System.Text;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.erschema
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SchemaPrivileges : ImmObject
	{
		new public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private const int TYPE_HASH = - 2089721725;
		private int hash;
		private readonly GroupOption currGroup;
		private readonly PrivilegeGroups privilegeGroups;
		/// <summary>
		/// Skips the null checks, so it is only called from create and the setters, which check
		/// first.
		/// </summary>
		private SchemaPrivileges(GroupOption currGroup, PrivilegeGroups privilegeGroups)
		{
			hash = 0;
			this.currGroup = currGroup;
			this.privilegeGroups = privilegeGroups;
		}
		public static SchemaPrivileges create(GroupOption currGroup, PrivilegeGroups privilegeGroups)
		{
			SchemaException.ensure(currGroup != null);
			SchemaException.ensure(privilegeGroups != null);
			return new SchemaPrivileges(currGroup, privilegeGroups);
		}
		public virtual GroupOption getCurrGroup()
		{
			return currGroup;
		}
		public virtual PrivilegeGroups getPrivilegeGroups()
		{
			return privilegeGroups;
		}
		public virtual SchemaPrivileges setCurrGroup(GroupOption currGroup)
		{
			SchemaException.ensure(currGroup != null);
			return new SchemaPrivileges(currGroup, privilegeGroups);
		}
		/// <summary>
		/// Keeps currGroup from this instance and replaces only the groups; setCurrGroup is the
		/// mirror case.
		/// </summary>
		public virtual SchemaPrivileges setPrivilegeGroups(PrivilegeGroups privilegeGroups)
		{
			SchemaException.ensure(privilegeGroups != null);
			return new SchemaPrivileges(currGroup, privilegeGroups);
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is SchemaPrivileges) && eq((SchemaPrivileges) obj);
		}
		public virtual bool eq(SchemaPrivileges obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Because && short-circuits, the privilege groups are compared only when the current
			// groups already match.
			return eqCurrGroup(this, obj) && eqPrivilegeGroups(this, obj);
		}
		private static bool eqCurrGroup(SchemaPrivileges o1, SchemaPrivileges o2)
		{
			GroupOption f1 = o1.getCurrGroup();
			GroupOption f2 = o2.getCurrGroup();
			return (null == f1)?(null == f2):(null != f2 && f1.eq(f2));
		}
		private static bool eqPrivilegeGroups(SchemaPrivileges o1, SchemaPrivileges o2)
		{
			PrivilegeGroups f1 = o1.getPrivilegeGroups();
			PrivilegeGroups f2 = o2.getPrivilegeGroups();
			return (null == f1)?(null == f2):(null != f2 && f1.eq(f2));
		}
		public override System.String ToString()
		{
			StringBuilder buff = new StringBuilder();
			buff.Append("{");
			buff.Append("currGroup=");
			buff.Append(getCurrGroup());
			buff.Append(", ");
			buff.Append("privilegeGroups=");
			buff.Append(getPrivilegeGroups());
			buff.Append("}");
			return buff.ToString();
		}
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				System.Int32 result = TYPE_HASH;
				// Both fields are taken as non-null here, which the checks in create and the
				// setters guarantee.
				result ^= currGroup.GetHashCode() + 1393738781;
				result ^= privilegeGroups.GetHashCode() + - 182229867;
				// A zero result becomes TYPE_HASH so that the cache check does not recompute it
				// each time.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
