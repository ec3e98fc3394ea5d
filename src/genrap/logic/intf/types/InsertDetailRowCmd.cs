/*
 * Immutable command value carrying only a user id, built through create, which guards it against
 * null. setUserId yields a new instance instead of mutating, equality compares the user id by
 * content, and the hash is computed lazily into the hash field.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertDetailRowCmd : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 1311642154;

		private int hash;
	
		private readonly string userId;

		private InsertDetailRowCmd(string userId)
		{
			this.hash = 0;
			this.userId=userId;
		}

		public static InsertDetailRowCmd create(string userId)
		{
			SchemaException.ensure(userId != null);
			return new InsertDetailRowCmd(userId);
		}

		public virtual string getUserId()
		{
			return userId;
		}

		public virtual InsertDetailRowCmd setUserId(string userId)
		{
			SchemaException.ensure(userId != null);
			// The replacement is built from the argument alone, as userId is the only field.
			return new InsertDetailRowCmd(userId);
		}

		public override bool Equals(object obj)
		{
			return (obj is InsertDetailRowCmd && eq((InsertDetailRowCmd)obj));
		}

		public virtual bool eq(InsertDetailRowCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqUserId(this, obj);
		}
		
		/// <summary>
		/// Two nulls are equal and a single null is not; otherwise StringImpl.equals compares the
		/// content.
		/// </summary>
		private static bool eqUserId(InsertDetailRowCmd o1, InsertDetailRowCmd o2)
		{
			var a = o1.getUserId();
			var b = o2.getUserId();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null ? false : StringImpl.equals(a, b);
			}
		}

		/// <summary>
		/// For user id u1 the result is {userId=u1}.
		/// </summary>
		public override string ToString() {
			var buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("userId=");
			buf.append(getUserId());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (StringImpl.hashCode(userId) + 2134472598);
				// A zero result is replaced by TYPE_HASH, so 0 stays reserved as the uncomputed
				// marker.
				this.hash = (h == 0 ? TYPE_HASH : h);
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
