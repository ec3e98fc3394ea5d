/*
 * Represents a join kind as one of two shared instances: inner join (variant 0) and left outer
 * (variant 1). Because the constructor is private, these are reached only through the two factory
 * methods. The is-tests, ToString, equality and hashing all read the variant number alone.
 */
namespace genrap.odl_sql.sql.types
{
	using System;
	using schema.runtime.err;
	using ocean.common;
	using schema.runtime.datatypes;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class JoinKind : ImmObject
	{
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			System.Object result;
			com.ms.vjsharp.lang.ObjectImpl.clone((genrap.odl_sql.sql.types.JoinKind) this);
			result = base.MemberwiseClone();
			return result;
		}
		private static readonly JoinKind CONST_INNERJOIN = new JoinKind(0);
		private static readonly JoinKind CONST_LEFTOUTER = new JoinKind(1);
		private const int TYPE_HASH = - 1337373698;
		private readonly int variant;
		
		private JoinKind(int variant)
		{
			this.variant = variant;
		}
		public static JoinKind createInnerJoin()
		{
			return CONST_INNERJOIN;
		}
		public static JoinKind createLeftOuter()
		{
			return CONST_LEFTOUTER;
		}
		/// <summary>
		/// Dispatch skeleton over the variants: it does nothing for the two known kinds and throws
		/// Err.errM for any other variant.
		/// </summary>
		public virtual void match()
		{
			if (isInnerJoin())
			{
			}
			else if (isLeftOuter())
			{
			}
			else
				throw Err.errM(this);
		}
		public virtual bool isInnerJoin()
		{
			return variant == 0;
		}
		public virtual bool isLeftOuter()
		{
			return variant == 1;
		}
		/// <summary>
		/// Returns innerJoin or leftOuter; any other variant reaches SchemaException.err.
		/// </summary>
		public override System.String ToString()
		{
			if (isInnerJoin())
				return "innerJoin";
			if (isLeftOuter())
				return "leftOuter";
			throw SchemaException.err();
		}
		/// <summary>
		/// Compares variant numbers rather than references, so a copy made by MemberwiseClone still
		/// equals its source.
		/// </summary>
		public virtual bool eq(JoinKind obj)
		{
			if (obj == null)
				return false;
			return variant == obj.variant;
		}
		public override bool Equals(System.Object obj)
		{
			return obj is JoinKind && eq((JoinKind) obj);
		}
		public override int GetHashCode()
		{
			// Operators bind as (variant * (variant - 79) + 1601) ^ TYPE_HASH, so inner join gives
			// 1601 ^ TYPE_HASH and left outer gives 1523 ^ TYPE_HASH; the value is cheap enough
			// that it is not cached.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
	}
}
