/*
 * RepositoryAndLogic pairs a RepositoryDocOption with an ExtLogic in one immutable value. create
 * and both setters require non-null arguments. Equality compares each part with its own eq method.
 * The hash combines the parts' GetHashCode values once and caches the result.
 */
using System;
using System.Runtime.CompilerServices;
using genrap.logic.intf.appliers;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RepositoryAndLogic : ImmObject
	{
		private const int TYPE_HASH = 1827218769;
		/// <summary>
		/// Zero means the hash has not been computed yet.
		/// </summary>
		private int hash;
		private readonly RepositoryDocOption repository;
		private readonly ExtLogic logic;
		
		private RepositoryAndLogic(RepositoryDocOption repository, ExtLogic logic)
		{
			this.hash = 0;
			this.repository = repository;
			this.logic = logic;
		}
		
		/// <summary>
		/// Both arguments must be non-null; ensure checks repository first, then logic.
		/// </summary>
		public static RepositoryAndLogic create(RepositoryDocOption repository, ExtLogic logic)
		{
			SchemaException.ensure(null != repository);
			SchemaException.ensure(null != logic);
			return new RepositoryAndLogic(repository, logic);
		}
		
		public virtual RepositoryDocOption getRepository()
		{
			return this.repository;
		}
		
		public virtual ExtLogic getLogic()
		{
			return this.logic;
		}
		
		/// <summary>
		/// Copies logic over unchanged and still enforces non-null for the new repository, keeping
		/// the rule GetHashCode depends on.
		/// </summary>
		public virtual RepositoryAndLogic setRepository(RepositoryDocOption repository)
		{
			SchemaException.ensure(null != repository);
			return new RepositoryAndLogic(repository, this.logic);
		}
		
		public virtual RepositoryAndLogic setLogic(ExtLogic logic)
		{
			SchemaException.ensure(null != logic);
			return new RepositoryAndLogic(this.repository, logic);
		}
		
		public override bool Equals(object obj)
		{
			return obj is RepositoryAndLogic && this.eq((RepositoryAndLogic)obj);
		}
		
		public virtual bool eq(RepositoryAndLogic obj)
		{
			if (null == obj)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			return RepositoryAndLogic.eqRepository(this, obj) && RepositoryAndLogic.eqLogic(this, obj);
		}
		
		/// <summary>
		/// Null-tolerant comparison. Two nulls would count as equal, but create and the setters
		/// never let a null in, so in practice this calls eq.
		/// </summary>
		private static bool eqRepository(RepositoryAndLogic o1, RepositoryAndLogic o2)
		{
			RepositoryDocOption repository_o1 = o1.getRepository();
			RepositoryDocOption repository_o2 = o2.getRepository();
			return null == repository_o1?null == repository_o2:null != repository_o2 && repository_o1.eq(repository_o2);
		}
		
		private static bool eqLogic(RepositoryAndLogic o1, RepositoryAndLogic o2)
		{
			ExtLogic logic_o1 = o1.getLogic();
			ExtLogic logic_o2 = o2.getLogic();
			return null == logic_o1?null == logic_o2:null != logic_o2 && logic_o1.eq(logic_o2);
		}
		
		/// <summary>
		/// The parts are appended through their own string forms, giving "{repository=...,
		/// logic=...}".
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer strBuf = new StringBuffer();
			strBuf.append("{");
			strBuf.append("repository=");
			strBuf.append(this.getRepository());
			strBuf.append(", ");
			strBuf.append("logic=");
			strBuf.append(this.getLogic());
			strBuf.append("}");
			return strBuf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				// Calls GetHashCode on both parts without null checks. This relies on the non-null
				// rule kept by create and the setters.
				hash ^= repository.GetHashCode() + - 143655782;
				hash ^= logic.GetHashCode() + - 1602143218;
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return this.hash;
		}
	}
}
