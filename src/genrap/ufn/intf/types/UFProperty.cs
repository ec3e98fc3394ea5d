/*
 * An immutable record holding a property name and its oldOwners, owners and excluded collections.
 * Instances come only from create and the set methods, each of which passes its argument through
 * SchemaException.ensure as non-null before calling the private constructor. Each set method
 * returns a new UFProperty with one field replaced and the other three references shared with this
 * one. eq compares the four fields in order and stops at the first difference. GetHashCode mixes
 * the four field hashes once and caches the result.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufn.intf.types
{
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class UFProperty : ImmObject
	{
		private const int TYPE_HASH = 1874930566;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly String name;
		private readonly UFSchemaElemArray oldOwners;
		private readonly UFSchemaElemWithPropertyArray owners;
		private readonly UFEntityElems excluded;
		private UFProperty(String name, UFSchemaElemArray oldOwners, UFSchemaElemWithPropertyArray owners, UFEntityElems excluded):base()
		{
			hash = 0;
			this.name = name;
			this.oldOwners = oldOwners;
			this.owners = owners;
			this.excluded = excluded;
		}
		public static UFProperty create(String name, UFSchemaElemArray oldOwners, UFSchemaElemWithPropertyArray owners, UFEntityElems excluded)
		{
			// GetHashCode depends on these checks, because it calls GetHashCode on oldOwners,
			// owners and excluded without testing them for null.
			SchemaException.ensure(name != null);
			SchemaException.ensure(oldOwners != null);
			SchemaException.ensure(owners != null);
			SchemaException.ensure(excluded != null);
			return new UFProperty(name, oldOwners, owners, excluded);
		}
		public virtual String getName()
		{
			return name;
		}
		public virtual UFSchemaElemArray getOldOwners()
		{
			return oldOwners;
		}
		public virtual UFSchemaElemWithPropertyArray getOwners()
		{
			return owners;
		}
		public virtual UFEntityElems getExcluded()
		{
			return excluded;
		}
		public virtual UFProperty setName(String name)
		{
			SchemaException.ensure(name != null);
			// Only name changes here. The three collection references pass through unchanged, so
			// the old and new properties share them.
			return new UFProperty(name, this.oldOwners, this.owners, this.excluded);
		}
		public virtual UFProperty setOldOwners(UFSchemaElemArray oldOwners)
		{
			SchemaException.ensure(oldOwners != null);
			return new UFProperty(this.name, oldOwners, this.owners, this.excluded);
		}
		public virtual UFProperty setOwners(UFSchemaElemWithPropertyArray owners)
		{
			SchemaException.ensure(owners != null);
			return new UFProperty(this.name, this.oldOwners, owners, this.excluded);
		}
		public virtual UFProperty setExcluded(UFEntityElems excluded)
		{
			SchemaException.ensure(excluded != null);
			return new UFProperty(this.name, this.oldOwners, this.owners, excluded);
		}
		public override bool Equals(Object obj)
		{
			bool result;
			if (!(obj is UFProperty) || !this.eq((UFProperty) obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		public virtual bool eq(UFProperty obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			bool result;
			// The || chain stops at the first differing field. Once name or an earlier field
			// differs, the later collection comparisons are skipped.
			if (!UFProperty.eqName(this, obj) || !UFProperty.eqOldOwners(this, obj) || !UFProperty.eqOwners(this, obj) || !UFProperty.eqExcluded(this, obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		private static bool eqName(UFProperty o1, UFProperty o2)
		{
			String what = o1.getName();
			String o3 = o2.getName();
			bool result;
			// Two null names count as equal, and a null against a non-null as unequal, even though
			// the checks in create and the set methods keep name non-null.
			if (what == null)
			{
				result = (o3 == null);
			}
			else
			{
				// Names are compared by string content through StringImpl.equals, not by
				// reference.
				if (o3 != null && StringImpl.equals(what, o3))
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}
		private static bool eqOldOwners(UFProperty o1, UFProperty o2)
		{
			UFSchemaElemArray uFSchemaElemArray = o1.getOldOwners();
			UFSchemaElemArray uFSchemaElemArray2 = o2.getOldOwners();
			bool result;
			if (uFSchemaElemArray == null)
			{
				result = (uFSchemaElemArray2 == null);
			}
			else
			{
				// Collections are compared with their own eq, not by reference, so two properties
				// built from equal but separate arrays still match.
				if (uFSchemaElemArray2 != null && uFSchemaElemArray.eq(uFSchemaElemArray2))
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}
		private static bool eqOwners(UFProperty o1, UFProperty o2)
		{
			UFSchemaElemWithPropertyArray uFSchemaElemWithPropertyArray = o1.getOwners();
			UFSchemaElemWithPropertyArray uFSchemaElemWithPropertyArray2 = o2.getOwners();
			bool result;
			if (uFSchemaElemWithPropertyArray == null)
			{
				result = (uFSchemaElemWithPropertyArray2 == null);
			}
			else
			{
				if (uFSchemaElemWithPropertyArray2 != null && uFSchemaElemWithPropertyArray.eq(uFSchemaElemWithPropertyArray2))
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}
		private static bool eqExcluded(UFProperty o1, UFProperty o2)
		{
			UFEntityElems uFEntityElems = o1.getExcluded();
			UFEntityElems uFEntityElems2 = o2.getExcluded();
			bool result;
			if (uFEntityElems == null)
			{
				result = (uFEntityElems2 == null);
			}
			else
			{
				if (uFEntityElems2 != null && uFEntityElems.eq(uFEntityElems2))
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}
		public override String ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			// The output has the form {name=..., oldOwners=..., owners=..., excluded=...}, with
			// each collection printed by its own ToString.
			stringBuffer.append("{");
			stringBuffer.append("name=");
			stringBuffer.append(this.getName());
			stringBuffer.append(", ");
			stringBuffer.append("oldOwners=");
			stringBuffer.append(this.getOldOwners());
			stringBuffer.append(", ");
			stringBuffer.append("owners=");
			stringBuffer.append(this.getOwners());
			stringBuffer.append(", ");
			stringBuffer.append("excluded=");
			stringBuffer.append(this.getExcluded());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The mix starts from TYPE_HASH, and each field hash gets its own offset before
				// the XOR. Two fields whose hashes are equal therefore produce different terms and
				// do not cancel each other out.
				int num = 1874930566;
				num ^= (StringImpl.hashCode(name) - 605825061);
				num ^= (oldOwners.GetHashCode() - 2119239209);
				num ^= (owners.GetHashCode() + 1966648688);
				num ^= (excluded.GetHashCode() + 494670618);
				// A zero result becomes TYPE_HASH so the hash == 0 test above still means only
				// "not yet computed".
				hash = ((num != 0) ? num : 1874930566);
			}
			return hash;
		}
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
