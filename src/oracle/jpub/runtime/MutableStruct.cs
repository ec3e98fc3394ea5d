/*
 * Holds the attributes of an Oracle object-type value in up to three lazily kept forms: the packed
 * STRUCT, an array of raw Datum values, and an array of objects converted through per-attribute
 * factories. Reads fill the object array from the Datum array, which is unpacked from the STRUCT
 * on first need. Writes clear the other form for that slot and mark the STRUCT stale. toDatum
 * rebuilds the STRUCT from Datums only while pickledCorrect is false, so every path that changes a
 * slot must clear that flag. Each constructor sets one of the two factory arrays, and its length
 * fixes the attribute count.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.sql;
using oracle.jdbc;
using oracle.jdbc.driver;
using oracle.sql;
namespace oracle.jpub.runtime
{
	public class MutableStruct
	{
		/// <summary>
		/// Attribute count, taken from the factory array's length; every per-slot loop runs up to
		/// it.
		/// </summary>
		internal int length;
		/// <summary>
		/// Packed form; stays null for an instance built from attributes until toDatum creates it.
		/// </summary>
		internal oracle.sql.STRUCT pickled;
		/// <summary>
		/// Null until getLazyDatums runs; a null slot means the object in attributes holds the
		/// current value.
		/// </summary>
		internal oracle.sql.Datum[] datums;
		internal object[] attributes;
		/// <summary>
		/// When non-null, every per-slot branch below uses these older factories instead of
		/// factories.
		/// </summary>
		internal CustomDatumFactory[] old_factories;
		internal ORADataFactory[] factories;
		internal int[] sqlTypes;
		/// <summary>
		/// True while pickled matches the current slot values; cleared by any write and by handing
		/// out a mutable value.
		/// </summary>
		internal bool pickledCorrect;
		/// <summary>
		/// Nothing is unpacked yet, so the given STRUCT is the current state and counts as correct.
		/// </summary>
		public MutableStruct(STRUCT s, int[] sqlTypes, ORADataFactory[] factories)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2048, 2, 32, "MutableStruct (s = " + s + ", sqlTypes = " + sqlTypes + ", factories = " + factories + ")");
			}
			this.length = factories.Length;
			this.pickled = s;
			this.factories = factories;
			this.sqlTypes = sqlTypes;
			this.pickledCorrect = true;
		}
		/// <summary>
		/// pickled stays null and the flag false, so the first toDatum must build the STRUCT from
		/// these attributes.
		/// </summary>
		public MutableStruct(object[] attributes, int[] sqlTypes, ORADataFactory[] factories)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2048, 2, 32, "MutableStruct (" + attributes + ", " + sqlTypes + ", " + factories + ")");
			}
			this.length = factories.Length;
			this.attributes = attributes;
			this.factories = factories;
			this.sqlTypes = sqlTypes;
			this.pickledCorrect = false;
		}
		public MutableStruct(STRUCT s, int[] sqlTypes, CustomDatumFactory[] factories)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2048, 2, 32, "MutableStruct (" + s + ", " + sqlTypes + ", " + factories + ")");
			}
			this.length = factories.Length;
			this.pickled = s;
			this.old_factories = factories;
			this.sqlTypes = sqlTypes;
			this.pickledCorrect = true;
		}
		public MutableStruct(object[] attributes, int[] sqlTypes, CustomDatumFactory[] factories)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2048, 2, 32, "MutableStruct (attributes = " + attributes + ", sqlTypes = " + sqlTypes + ", factories =" + factories + ")");
			}
			this.length = factories.Length;
			this.attributes = attributes;
			this.old_factories = factories;
			this.sqlTypes = sqlTypes;
			this.pickledCorrect = false;
		}
		/// <summary>
		/// Rebuilds only when stale, converting every slot to a Datum and looking up the type's
		/// descriptor by typeName on conn; otherwise the cached STRUCT is returned, so repeated
		/// calls with no change give the same instance.
		/// </summary>
		public virtual oracle.sql.Datum toDatum(Connection conn, string typeName)
		{
			{
				if (!pickledCorrect)
				{
					this.pickled = new oracle.sql.STRUCT(oracle.sql.StructDescriptor.createDescriptor(typeName, conn), conn, getDatumAttributes(conn));
					this.pickledCorrect = true;
				}
				return pickled;
			}
		}
		/// <summary>
		/// Both connection overloads cast to Connection and share the rebuild logic.
		/// </summary>
		public virtual oracle.sql.Datum toDatum(oracle.jdbc.OracleConnection conn, string typeName)
		{
			return toDatum((Connection)conn, typeName);
		}
		[System.Obsolete()]
		public virtual oracle.sql.Datum toDatum(oracle.jdbc.driver.OracleConnection conn, string typeName)
		{
			return toDatum((Connection)conn, typeName);
		}
		public virtual object getAttribute(int i)
		{
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 2048, 2, 64, "MutableStruct.getAttribute (n = " + i + ")");
				}
				object result = getLazyAttributes()[i];
				if (result == null)
				{
					// This may unpack pickled; the attributes array already exists, so slots set
					// earlier still override their unpacked Datums.
					oracle.sql.Datum d = getLazyDatums()[i];
					if (old_factories == null)
					{
						result = Util.convertToObject(d, sqlTypes[i], factories[i]);
						attributes[i] = result;
						// A mutable object can be changed by the caller after it is returned, so
						// its Datum is dropped and the STRUCT marked stale; the next toDatum
						// reconverts from the object.
						if (Util.isMutable(d, factories[i]))
						{
							resetDatum(i);
						}
					}
					else
					{
						result = Util.convertToObject(d, sqlTypes[i], old_factories[i]);
						attributes[i] = result;
						if (Util.isMutable(d, old_factories[i]))
						{
							resetDatum(i);
						}
					}
				}
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 2048, 2, 64, "MutableStruct.getAttribute:return attribute =" + result);
				}
				return result;
			}
		}
		public virtual object getOracleAttribute(int i)
		{
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 2048, 2, 64, "MutableStruct.getOracleAttribute (n = " + i + ")");
				}
				object result;
				if (old_factories == null)
				{
					// With no factory the raw Datum is itself the Oracle form; it is converted
					// from the object with a null connection if only the object exists.
					if (factories[i] == null)
					{
						result = getDatumAttribute(i, null);
						Datum d = getLazyDatums()[i];
						// The Datum is handed out as is, so a mutable one marks the STRUCT stale
						// while the slot keeps that same Datum as the live value.
						if (Util.isMutable(d, factories[i]))
						{
							this.pickledCorrect = false;
						}
					}
					else
					{
						result = getAttribute(i);
					}
				}
				else
				{
					if (old_factories[i] == null)
					{
						result = getDatumAttribute(i, null);
						Datum d = getLazyDatums()[i];
						if (Util.isMutable(d, old_factories[i]))
						{
							this.pickledCorrect = false;
						}
					}
					else
					{
						result = getAttribute(i);
					}
				}
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 2048, 2, 64, "MutableStruct.getOracleAttribute:return object = " + result);
				}
				return result;
			}
		}
		public virtual object[] getAttributes()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2048, 2, 32, "MutableStruct.getAttributes ()");
			}
			// Converts every slot and returns the internal array itself, not a copy.
			for (int i = 0; i < length; i++)
			{
				getAttribute(i);
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2048, 2, 64, "MutableStruct.getAttributes:return attributes = " + attributes);
			}
			return attributes;
		}
		public virtual object[] getOracleAttributes()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2048, 2, 32, "MutableStruct.getOracleAttributes ()");
			}
			// A new array on each call, holding Datums for factory-less slots and converted
			// objects for the rest.
			object[] result = new object[length];
			for (int i = 0; i < length; i++)
			{
				result[i] = getOracleAttribute(i);
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 2048, 2, 32, "MutableStruct.getOracleAttributes:return result = " + result);
			}
			return result;
		}
		public virtual void setAttribute(int i, object a)
		{
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 2048, 2, 32, "MutableStruct.setAttribute (n = " + i + ", attribute = " + a + ")");
				}
				// A null object does not mark its slot as overriding during a later unpack, so the
				// Datums are unpacked first; otherwise resetDatum would find no array to clear and
				// the old packed value would come back.
				if (a == null)
				{
					getLazyDatums();
				}
				// Clearing the Datum before storing the object keeps the object as the only
				// current value and marks the STRUCT stale.
				resetDatum(i);
				getLazyAttributes()[i] = a;
			}
		}
		public virtual void setDoubleAttribute(int i, double d)
		{
			{
				setAttribute(i, new java.lang.Double(d));
			}
		}
		public virtual void setFloatAttribute(int i, float f)
		{
			{
				setAttribute(i, new java.lang.Float(f));
			}
		}
		public virtual void setIntAttribute(int i, int n)
		{
			{
				setAttribute(i, new java.lang.Integer(n));
			}
		}
		/// <summary>
		/// A slot without a factory stores the value as a Datum, so the cast fails for anything
		/// else.
		/// </summary>
		public virtual void setOracleAttribute(int i, object a)
		{
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 2048, 2, 32, "MutableStruct.setOracleAttribute (n = " + i + ", attribute = " + a + ")");
				}
				if (old_factories == null)
				{
					if (factories[i] == null)
					{
						setDatumAttribute(i, (oracle.sql.Datum)a);
					}
					else
					{
						setAttribute(i, a);
					}
				}
				else
				{
					if (old_factories[i] == null)
					{
						setDatumAttribute(i, (oracle.sql.Datum)a);
					}
					else
					{
						setAttribute(i, a);
					}
				}
			}
		}
		/// <summary>
		/// Returns the cached Datum, or converts the slot's object with conn and caches the result.
		/// </summary>
		internal virtual oracle.sql.Datum getDatumAttribute(int i, Connection conn)
		{
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 2048, 2, 32, "MutableStruct.getDatumAttribute (n = " + i + ", connection  = " + conn + ")");
				}
				oracle.sql.Datum result = getLazyDatums()[i];
				if (result == null)
				{
					object attribute = getLazyAttributes()[i];
					result = Util.convertToOracle(attribute, conn);
					datums[i] = result;
				}
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 2048, 2, 32, "MutableStruct.getDatumAttribute:return " + result);
				}
				return result;
			}
		}
		internal virtual void setDatumAttribute(int i, oracle.sql.Datum d)
		{
			{
				// The object is cleared first so a later getAttribute reconverts from this Datum.
				resetAttribute(i);
				getLazyDatums()[i] = d;
				this.pickledCorrect = false;
			}
		}
		internal virtual oracle.sql.Datum[] getDatumAttributes(Connection conn)
		{
			{
				for (int i = 0; i < length; i++)
				{
					getDatumAttribute(i, conn);
				}
				// A shallow copy: the new STRUCT gets its own array, but the Datum objects are
				// shared.
				return (oracle.sql.Datum[])datums.Clone();
			}
		}
		internal virtual void resetAttribute(int i)
		{
			{
				if (this.attributes != null)
				{
					this.attributes[i] = null;
				}
			}
		}
		internal virtual void resetDatum(int i)
		{
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 2048, 2, 32, "MutableStruct.resetDatum (n = " + i + ")");
				}
				if (this.datums != null)
				{
					this.datums[i] = null;
				}
				// Marks the STRUCT stale even when no Datum array exists yet.
				this.pickledCorrect = false;
			}
		}
		internal virtual object[] getLazyAttributes()
		{
			{
				if (this.attributes == null)
				{
					// Allocated empty on first use; every slot then starts null.
					this.attributes = new object[this.length];
				}
				return attributes;
			}
		}
		internal virtual oracle.sql.Datum[] getLazyDatums()
		{
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 2048, 2, 64, "MutableStruct.getLazyDatums ()");
				}
				if (this.datums == null)
				{
					if (this.pickled != null)
					{
						// Unpacking yields Datums that match pickled, so the flag is set true,
						// then lowered again for any slot already overridden by a set object.
						this.datums = pickled.getOracleAttributes();
						this.pickledCorrect = true;
						if (this.attributes != null)
						{
							for (int i = 0; i < length; i++)
							{
								if (attributes[i] != null)
								{
									datums[i] = null;
									pickledCorrect = false;
								}
							}
						}
					}
					else
					{
						// With no packed form every slot starts empty, so its value must come from
						// attributes.
						datums = new oracle.sql.Datum[length];
					}
				}
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 2048, 2, 64, "MutableStruct.getLazyDatums:return " + this.datums);
				}
				return datums;
			}
		}
	}
}
