/*
 * Holds the tokenizer's current mode as one of four shared instances, which callers get only from
 * the four static factories because the constructor is private. The is-methods each test the
 * stored variant number. ToString, match and eq all dispatch through those tests or through the
 * variant itself. Equality and the hash depend only on the variant and never on object identity.
 * The class has no mutable field, so one instance per state can be shared by every caller.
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
	
	/// <summary>
	/// A four-state enum for the tokenizer: 0 normal, 1 inQuot, 2 inApos, 3 stop. It has no
	/// payload.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class QueryTokenizerState : ImmObject
	{
		/// <summary>
		/// TYPE_HASH is XORed into every hash, so the four states hash to values other than the
		/// bare quadratic results 1601, 1523, 1447 and 1373.
		/// </summary>
		private const int TYPE_HASH = 342471298;
		/// <summary>
		/// The shared instances that the create methods return.
		/// </summary>
		static private readonly QueryTokenizerState CONST_NORMAL = new QueryTokenizerState(0);
		static private readonly QueryTokenizerState CONST_INQUOT = new QueryTokenizerState(1);
		static private readonly QueryTokenizerState CONST_INAPOS = new QueryTokenizerState(2);
		static private readonly QueryTokenizerState CONST_STOP = new QueryTokenizerState(3);
		/// <summary>
		/// Only the private constructor sets this field, and each shared instance passes a value
		/// from 0 to 3, which the is-methods test.
		/// </summary>
		private readonly int variant;
		private QueryTokenizerState(int variant)
		{
			this.variant = variant;
		}
		
		/// <summary>
		/// Each call returns the same object, so states from these factories can also be compared
		/// by reference.
		/// </summary>
		static public QueryTokenizerState createNormal()
		{
			return QueryTokenizerState.CONST_NORMAL;
		}
		
		static public QueryTokenizerState createInQuot()
		{
			return QueryTokenizerState.CONST_INQUOT;
		}
		
		static public QueryTokenizerState createInApos()
		{
			return QueryTokenizerState.CONST_INAPOS;
		}
		
		static public QueryTokenizerState createStop()
		{
			return QueryTokenizerState.CONST_STOP;
		}
		
		/// <summary>
		/// This only validates the state: a variant outside 0 to 3 throws, and every valid state
		/// does nothing.
		/// </summary>
		public virtual void match()
		{
			if (this.isNormal())
			{
			}
			else
			{
				bool @__test = this.isInQuot();
				if (@__test)
				{
				}
				else
				{
					@__test = this.isInApos();
					if (@__test)
					{
					}
					else
					{
						@__test = this.isStop();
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
		/// Returns true only for variant 0; the temporary flag gives the same result as the direct
		/// comparisons in the other is-methods.
		/// </summary>
		public virtual bool isNormal()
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
		
		public virtual bool isInQuot()
		{
			return (this.variant == 1 ? 1 : 0) != 0;
		}
		
		public virtual bool isInApos()
		{
			return (this.variant == 2 ? 1 : 0) != 0;
		}
		
		public virtual bool isStop()
		{
			return (this.variant == 3 ? 1 : 0) != 0;
		}
		
		public override String ToString()
		{
			if (this.isNormal())
			{
				return "normal";
			}
			if (this.isInQuot())
			{
				return "inQuot";
			}
			if (this.isInApos())
			{
				return "inApos";
			}
			if (this.isStop())
			{
				return "stop";
			}
			// This throw can run only if the variant is outside 0 to 3, which the four shared
			// instances never hold.
			throw SchemaException.err();
		}
		
		public virtual bool eq(QueryTokenizerState obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Only the variant is compared, so separate instances with the same state are equal.
			return (this.variant == obj.variant ? 1 : 0) != 0;
		}
		
		public override bool Equals(Object obj)
		{
			int @__ret;
			// The type test runs first, so null or an object of another type gives false before eq
			// is called.
			if (!(obj is QueryTokenizerState) || !this.eq((QueryTokenizerState)obj))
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
			// Precedence makes this (variant*(variant-79)+1601) XOR TYPE_HASH; for example, normal
			// is 1601 ^ TYPE_HASH. Nothing is cached because the value is cheap.
			return this.variant * (this.variant - 79) + 1601 ^ QueryTokenizerState.TYPE_HASH;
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
