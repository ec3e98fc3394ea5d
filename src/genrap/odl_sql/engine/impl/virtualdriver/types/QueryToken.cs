/*
 * Represents one query token as a tagged value: variant 0 is a parameter reference, 1 is other
 * text, 2 is a where marker and 3 is an end marker. The two string variants carry a non-null
 * value. where and eof carry none and are handed out as shared instances. Callers test the kind
 * with the is methods and read the text with asParRef or asOther, which check the variant first.
 * eq, Equals and GetHashCode all use the variant and the value together.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types
{
	using genrap.odl_sql.sql.types;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using System;

	using Class = java.lang.Class;
	using IllegalAccessException = java.lang.IllegalAccessException;
	using IllegalArgumentException = java.lang.IllegalArgumentException;
	using PrintWriter = java.io.PrintWriter;
	using StringBuffer = java.lang.StringBuffer;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaModifiers = com.ms.vjsharp.cor.JavaModifiers;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class QueryToken : ImmObject
	{
		private const int TYPE_HASH = 1815005745;
		/// <summary>
		/// Hash cache; 0 means not computed yet.
		/// </summary>
		private  int hash;
		/// <summary>
		/// The shared instances that createWhere and createEof return.
		/// </summary>
		static private readonly QueryToken CONST_WHERE = new QueryToken(2);
		static private readonly QueryToken CONST_EOF = new QueryToken(3);
		/// <summary>
		/// The kind, 0 to 3 as set by the factories; it alone decides which is method answers true.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Null exactly for where and eof; the string variants store their String here as Object.
		/// </summary>
		private readonly Object value;
		private QueryToken(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// A null value is refused through SchemaException.ensure, so createParRef and createOther
		/// need real text.
		/// </summary>
		private QueryToken(int variant, Object value)
		{
			this.hash = 0;
			int @__ret;
			if (value == null)
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			SchemaException.ensure(@__ret != 0);
			this.variant = variant;
			this.value = value;
		}
		
		static public QueryToken createParRef(String value)
		{
			return new QueryToken(0, value);
		}
		
		static public QueryToken createOther(String value)
		{
			return new QueryToken(1, value);
		}
		
		static public QueryToken createWhere()
		{
			return QueryToken.CONST_WHERE;
		}
		
		static public QueryToken createEof()
		{
			return QueryToken.CONST_EOF;
		}
		
		public virtual bool isParRef()
		{
			int @__ret;
			if (this.variant != 0)
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			return @__ret != 0;
		}
		
		/// <summary>
		/// Asking a token of another kind for its parameter text fails the ensure check instead of
		/// returning value.
		/// </summary>
		public virtual String asParRef()
		{
			SchemaException.ensure(this.isParRef());
			return (String)this.value;
		}
		
		public virtual bool isOther()
		{
			return (this.variant == 1 ? 1 : 0) != 0;
		}
		
		/// <summary>
		/// Same guard as asParRef, for variant 1.
		/// </summary>
		public virtual String asOther()
		{
			SchemaException.ensure(this.isOther());
			return (String)this.value;
		}
		
		public virtual bool isWhere()
		{
			return (this.variant == 2 ? 1 : 0) != 0;
		}
		
		public virtual bool isEof()
		{
			return (this.variant == 3 ? 1 : 0) != 0;
		}
		
		/// <summary>
		/// Does nothing for each of the four known kinds and only checks that the variant is one of
		/// them; anything else throws Err.errM with this token.
		/// </summary>
		public virtual void match()
		{
			if (this.isParRef())
			{
			}
			else
			{
				bool @__test = this.isOther();
				if (@__test)
				{
				}
				else
				{
					@__test = this.isWhere();
					if (@__test)
					{
					}
					else
					{
						@__test = this.isEof();
						if (@__test)
						{
						}
						else
						{
							throw Err.errM(this);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Like match, but for the two string variants it also calls the matching as method, which
		/// runs its variant check.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isParRef())
			{
				this.asParRef();
			}
			else if (this.isOther())
			{
				this.asOther();
			}
			else
			{
				bool @__test = this.isWhere();
				if (@__test)
				{
				}
				else
				{
					@__test = this.isEof();
					if (@__test)
					{
					}
					else
					{
						throw Err.errM(this);
					}
				}
			}
		}
		
		public override String ToString()
		{
			if (this.isParRef())
			{
				return new StringBuffer().append("parRef(").append(this.asParRef()).append(")").ToString();
			}
			if (this.isOther())
			{
				return new StringBuffer().append("other(").append(this.asOther()).append(")").ToString();
			}
			if (this.isWhere())
			{
				return "where";
			}
			if (this.isEof())
			{
				return "eof";
			}
			// Reached only by a variant outside 0 to 3.
			throw SchemaException.err();
		}
		
		public virtual bool eq(QueryToken obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Tokens of different variants are never equal. Within a variant the values are
			// compared with Equals and two nulls match, so any two where tokens are equal.
			if (this.variant == obj.variant)
			{
				int @__ret;
				if (this.value == null)
				{
					if (obj.value != null)
					{
						@__ret = 0;
					}
					else
					{
						@__ret = 1;
					}
				}
				else if (obj.value == null || !this.value.Equals(obj.value))
				{
					@__ret = 0;
				}
				else
				{
					@__ret = 1;
				}
				if (@__ret != 0)
				{
					return true;
				}
			}
			return false;
		}
		
		public override bool Equals(Object obj)
		{
			int @__ret;
			if (!(obj is QueryToken) || !this.eq((QueryToken)obj))
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			return @__ret != 0;
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seeds from the variant alone: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3
				// gives 1373.
				int x = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int __temp_this = x;
					{
						Object __temp_expr = this.value;
						// Strings are hashed with StringImpl.hashCode and any other value with
						// ObjectImpl.hashCode.
						if (!(__temp_expr is String))
						{
							x = __temp_this ^ ObjectImpl.hashCode(__temp_expr);
						}
						else
						{
							x = __temp_this ^ StringImpl.hashCode((String)__temp_expr);
						}
					}
				}
				else
				{
					// where and eof have no value, so the seed is mixed with TYPE_HASH instead;
					// eof, for example, gives 1373 ^ TYPE_HASH.
					x ^= QueryToken.TYPE_HASH;
				}
				// A zero result is replaced by TYPE_HASH to keep 0 as the not-yet-computed marker.
				this.hash = (x != 0 ? x : QueryToken.TYPE_HASH);
			}
			return this.hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
