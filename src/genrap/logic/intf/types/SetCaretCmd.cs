/*
 * Bundles a user id with an RSCaret as an immutable command value, and create and the setters
 * require both parts to be non-null. The setters copy into new instances, and equality hands the
 * caret comparison to RSCaret.eq. The hash, cached after first use, combines the user id's string
 * hash with the caret's GetHashCode.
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
	
	public class SetCaretCmd:ImmObject
	{
		public virtual string getUserId()
		{
			return userId;
		}
		public virtual genrap.reportschema.selAndPtrs.RSCaret getRsCaret()
		{
			return rsCaret;
		}
		public virtual SetCaretCmd setUserId(string userId)
		{
			SchemaException.ensure(userId != null);
			
			return new SetCaretCmd(userId, rsCaret);
		}
		public virtual SetCaretCmd setRsCaret(genrap.reportschema.selAndPtrs.RSCaret rsCaret)
		{
			SchemaException.ensure(rsCaret != null);
			
			return new SetCaretCmd(userId, rsCaret);
		}
		public  override bool Equals(Object obj)
		{
			return obj is SetCaretCmd && eq((SetCaretCmd) obj);
		}
		public virtual bool eq(SetCaretCmd obj)
		{
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;

		    return eqUserId(this, obj) && eqRsCaret(this, obj);
		}

	    private static bool eqUserId(SetCaretCmd o1, SetCaretCmd o2)
		{
			string left = o1.getUserId();
			string right = o2.getUserId();
			return (left == null?right == null:left.Equals(right));
		}
		/// <summary>
		/// Delegates to RSCaret.eq, so whether two commands holding different caret objects are
		/// equal depends on that method. A null left caret matches only a null right one.
		/// </summary>
		private static bool eqRsCaret(SetCaretCmd o1, SetCaretCmd o2)
		{
			genrap.reportschema.selAndPtrs.RSCaret left = o1.getRsCaret();
			genrap.reportschema.selAndPtrs.RSCaret right = o2.getRsCaret();
			return (left == null?right == null:left.eq(right));
		}
	    public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("userId=");
			sb.append(getUserId());
			sb.append(", ");
			sb.append("rsCaret=");
			// The caret is appended as an object, so its text comes from RSCaret's own string
			// conversion.
			sb.append(getRsCaret());
			sb.append("}");
			return sb.ToString();
		}
	    public override int GetHashCode()
		{
			if (hash == 0)
			{
			    int h = TYPE_HASH;
				h ^= (userId == null?0:com.ms.vjsharp.lang.StringImpl.hashCode(userId)) + 2134472598;
				// This stays consistent with Equals only while RSCaret.GetHashCode agrees with
				// RSCaret.eq, because eqRsCaret compares with eq while this line hashes with
				// GetHashCode.
				h ^= (rsCaret == null?0:rsCaret.GetHashCode()) + - 950236558;
			    hash = h != 0? h:TYPE_HASH;
			}
			return hash;
		}

	    private int hash;
		private const int TYPE_HASH = - 644180711;
		private readonly string userId;
		private readonly genrap.reportschema.selAndPtrs.RSCaret rsCaret;
		
		private SetCaretCmd(string userId, genrap.reportschema.selAndPtrs.RSCaret rsCaret)
		{
            this.hash = 0;
			{
				this.userId = userId;
				this.rsCaret = rsCaret;
			}
		}
		public static SetCaretCmd create(string userId, genrap.reportschema.selAndPtrs.RSCaret rsCaret)
		{
			SchemaException.ensure(userId != null);
			SchemaException.ensure(rsCaret != null);
			return new SetCaretCmd(userId, rsCaret);
		}
	}
}
