#region Using

using oracle.jdbc.oracore;
using oracle.jdbc.dbaccess;

#endregion

namespace oracle.jdbc.oracore
{
	/// <summary>
	/// Deferred fix-up recorded while parsing TDS. It is applied once the referenced type is known.
	/// m_type selects whether m_owner is treated as an OracleTypeUPT or an OracleTypeCOLLECTION.
	/// </summary>
	public class TDSPatch
	{
		internal const int S_NORMAL_PATCH = 0;
		internal const int S_SIMPLE_PATCH = 1;

		internal int m_type;
		internal OracleType m_owner;
		internal long m_pos;
		internal int m_uptCode;

		/// <summary> 
		/// For use by OracleTypePICKLER.
		/// </summary>
		public TDSPatch(int type, OracleType owner, long pos, int uptCode)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					2,
					32,
					"TDSPatch (type = " + type + ", owner = " + owner + ", pos = " + pos + ", uptCode = " + uptCode + ")"
					);
			}

			m_type = type;
			m_owner = owner;
			m_pos = pos;
			m_uptCode = uptCode;
		}

		/// <summary> 
		/// Returns type value which is one of
		///   S_NORMAL_PATCH          
		///   S_SIMPLE_PATCH          
		/// </summary>
		internal virtual int getType()
		{
			return m_type;
		}

		/// <summary> 
		/// Returns the owner of the patch.
		/// </summary>
		internal virtual OracleNamedType getOwner()
		{
			// The cast throws if the owner is not an OracleNamedType.
			return (OracleNamedType) m_owner;
		}

		/// <summary> 
		/// Returns the byte position of the owner.
		/// </summary>
		internal virtual long getPosition()
		{
			return m_pos;
		}

		/// <summary> 
		/// Returns the optional OPCODE for a patch.
		/// </summary>
		internal virtual sbyte getUptTypeCode()
		{
			return (sbyte) m_uptCode;
		}

		/// <summary> 
		/// Apply the patch with a specified type value.
		/// </summary>
		internal virtual void apply(OracleType typeValue)
		{
			// Passes -1 as the opcode. Only the simple patch path uses the opcode.
			this.apply(typeValue, -1);
		}

		/// <summary> 
		/// Apply the patch with a specified type value.
		/// </summary>
		internal virtual void apply(OracleType typeValue, int opcode)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
						16,
						2,
						64,
						"TDSPatch.apply(typeValue = " + typeValue + ", opcode = " + opcode + ")"
					);
			}

			if (m_type == S_NORMAL_PATCH)
			{
				// Normal patch: the resolved type takes over the UPT's parent and order, so it
				// sits in the tree where the placeholder was. typeValue must be an OracleTypeADT,
				// or the cast throws.
				OracleTypeUPT t = (OracleTypeUPT) m_owner;

				t.m_realType = (OracleTypeADT) typeValue;

				if (typeValue is OracleNamedType)
				{
					OracleNamedType nt = (OracleNamedType) typeValue;
					nt.setParent(t.getParent());
					nt.setOrder(t.getOrder());
				}
			}
			else if (m_type == S_SIMPLE_PATCH)
			{
				// Simple patch: the resolved type becomes the collection's element type, with the
				// collection as its parent and order 1.
				OracleTypeCOLLECTION t = (OracleTypeCOLLECTION) m_owner;

				t.m_opcode = opcode;
				t.m_elemType = typeValue;

				if (typeValue is OracleNamedType)
				{
					OracleNamedType nt = (OracleNamedType) typeValue;
					nt.setParent(t);
					nt.setOrder(1);
				}
			}
			else
			{
				// Any other patch type is rejected with a SQLException.
				DBError.throwSqlException(1);
			}
		}

		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
