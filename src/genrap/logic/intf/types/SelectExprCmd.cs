/*
 * Pairs a user id with an expression id as an immutable command value. Both strings must be
 * non-null, both at create and in either set method. The setters return a fresh instance with one
 * id replaced. Equality and the lazily cached hash both cover the two ids, so instances can serve
 * as dictionary keys.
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
	
	public class SelectExprCmd:ImmObject
	{
		public virtual string getUserId()
		{
			return userId;
		}
		public virtual string getExprId()
		{
			return exprId;
		}
		public virtual SelectExprCmd setUserId(string userId)
		{
			SchemaException.ensure(userId != null);
			
			return new SelectExprCmd(userId, exprId);
		}
		public virtual SelectExprCmd setExprId(string exprId)
		{
			SchemaException.ensure(exprId != null);
			
			return new SelectExprCmd(userId, exprId);
		}
		public  override bool Equals(Object obj)
		{
			return obj is SelectExprCmd && eq((SelectExprCmd) obj);
		}
		public virtual bool eq(SelectExprCmd obj)
		{
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;

		    return eqUserId(this, obj) && eqExprId(this, obj);
		}

	    /// <summary>
	    /// string Equals compares ordinally, so ids that differ only in case make different
	    /// commands. The null branch keeps the comparison defined even for a null id.
	    /// </summary>
	    private static bool eqUserId(SelectExprCmd o1, SelectExprCmd o2)
		{
			string left = o1.getUserId();
			string right = o2.getUserId();
			return (left == null?right == null:left.Equals(right));
		}
		private static bool eqExprId(SelectExprCmd o1, SelectExprCmd o2)
		{
			string left = o1.getExprId();
			string right = o2.getExprId();
			return (left == null?right == null:left.Equals(right));
		}
	    public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("userId=");
			sb.append(getUserId());
			sb.append(", ");
			sb.append("exprId=");
			sb.append(getExprId());
			sb.append("}");
			return sb.ToString();
		}
	    public override int GetHashCode()
		{
			if (hash == 0)
			{
			    int h = TYPE_HASH;
				// Each id's hash is offset by its own constant before the XOR, so swapping the two
				// id strings generally changes the result rather than cancelling out.
				h ^= (userId == null?0:com.ms.vjsharp.lang.StringImpl.hashCode(userId)) + 2134472598;
				h ^= (exprId == null?0:com.ms.vjsharp.lang.StringImpl.hashCode(exprId)) + 1681351488;
			    hash = h != 0? h:TYPE_HASH;
			}
			return hash;
		}

	    private int hash;
		private const int TYPE_HASH = 213405257;
		private readonly string userId;
		private readonly string exprId;
		
		private SelectExprCmd(string userId, string exprId)
		{
            this.hash = 0;
			{
				this.userId = userId;
				this.exprId = exprId;
			}
		}
		/// <summary>
		/// Both ids are checked before construction, matching the checks in the setters.
		/// </summary>
		public static SelectExprCmd create(string userId, string exprId)
		{
			SchemaException.ensure(userId != null);
			SchemaException.ensure(exprId != null);
			return new SelectExprCmd(userId, exprId);
		}
	}
}
