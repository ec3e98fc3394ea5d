/*
 * Pairs a JoinKind with a Predicate as an immutable value. create and both setters refuse null
 * through SchemaException.ensure and return new instances, so each field is set once and, given
 * those checks, is non-null. eq compares the kind and the condition with their own eq methods, and
 * Equals puts a type test in front of it. GetHashCode mixes the two fields' hashes into a cached
 * int.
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
	public class JoinInfo : ImmObject
	{
		private const int TYPE_HASH = -1337428712;
		/// <summary>
		/// Hash cache; 0 means not computed yet.
		/// </summary>
		private  int hash;
		private readonly JoinKind kind;
		private readonly Predicate condition;
		/// <summary>
		/// Private so that the null checks in create and the setters cannot be skipped.
		/// </summary>
		private JoinInfo(JoinKind kind, Predicate condition)
		{
			this.hash = 0;
			this.kind = kind;
			this.condition = condition;
		}
		
		/// <summary>
		/// Both arguments are checked before the object is built, kind first and condition second.
		/// </summary>
		public static JoinInfo create(JoinKind kind, Predicate condition)
		{
			int @__ret;
			if (kind == null)
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			SchemaException.ensure(@__ret != 0);
			int @__ret0;
			if (condition == null)
			{
				@__ret0 = 0;
			}
			else
			{
				@__ret0 = 1;
			}
			SchemaException.ensure(@__ret0 != 0);
			return new JoinInfo(kind, condition);
		}
		
		public virtual JoinKind getKind()
		{
			return this.kind;
		}
		
		public virtual Predicate getCondition()
		{
			return this.condition;
		}
		
		/// <summary>
		/// Keeps the current condition and leaves the receiver unchanged.
		/// </summary>
		public virtual JoinInfo setKind(JoinKind kind)
		{
			int @__ret;
			if (kind == null)
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			SchemaException.ensure(@__ret != 0);
			return new JoinInfo(kind, this.condition);
		}
		
		/// <summary>
		/// Keeps the current kind; only the condition is replaced in the new instance.
		/// </summary>
		public virtual JoinInfo setCondition(Predicate condition)
		{
			int @__ret;
			if (condition == null)
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			SchemaException.ensure(@__ret != 0);
			return new JoinInfo(this.kind, condition);
		}
		
		public override bool Equals(Object obj)
		{
			int @__ret;
			if (!(obj is JoinInfo) || !this.eq((JoinInfo)obj))
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			return @__ret != 0;
		}
		
		public virtual bool eq(JoinInfo obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			int @__ret;
			if (!JoinInfo.eqKind(this, obj) || !JoinInfo.eqCondition(this, obj))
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
		/// Null on both sides counts as equal and null on one side as unequal. Two kinds are
		/// compared with JoinKind.eq, not by reference.
		/// </summary>
		static private bool eqKind(JoinInfo o1, JoinInfo o2)
		{
			JoinKind x1 = o1.getKind();
			JoinKind x2 = o2.getKind();
			int @__ret;
			if (x1 == null)
			{
				if (x2 != null)
				{
					@__ret = 0;
				}
				else
				{
					@__ret = 1;
				}
			}
			else if (x2 == null || !x1.eq(x2))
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
		/// Applies the same rule as eqKind to the conditions, using Predicate.eq.
		/// </summary>
		static private bool eqCondition(JoinInfo o1, JoinInfo o2)
		{
			Predicate x1 = o1.getCondition();
			Predicate x2 = o2.getCondition();
			int @__ret;
			if (x1 == null)
			{
				if (x2 != null)
				{
					@__ret = 0;
				}
				else
				{
					@__ret = 1;
				}
			}
			else if (x2 == null || !x1.eq(x2))
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			return @__ret != 0;
		}
		
		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("kind=");
			// Each field is rendered through its own ToString inside {kind=..., condition=...}.
			sb.append(this.getKind());
			sb.append(", ");
			sb.append("condition=");
			sb.append(this.getCondition());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int x = JoinInfo.TYPE_HASH;
				// Calls GetHashCode on both fields without null tests, relying on the checks in
				// create and the setters.
				x ^= this.kind.GetHashCode() + -605906716;
				x ^= this.condition.GetHashCode() + -97590837;
				// A zero mix is swapped for TYPE_HASH so the cache test above stays meaningful.
				this.hash = (x != 0 ? x : JoinInfo.TYPE_HASH);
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
