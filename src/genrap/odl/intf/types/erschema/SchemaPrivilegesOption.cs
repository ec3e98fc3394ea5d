/*
 * Wraps an optional SchemaPrivileges as a tagged value. Variant 0 carries a non-null
 * SchemaPrivileges, and variant 1 is a shared none instance with no payload. mkValue builds the
 * payload through SchemaPrivileges.create, so its null checks apply before wrapping. asValue
 * refuses the none case, so callers check isValue first. Equality compares tag and payload, and
 * the hash is derived from both once and then cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.erschema
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SchemaPrivilegesOption : ImmObject
	{
		new public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private const int TYPE_HASH = 1609115352;
		private int hash;
		/// <summary>
		/// The single none instance returned by createNone, which lets eq succeed on the reference
		/// check.
		/// </summary>
		private static readonly SchemaPrivilegesOption CONST_NONE = new SchemaPrivilegesOption(1);
		private readonly System.Int32 variant;
		private readonly System.Object value;
		private SchemaPrivilegesOption(System.Int32 variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private SchemaPrivilegesOption(System.Int32 variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static SchemaPrivilegesOption createValue(SchemaPrivileges value)
		{
			return new SchemaPrivilegesOption(0, value);
		}
		public static SchemaPrivilegesOption createNone()
		{
			return CONST_NONE;
		}
		public static SchemaPrivilegesOption mkValue(GroupOption currGroup, PrivilegeGroups privilegeGroups)
		{
			return createValue(SchemaPrivileges.create(currGroup, privilegeGroups));
		}
		public virtual bool isValue()
		{
			return variant == 0;
		}
		public virtual SchemaPrivileges asValue()
		{
			SchemaException.ensure(isValue());
			return (SchemaPrivileges) value;
		}
		public virtual bool isNone()
		{
			return variant == 1;
		}
		public virtual void  match()
		{
			if (isValue())
			{
				return ;
			}
			if (isNone())
			{
				return ;
			}
			throw Err.errM(this);
		}
		public virtual void  matchUnpack()
		{
			if (isValue())
			{
				// Only checks that the payload is present as a SchemaPrivileges; the result is
				// discarded.
				asValue();
				return ;
			}
			if (isNone())
			{
				return ;
			}
			throw Err.errM(this);
		}
		public  override System.String ToString()
		{
			if (isValue())
			{
				return "value(" + asValue() + ")";
			}
			if (isNone())
			{
				return "none";
			}
			throw SchemaException.err();
		}
		public virtual bool eq(SchemaPrivilegesOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// value.Equals reaches SchemaPrivileges.Equals, which compares currGroup and
			// privilegeGroups.
			if (variant == obj.variant && (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)))) 
			{
				return true;
			}
			return false;
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is SchemaPrivilegesOption) && eq((SchemaPrivilegesOption) obj);
		}
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				// Tag 0 seeds 1601, which is then XOR-ed with the payload hash; tag 1 seeds
				// 1*(1-79)+1601 = 1523, which is XOR-ed with TYPE_HASH.
				System.Int32 result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					result ^= value is System.String?StringImpl.hashCode((System.String) value):ObjectImpl.hashCode(value);
				}
				else
				{
					result ^= TYPE_HASH;
				}
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
