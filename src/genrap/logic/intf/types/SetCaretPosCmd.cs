/*
 * Bundles a user id with a CaretPos as an immutable command value, and create and both setters
 * require the two parts to be non-null. Each setter builds a new instance with one part replaced.
 * Equality compares the id as a string and the position through CaretPos.eq. The hash that mixes
 * both is computed once and then cached in the hash field.
 */
using System;
using genrap.logic.intf.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using Object = System.Object;

namespace genrap.logic.intf.types
{
	
	public class SetCaretPosCmd:ImmObject
	{
		public virtual string getUserId()
		{
			return userId;
		}
		public virtual genrap.geom.intf.types.CaretPos getCaretPos()
		{
			return caretPos;
		}
		public virtual SetCaretPosCmd setUserId(string userId)
		{
			SchemaException.ensure(userId != null);
			
			return new SetCaretPosCmd(userId, caretPos);
		}
		public virtual SetCaretPosCmd setCaretPos(genrap.geom.intf.types.CaretPos caretPos)
		{
			SchemaException.ensure(caretPos != null);
			
			return new SetCaretPosCmd(userId, caretPos);
		}
		public  override bool Equals(Object obj)
		{
			return obj is SetCaretPosCmd && eq((SetCaretPosCmd) obj);
		}
		public virtual bool eq(SetCaretPosCmd obj)
		{
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;

		    return eqUserId(this, obj) && eqCaretPos(this, obj);
		}

	    private static bool eqUserId(SetCaretPosCmd o1, SetCaretPosCmd o2)
		{
			string left = o1.getUserId();
			string right = o2.getUserId();
			return (left == null?right == null:left.Equals(right));
		}
		/// <summary>
		/// Position equality is whatever CaretPos.eq decides, so two commands with distinct
		/// CaretPos objects can still be equal here. A null left position matches only a null right
		/// one.
		/// </summary>
		private static bool eqCaretPos(SetCaretPosCmd o1, SetCaretPosCmd o2)
		{
			genrap.geom.intf.types.CaretPos left = o1.getCaretPos();
			genrap.geom.intf.types.CaretPos right = o2.getCaretPos();
			return (left == null?right == null:left.eq(right));
		}
	    public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("userId=");
			sb.append(getUserId());
			sb.append(", ");
			sb.append("caretPos=");
			sb.append(getCaretPos());
			sb.append("}");
			return sb.ToString();
		}
	    public override int GetHashCode()
		{
			if (hash == 0)
			{
			    int h = TYPE_HASH;
				h ^= (userId == null?0:com.ms.vjsharp.lang.StringImpl.hashCode(userId)) + 2134472598;
				// This stays consistent with Equals only while CaretPos.GetHashCode agrees with
				// CaretPos.eq, because eqCaretPos compares with eq while this line hashes with
				// GetHashCode.
				h ^= (caretPos == null?0:caretPos.GetHashCode()) + - 1505774303;
			    hash = h != 0? h:TYPE_HASH;
			}
			return hash;
		}

	    /// <summary>
	    /// Holds the cached result of GetHashCode. It can safely be filled in lazily because every
	    /// field the hash reads is readonly.
	    /// </summary>
	    private int hash;
		private const int TYPE_HASH = - 499142137;
		private readonly string userId;
		private readonly genrap.geom.intf.types.CaretPos caretPos;
		
		private SetCaretPosCmd(string userId, genrap.geom.intf.types.CaretPos caretPos)
		{
            this.hash = 0;
			{
				this.userId = userId;
				this.caretPos = caretPos;
			}
		}
		public static SetCaretPosCmd create(string userId, genrap.geom.intf.types.CaretPos caretPos)
		{
			SchemaException.ensure(userId != null);
			SchemaException.ensure(caretPos != null);
			return new SetCaretPosCmd(userId, caretPos);
		}
	}
}
