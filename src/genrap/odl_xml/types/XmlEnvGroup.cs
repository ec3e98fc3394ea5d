/*
 * An immutable record that pairs an XmlRecords collection with an entity name; both are required
 * to be non-null. create and the two setters check their argument with SchemaException.ensure,
 * then return a new XmlEnvGroup and leave the receiver unchanged. Equality needs records equal by
 * XmlRecords.eq and entity strings equal. The hash combines both fields with fixed offsets and is
 * cached after the first call.
 */
using System;
namespace genrap.odl_xml.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XmlEnvGroup : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1188683433;

		/// <summary>
		/// Hash cache; 0 means not yet computed.
		/// </summary>
		private int hash;

		private readonly XmlRecords records;

		private readonly string entity;

		/// <summary>
		/// Does no checks of its own; only create and the setters call it, after their ensure
		/// calls.
		/// </summary>
		private XmlEnvGroup(XmlRecords records, string entity)
		{
			this.hash = 0;
			this.records = records;
			this.entity = entity;
		}

		public static XmlEnvGroup create(XmlRecords records, string entity)
		{
			schema.runtime.err.SchemaException.ensure(records != null);
			schema.runtime.err.SchemaException.ensure(entity != null);
			return new XmlEnvGroup(records, entity);
		}

		public virtual XmlRecords getRecords()
		{
			return records;
		}

		public virtual string getEntity()
		{
			return entity;
		}

		public virtual XmlEnvGroup setRecords(XmlRecords records)
		{
			schema.runtime.err.SchemaException.ensure(records != null);
			return new XmlEnvGroup(records, entity);
		}

		public virtual XmlEnvGroup setEntity(string entity)
		{
			schema.runtime.err.SchemaException.ensure(entity != null);
			return new XmlEnvGroup(records, entity);
		}

		public override bool Equals(object obj)
		{
			bool result;
			if (!(obj is XmlEnvGroup) || !eq((XmlEnvGroup)obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public virtual bool eq(XmlEnvGroup obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (!EqRecords(this, obj) || !EqEntity(this, obj))
			{
				return false;
			}
			return true;
		}

		private static bool EqRecords(XmlEnvGroup o1, XmlEnvGroup o2)
		{
			bool result;
			XmlRecords records1 = o1.getRecords();
			XmlRecords records2 = o2.getRecords();
			// Two nulls match and one null does not; otherwise XmlRecords.eq decides.
			if (records1 == null)
			{
				if (records2 != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				if (records2 == null || !records1.eq(records2))
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		private static bool EqEntity(XmlEnvGroup o1, XmlEnvGroup o2)
		{
			bool result;
			string entity1 = o1.getEntity();
			string entity2 = o2.getEntity();
			if (entity1 == null)
			{
				if (entity2 != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				// string.Equals(string) compares ordinally and is case-sensitive, so entity names
				// that differ only in case are unequal.
				if (entity2 == null || !(entity1.Equals(entity2)))
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("records=");
			buf.append((object)getRecords());
			buf.append(", ");
			buf.append("entity=");
			buf.append(getEntity());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// Records and entity each get a separate offset before XOR; entity uses the
				// Java-style string hash, so equal names hash alike.
				code ^= records.GetHashCode() + -1321074958;
				code ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
				// Zero is swapped for TYPE_HASH so the cache check on 0 stays meaningful.
				hash = (code == 0) ? TYPE_HASH : code;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
