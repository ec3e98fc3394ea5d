/*
 * Holds ten independent on/off switches for kinds of log output as an immutable value. create
 * builds an instance from all ten flags, each getter reads one flag, and each set method returns a
 * new instance with one flag replaced, leaving the receiver unchanged. Equals, eq and GetHashCode
 * work on flag values, so two instances built separately with the same flags compare equal and
 * hash alike. The only field that changes after construction is the cached hash, which is filled
 * on the first GetHashCode call.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
#pragma warning disable 109
#pragma warning disable 219
#pragma warning disable 162
namespace genrap.log.types{
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LogConfig:schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Starting value for the hash, and the value stored instead when the flag contributions
		/// XOR to zero.
		/// </summary>
		private const int TYPE_HASH = -801525882;
		/// <summary>
		/// Cached hash, where zero means not yet computed. It is the only field not marked
		/// readonly.
		/// </summary>
		private int hash;
		/// <summary>
		/// The flags are readonly and set once in the constructor. A changed flag always means a
		/// new instance built by a set method.
		/// </summary>
		private readonly bool logQuery;
		private readonly bool logOdlSQLWarning;
		private readonly bool logOdlWarning;
		private readonly bool logInconsistens;
		private readonly bool logExprErrorInfo;
		private readonly bool logPDFGenerationWarnings;
		private readonly bool logPSGenerationWarnings;
		private readonly bool logMnemonicCollision;
		private readonly bool logDictionary;
		private readonly bool logExternalUI;
		
		/// <summary>
		/// Private, so every instance comes from create or a set method. It copies the ten flags in
		/// declaration order and leaves the hash uncached.
		/// </summary>
		private LogConfig(bool logQuery, bool logOdlSQLWarning, bool logOdlWarning, bool logInconsistens, bool logExprErrorInfo, bool logPDFGenerationWarnings, bool logPSGenerationWarnings, bool logMnemonicCollision, bool logDictionary, bool logExternalUI)		{
			
			hash = 0;
			this.logQuery = logQuery;
			this.logOdlSQLWarning = logOdlSQLWarning;
			this.logOdlWarning = logOdlWarning;
			this.logInconsistens = logInconsistens;
			this.logExprErrorInfo = logExprErrorInfo;
			this.logPDFGenerationWarnings = logPDFGenerationWarnings;
			this.logPSGenerationWarnings = logPSGenerationWarnings;
			this.logMnemonicCollision = logMnemonicCollision;
			this.logDictionary = logDictionary;
			this.logExternalUI = logExternalUI;
		}
		
		/// <summary>
		/// Public factory that passes the ten flags to the constructor in the same order. All
		/// parameters are bool, so swapped arguments still compile and silently switch the wrong
		/// kinds of logging.
		/// </summary>
		public static genrap.log.types.LogConfig create(bool logQuery, bool logOdlSQLWarning, bool logOdlWarning, bool logInconsistens, bool logExprErrorInfo, bool logPDFGenerationWarnings, bool logPSGenerationWarnings, bool logMnemonicCollision, bool logDictionary, bool logExternalUI)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logPSGenerationWarnings, logMnemonicCollision, logDictionary, logExternalUI);
		}
		
		/// <summary>
		/// The getters return the stored flags as they are. eq, the equality helpers and ToString
		/// read through them, while GetHashCode reads the fields directly.
		/// </summary>
		public virtual bool getLogQuery()		{
			
			return logQuery;
		}
		
		public virtual bool getLogOdlSQLWarning()		{
			
			return logOdlSQLWarning;
		}
		
		public virtual bool getLogOdlWarning()		{
			
			return logOdlWarning;
		}
		
		public virtual bool getLogInconsistens()		{
			
			return logInconsistens;
		}
		
		public virtual bool getLogExprErrorInfo()		{
			
			return logExprErrorInfo;
		}
		
		public virtual bool getLogPDFGenerationWarnings()		{
			
			return logPDFGenerationWarnings;
		}
		
		public virtual bool getLogPSGenerationWarnings()		{
			
			return logPSGenerationWarnings;
		}
		
		public virtual bool getLogMnemonicCollision()		{
			
			return logMnemonicCollision;
		}
		
		public virtual bool getLogDictionary()		{
			
			return logDictionary;
		}
		
		public virtual bool getLogExternalUI()		{
			
			return logExternalUI;
		}
		
		/// <summary>
		/// Each set method copies the other nine flags from this instance into a new one. For
		/// example, create(...).setLogQuery(true).setLogDictionary(false) makes two more objects,
		/// and the first keeps its old values. Each new object starts with hash 0 and computes its
		/// own hash later.
		/// </summary>
		public virtual genrap.log.types.LogConfig setLogQuery(bool logQuery)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			return new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logPSGenerationWarnings, logMnemonicCollision, logDictionary, logExternalUI);
		}
		
		public virtual genrap.log.types.LogConfig setLogOdlSQLWarning(bool logOdlSQLWarning)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			return new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logPSGenerationWarnings, logMnemonicCollision, logDictionary, logExternalUI);
		}
		
		public virtual genrap.log.types.LogConfig setLogOdlWarning(bool logOdlWarning)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			return new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logPSGenerationWarnings, logMnemonicCollision, logDictionary, logExternalUI);
		}
		
		public virtual genrap.log.types.LogConfig setLogInconsistens(bool logInconsistens)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			return new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logPSGenerationWarnings, logMnemonicCollision, logDictionary, logExternalUI);
		}
		
		public virtual genrap.log.types.LogConfig setLogExprErrorInfo(bool logExprErrorInfo)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			return new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logPSGenerationWarnings, logMnemonicCollision, logDictionary, logExternalUI);
		}
		
		public virtual genrap.log.types.LogConfig setLogPDFGenerationWarnings(bool logPDFGenerationWarnings)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			return new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logPSGenerationWarnings, logMnemonicCollision, logDictionary, logExternalUI);
		}
		
		public virtual genrap.log.types.LogConfig setLogPSGenerationWarnings(bool logPSGenerationWarnings)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			return new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logPSGenerationWarnings, logMnemonicCollision, logDictionary, logExternalUI);
		}
		
		public virtual genrap.log.types.LogConfig setLogMnemonicCollision(bool logMnemonicCollision)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			return new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logPSGenerationWarnings, logMnemonicCollision, logDictionary, logExternalUI);
		}
		
		public virtual genrap.log.types.LogConfig setLogDictionary(bool logDictionary)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			return new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logPSGenerationWarnings, logMnemonicCollision, logDictionary, logExternalUI);
		}
		
		/// <summary>
		/// Same pattern as the other set methods; only the last constructor argument comes from the
		/// parameter.
		/// </summary>
		public virtual genrap.log.types.LogConfig setLogExternalUI(bool logExternalUI)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			return new LogConfig(logQuery, logOdlSQLWarning, logOdlWarning, logInconsistens, logExprErrorInfo, logPDFGenerationWarnings, logPSGenerationWarnings, logMnemonicCollision, logDictionary, logExternalUI);
		}
		
		/// <summary>
		/// The type test makes null or any other type give false before eq is reached; otherwise
		/// the decision is eq's.
		/// </summary>
		public override bool Equals(Object obj)		{
			
			return obj is genrap.log.types.LogConfig && eq((genrap.log.types.LogConfig) obj);
		}
		
		public virtual bool eq(genrap.log.types.LogConfig obj)		{
			
			// Null is never equal, and the same reference is equal without reading any flag.
			if (obj == null)				return false;
			if ((System.Object) this == (System.Object) obj)				return true;
			// All ten flags must match. && stops at the first flag that differs, checked in
			// declaration order.
			return LogConfig.eqLogQuery(this, obj) && LogConfig.eqLogOdlSQLWarning(this, obj) && LogConfig.eqLogOdlWarning(this, obj) && LogConfig.eqLogInconsistens(this, obj) && LogConfig.eqLogExprErrorInfo(this, obj) && LogConfig.eqLogPDFGenerationWarnings(this, obj) && LogConfig.eqLogPSGenerationWarnings(this, obj) && LogConfig.eqLogMnemonicCollision(this, obj) && LogConfig.eqLogDictionary(this, obj) && LogConfig.eqLogExternalUI(this, obj);
		}
		
		/// <summary>
		/// Each helper compares one flag of two instances through their getters. Both arguments are
		/// non-null here because eq checks obj and this cannot be null.
		/// </summary>
		private static bool eqLogQuery(genrap.log.types.LogConfig o1, genrap.log.types.LogConfig o2)		{
			
			bool a = o1.getLogQuery();
			bool b = o2.getLogQuery();
			return a == b;
		}
		
		private static bool eqLogOdlSQLWarning(genrap.log.types.LogConfig o1, genrap.log.types.LogConfig o2)		{
			
			bool a = o1.getLogOdlSQLWarning();
			bool b = o2.getLogOdlSQLWarning();
			return a == b;
		}
		
		private static bool eqLogOdlWarning(genrap.log.types.LogConfig o1, genrap.log.types.LogConfig o2)		{
			
			bool a = o1.getLogOdlWarning();
			bool b = o2.getLogOdlWarning();
			return a == b;
		}
		
		private static bool eqLogInconsistens(genrap.log.types.LogConfig o1, genrap.log.types.LogConfig o2)		{
			
			bool a = o1.getLogInconsistens();
			bool b = o2.getLogInconsistens();
			return a == b;
		}
		
		private static bool eqLogExprErrorInfo(genrap.log.types.LogConfig o1, genrap.log.types.LogConfig o2)		{
			
			bool a = o1.getLogExprErrorInfo();
			bool b = o2.getLogExprErrorInfo();
			return a == b;
		}
		
		private static bool eqLogPDFGenerationWarnings(genrap.log.types.LogConfig o1, genrap.log.types.LogConfig o2)		{
			
			bool a = o1.getLogPDFGenerationWarnings();
			bool b = o2.getLogPDFGenerationWarnings();
			return a == b;
		}
		
		private static bool eqLogPSGenerationWarnings(genrap.log.types.LogConfig o1, genrap.log.types.LogConfig o2)		{
			
			bool a = o1.getLogPSGenerationWarnings();
			bool b = o2.getLogPSGenerationWarnings();
			return a == b;
		}
		
		private static bool eqLogMnemonicCollision(genrap.log.types.LogConfig o1, genrap.log.types.LogConfig o2)		{
			
			bool a = o1.getLogMnemonicCollision();
			bool b = o2.getLogMnemonicCollision();
			return a == b;
		}
		
		private static bool eqLogDictionary(genrap.log.types.LogConfig o1, genrap.log.types.LogConfig o2)		{
			
			bool a = o1.getLogDictionary();
			bool b = o2.getLogDictionary();
			return a == b;
		}
		
		private static bool eqLogExternalUI(genrap.log.types.LogConfig o1, genrap.log.types.LogConfig o2)		{
			
			bool a = o1.getLogExternalUI();
			bool b = o2.getLogExternalUI();
			return a == b;
		}
		
		/// <summary>
		/// Builds text such as {logQuery=true, logOdlSQLWarning=false, ..., logExternalUI=false}
		/// with all ten flags in declaration order.
		/// </summary>
		public override System.String ToString()		{
			
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			b.Append("{");
			b.Append("logQuery=");
			// The explicit ternary writes lowercase true/false; appending the bool itself would
			// give True/False.
			b.Append(getLogQuery() ? "true" : "false");
			b.Append(", ");
			b.Append("logOdlSQLWarning=");
			b.Append(getLogOdlSQLWarning() ? "true" : "false");
			b.Append(", ");
			b.Append("logOdlWarning=");
			b.Append(getLogOdlWarning() ? "true" : "false");
			b.Append(", ");
			b.Append("logInconsistens=");
			b.Append(getLogInconsistens() ? "true" : "false");
			b.Append(", ");
			b.Append("logExprErrorInfo=");
			b.Append(getLogExprErrorInfo() ? "true" : "false");
			b.Append(", ");
			b.Append("logPDFGenerationWarnings=");
			b.Append(getLogPDFGenerationWarnings() ? "true" : "false");
			b.Append(", ");
			b.Append("logPSGenerationWarnings=");
			b.Append(getLogPSGenerationWarnings() ? "true" : "false");
			b.Append(", ");
			b.Append("logMnemonicCollision=");
			b.Append(getLogMnemonicCollision() ? "true" : "false");
			b.Append(", ");
			b.Append("logDictionary=");
			b.Append(getLogDictionary() ? "true" : "false");
			b.Append(", ");
			b.Append("logExternalUI=");
			b.Append(getLogExternalUI() ? "true" : "false");
			b.Append("}");
			
			return b.ToString();
		}
		
		public override int GetHashCode()		{
			
			// Zero marks an uncomputed hash, which is why a computed zero is never stored.
			if (hash == 0)			{
				int h__ = TYPE_HASH;
				// Each flag XORs in one of two constants that are bitwise complements (501425460
				// and -501425461, since ~x equals -x-1), and the same holds for all ten pairs.
				// Toggling one flag therefore flips every bit of the result. Toggling two flags
				// flips them back, so such configurations share a hash and only Equals tells them
				// apart.
				h__ = h__ ^ ((logQuery)?501425460:-501425461);
				h__ = h__ ^ ((logOdlSQLWarning)?-54191375:54191374);
				h__ = h__ ^ ((logOdlWarning)?-212896391:212896390);
				h__ = h__ ^ ((logInconsistens)?-1019250806:1019250805);
				h__ = h__ ^ ((logExprErrorInfo)?1381109965:-1381109966);
				h__ = h__ ^ ((logPDFGenerationWarnings)?-247644531:247644530);
				h__ = h__ ^ ((logPSGenerationWarnings)?-1807745306:1807745305);
				h__ = h__ ^ ((logMnemonicCollision)?1549255420:-1549255421);
				h__ = h__ ^ ((logDictionary)?-1104918614:1104918613);
				h__ = h__ ^ ((logExternalUI)?1043234483:-1043234484);
				// If the XOR comes out as zero, TYPE_HASH is stored instead, so the zero check
				// above does not recompute on every call.
				hash = h__ != 0?h__:TYPE_HASH;
			}
			
			return hash;
		}
		/// <summary>
		/// Declared public with the same signature as the inherited protected
		/// Object.MemberwiseClone, so it hides that method and lets outside code clone. It calls
		/// ObjectImpl.clone(this), discards that result, and returns the shallow copy from
		/// base.MemberwiseClone. The copy has the same flags and the same cached hash.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()		{
			
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
