/*
 * Bundles start-up arguments into one immutable value: two nested argument objects, four boolean
 * switches, an ArgsDirs list and an optional lang string. create and the matching set methods
 * check that docs, config and ttfs are non-null, while lang may be null and is read through
 * tryGetLang. Every set method builds a new instance with one field replaced, leaving the receiver
 * unchanged. eq compares field by field through private helpers that delegate to the nested types'
 * eq, and GetHashCode mixes all eight fields into a lazily cached value.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using System;
using java.util;
using genrap.ui.appLogic.appargs.types;
namespace genrap.ui.appLogic.appargs.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AppArgs : ImmObject
	{
		
		private AppArgs(ArgsOpenDoc docs, ConfigInfo config, bool logSql, bool userMode, bool repository, bool readOnlyParamsMode, ArgsDirs ttfs, System.String lang)
		{
			// 0 means the hash has not been computed yet; GetHashCode fills it on first use.
			this.hash = 0;
			
			this.docs = docs;
			this.config = config;
			this.logSql = logSql;
			this.userMode = userMode;
			this.repository = repository;
			this.readOnlyParamsMode = readOnlyParamsMode;
			this.ttfs = ttfs;
			this.lang = lang;
		}
		
		public static AppArgs  create(ArgsOpenDoc docs, ConfigInfo config, bool logSql, bool userMode, bool repository, bool readOnlyParamsMode, ArgsDirs ttfs, System.String langOrNull)
		{
			
			// docs, config and ttfs must be non-null here, because GetHashCode dereferences all
			// three without a null check.
			SchemaException.ensure(docs != null);
			SchemaException.ensure(config != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(ttfs != null);
			
			// langOrNull is stored as given, so a null language passes straight through and
			// tryGetLang returns it.
			return new AppArgs(docs, config, logSql, userMode, repository, readOnlyParamsMode, ttfs, langOrNull);
		}
		
		public virtual ArgsOpenDoc  getDocs()
		{
			return this.docs;
		}
		
		public virtual ConfigInfo  getConfig()
		{
			return this.config;
		}
		
		public virtual bool  getLogSql()
		{
			return this.logSql;
		}
		
		public virtual bool  getUserMode()
		{
			return this.userMode;
		}
		
		public virtual bool  getRepository()
		{
			return this.repository;
		}
		
		public virtual bool  getReadOnlyParamsMode()
		{
			return this.readOnlyParamsMode;
		}
		
		public virtual ArgsDirs  getTtfs()
		{
			return this.ttfs;
		}
		
		/// <summary>
		/// May return null when no language was supplied, so callers must handle that case.
		/// </summary>
		public virtual System.String  tryGetLang()
		{
			return this.lang;
		}
		
		/// <summary>
		/// 
		///   Ustawia wartość docs dla instancji obiektu.
		///   
		/// </summary>
		public virtual AppArgs  setDocs(ArgsOpenDoc docs)
		{
			
			SchemaException.ensure(docs != null);
			
			// The other seven fields are copied by reference, so the nested objects are shared
			// between the old and new instance.
			return new AppArgs(docs, this.config, this.logSql, this.userMode, this.repository, this.readOnlyParamsMode, this.ttfs, this.lang);
		}
		
		/// <summary>
		/// 
		///   Ustawia wartość config dla instancji obiektu.
		///   
		/// </summary>
		public virtual AppArgs  setConfig(ConfigInfo config)
		{
			
			SchemaException.ensure(config != null);
			
			// Repeats the non-null check from create, keeping the rule that GetHashCode depends
			// on.
			return new AppArgs(this.docs, config, this.logSql, this.userMode, this.repository, this.readOnlyParamsMode, this.ttfs, this.lang);
		}
		
		/// <summary>
		/// 
		///   Ustawia wartość logSql dla instancji obiektu.
		///   
		/// </summary>
		public virtual AppArgs  setLogSql(bool logSql)
		{
			
			SchemaException.ensure(true);
			
			return new AppArgs(this.docs, this.config, logSql, this.userMode, this.repository, this.readOnlyParamsMode, this.ttfs, this.lang);
		}
		
		/// <summary>
		/// 
		///   Ustawia wartość userMode dla instancji obiektu.
		///   
		/// </summary>
		public virtual AppArgs  setUserMode(bool userMode)
		{
			
			SchemaException.ensure(true);
			
			return new AppArgs(this.docs, this.config, this.logSql, userMode, this.repository, this.readOnlyParamsMode, this.ttfs, this.lang);
		}
		
		/// <summary>
		/// 
		///   Ustawia wartość repository dla instancji obiektu.
		///   
		/// </summary>
		public virtual AppArgs  setRepository(bool repository)
		{
			
			SchemaException.ensure(true);
			
			return new AppArgs(this.docs, this.config, this.logSql, this.userMode, repository, this.readOnlyParamsMode, this.ttfs, this.lang);
		}
		
		/// <summary>
		/// 
		///   Ustawia wartość readOnlyParamsMode dla instancji obiektu.
		///   
		/// </summary>
		public virtual AppArgs  setReadOnlyParamsMode(bool readOnlyParamsMode)
		{
			
			SchemaException.ensure(true);
			
			return new AppArgs(this.docs, this.config, this.logSql, this.userMode, this.repository, readOnlyParamsMode, this.ttfs, this.lang);
		}
		
		/// <summary>
		/// 
		///   Ustawia wartość ttfs dla instancji obiektu.
		///   
		/// </summary>
		public virtual AppArgs  setTtfs(ArgsDirs ttfs)
		{
			
			SchemaException.ensure(ttfs != null);
			
			return new AppArgs(this.docs, this.config, this.logSql, this.userMode, this.repository, this.readOnlyParamsMode, ttfs, this.lang);
		}
		
		public virtual AppArgs  setLang(System.String langOrNull)
		{
			
			// Unlike the other setters, this one has no check, so it is the way to clear the
			// language back to null.
			return new AppArgs(this.docs, this.config, this.logSql, this.userMode, this.repository, this.readOnlyParamsMode, this.ttfs, langOrNull);
		}
		
		public override bool  Equals(System.Object obj)
		{
			return obj is AppArgs && this.eq(((AppArgs) obj));
		}
		
		/// <summary>
		/// 
		///   Porównuje dwa obiekty.
		///   
		/// </summary>
		public virtual bool  eq(AppArgs obj)
		{
			if (obj == null)
				return false;
			if ((object) this == (object) obj)
				return true;
			
			// && stops at the first differing field: docs and config are compared first, and the
			// lang string last.
			return AppArgs.eqDocs(this, obj)
				 && AppArgs.eqConfig(this, obj)
				 && AppArgs.eqLogSql(this, obj)
				 && AppArgs.eqUserMode(this, obj)
				 && AppArgs.eqRepository(this, obj)
				 && AppArgs.eqReadOnlyParamsMode(this, obj)
				 && AppArgs.eqTtfs(this, obj)
				 && AppArgs.eqLang(this, obj);
		}
		
		private static bool eqDocs(AppArgs o1, AppArgs o2)
		{
			
			ArgsOpenDoc p1 = o1.getDocs();
			ArgsOpenDoc p2 = o2.getDocs();
			
			// Null-tolerant even though create rejects null docs: two nulls are equal, one null is
			// not, and otherwise ArgsOpenDoc.eq decides.
			return p1 == null?p2 == null:p2 != null && p1.eq(p2);
		}
		
		private static bool eqConfig(AppArgs o1, AppArgs o2)
		{
			
			ConfigInfo p1 = o1.getConfig();
			ConfigInfo p2 = o2.getConfig();
			
			return p1 == null?p2 == null:p2 != null && p1.eq(p2);
		}
		
		private static bool eqLogSql(AppArgs o1, AppArgs o2)
		{
			
			bool a = o1.getLogSql();
			bool b = o2.getLogSql();
			
			return a == b;
		}
		
		private static bool eqUserMode(AppArgs o1, AppArgs o2)
		{
			
			bool a = o1.getUserMode();
			bool b = o2.getUserMode();
			
			return a == b;
		}
		
		private static bool eqRepository(AppArgs o1, AppArgs o2)
		{
			
			bool a = o1.getRepository();
			bool b = o2.getRepository();
			
			return a == b;
		}
		
		private static bool eqReadOnlyParamsMode(AppArgs o1, AppArgs o2)
		{
			
			bool a = o1.getReadOnlyParamsMode();
			bool b = o2.getReadOnlyParamsMode();
			
			return a == b;
		}
		
		private static bool eqTtfs(AppArgs o1, AppArgs o2)
		{
			
			ArgsDirs p1 = o1.getTtfs();
			ArgsDirs p2 = o2.getTtfs();
			
			return p1 == null?p2 == null:p2 != null && p1.eq(p2);
		}
		
		private static bool eqLang(AppArgs o1, AppArgs o2)
		{
			
			System.String p1 = o1.tryGetLang();
			System.String p2 = o2.tryGetLang();
			
			// When p1 is non-null, String.Equals returns false for a null p2, so a set language
			// never equals an absent one.
			return p1 == null?p2 == null:p1.Equals(p2);
		}
		
		/// <summary>
		/// 
		///   Zwraca wartość bieżącego obiektu jako napis.
		///   
		/// </summary>
		public override System.String ToString()
		{
			
			
			// Produces {docs=..., config=..., logSql=..., userMode=..., repository=...,
			// readOnlyParamsMode=..., ttfs=..., lang=...}, with nested objects rendered by their
			// own ToString.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			
			sb.append("{");
			
			sb.append("docs=");
			sb.append((System.Object) this.getDocs());
			sb.append(", ");
			
			sb.append("config=");
			sb.append((System.Object) this.getConfig());
			sb.append(", ");
			
			sb.append("logSql=");
			sb.append(this.getLogSql());
			sb.append(", ");
			
			sb.append("userMode=");
			sb.append(this.getUserMode());
			sb.append(", ");
			
			sb.append("repository=");
			sb.append(this.getRepository());
			sb.append(", ");
			
			sb.append("readOnlyParamsMode=");
			sb.append(this.getReadOnlyParamsMode());
			sb.append(", ");
			
			sb.append("ttfs=");
			sb.append((System.Object) this.getTtfs());
			sb.append(", ");
			
			sb.append("lang=");
			// A null language is appended through StringBuffer.append and shows as null.
			sb.append(this.tryGetLang());
			
			sb.append("}");
			
			return sb.ToString();
		}
		
		public override int  GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				
				// Each object field contributes its own hash plus a per-field constant, XORed in;
				// the booleans instead choose between two different constants.
				h = h ^ (this.docs.GetHashCode() + - 606109813);
				h = h ^ (this.config.GetHashCode() + 1615711378);
				h = h ^ (this.logSql?1873147194:- 1873147195);
				h = h ^ (this.userMode?- 1766067874:1766067873);
				h = h ^ (this.repository?- 143655782:143655781);
				h = h ^ (this.readOnlyParamsMode?- 1049214565:1049214564);
				h = h ^ (this.ttfs.GetHashCode() + - 605628259);
				// A null lang XORs in the bare constant, and a present one adds
				// StringImpl.hashCode to that constant first.
				h = h ^ (this.lang != null?StringImpl.hashCode(this.lang) + - 605884610:- 605884610);
				
				// Zero is reserved as the "not computed" marker, so a zero result is stored as
				// TYPE_HASH.
				this.hash = (h == 0?TYPE_HASH:h);
			}
			
			return this.hash;
		}
		private const int TYPE_HASH = 870145662;
		private int hash;
		
		private readonly ArgsOpenDoc docs;
		private readonly ConfigInfo config;
		private readonly bool logSql;
		private readonly bool userMode;
		private readonly bool repository;
		private readonly bool readOnlyParamsMode;
		private readonly ArgsDirs ttfs;
		private readonly System.String lang;
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags((System.Int32)4227077)]
		public virtual System.Object  MemberwiseClone()
		{
			// The shallow copy shares docs, config and ttfs with this instance and keeps the
			// cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
