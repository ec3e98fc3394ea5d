/*
 * Enumerates seven warning kinds as shared instances, each identified only by an integer tag from
 * 0 to 6. Callers get an instance from a create method, test it with the matching is method and
 * read its lowercase name from ToString. Equality and hashing look at the tag alone. The
 * constructor is private, so the seven static fields are the only instances built here.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
#pragma warning disable 109
#pragma warning disable 219
#pragma warning disable 162
namespace genrap.log.types{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class WarningMsgType:schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -271175873;
		/// <summary>
		/// The tag, 0 to 6, in the order the static fields below are declared; it is the whole
		/// state of an instance.
		/// </summary>
		private readonly int variant;
		
		private WarningMsgType(int variant)		{
			
			this.variant = variant;
		}
		/// <summary>
		/// Each create method returns the same shared instance on every call, so identical kinds
		/// are also identical references.
		/// </summary>
		private static readonly genrap.log.types.WarningMsgType CONST_ODLSQL = new WarningMsgType(0);
		
		public static genrap.log.types.WarningMsgType createOdlSQL()		{
			
			return CONST_ODLSQL;
		}
		private static readonly genrap.log.types.WarningMsgType CONST_ODL = new WarningMsgType(1);
		
		public static genrap.log.types.WarningMsgType createOdl()		{
			
			return CONST_ODL;
		}
		private static readonly genrap.log.types.WarningMsgType CONST_INCONSISTENTDATA = new WarningMsgType(2);
		
		public static genrap.log.types.WarningMsgType createInconsistentData()		{
			
			return CONST_INCONSISTENTDATA;
		}
		private static readonly genrap.log.types.WarningMsgType CONST_PDFGENERATION = new WarningMsgType(3);
		
		public static genrap.log.types.WarningMsgType createPdfGeneration()		{
			
			return CONST_PDFGENERATION;
		}
		private static readonly genrap.log.types.WarningMsgType CONST_PSGENERATION = new WarningMsgType(4);
		
		public static genrap.log.types.WarningMsgType createPsGeneration()		{
			
			return CONST_PSGENERATION;
		}
		private static readonly genrap.log.types.WarningMsgType CONST_DICTIONARY = new WarningMsgType(5);
		
		public static genrap.log.types.WarningMsgType createDictionary()		{
			
			return CONST_DICTIONARY;
		}
		private static readonly genrap.log.types.WarningMsgType CONST_EXTERNALUI = new WarningMsgType(6);
		
		public static genrap.log.types.WarningMsgType createExternalUI()		{
			
			return CONST_EXTERNALUI;
		}
		
		/// <summary>
		/// Returns for every tag from 0 to 6; the errM throw is reached only for a tag no shown
		/// constructor call produces.
		/// </summary>
		public virtual void  match()		{
			
			if (isOdlSQL())			{
				return ;
			}
			
			if (isOdl())				return ;
			if (isInconsistentData())				return ;
			if (isPdfGeneration())				return ;
			if (isPsGeneration())				return ;
			if (isDictionary())				return ;
			if (isExternalUI())				return ;
			throw ocean.common.Err.errM(this);
		}
		
		public virtual bool isOdlSQL()		{
			
			return variant == 0;
		}
		
		public virtual bool isOdl()		{
			
			return variant == 1;
		}
		
		public virtual bool isInconsistentData()		{
			
			return variant == 2;
		}
		
		public virtual bool isPdfGeneration()		{
			
			return variant == 3;
		}
		
		public virtual bool isPsGeneration()		{
			
			return variant == 4;
		}
		
		public virtual bool isDictionary()		{
			
			return variant == 5;
		}
		
		public virtual bool isExternalUI()		{
			
			return variant == 6;
		}
		
		/// <summary>
		/// Maps each tag to its lowercase name, for example createPdfGeneration() prints as
		/// pdfGeneration. The final throw is not reached for tags 0 to 6.
		/// </summary>
		public override System.String ToString()		{
			
			if (isOdlSQL())				return "odlSQL";
			if (isOdl())				return "odl";
			if (isInconsistentData())				return "inconsistentData";
			if (isPdfGeneration())				return "pdfGeneration";
			if (isPsGeneration())				return "psGeneration";
			if (isDictionary())				return "dictionary";
			if (isExternalUI())				return "externalUI";
			throw schema.runtime.err.SchemaException.err();
		}
		
		/// <summary>
		/// Compares tags only; null gives false.
		/// </summary>
		public virtual bool eq(genrap.log.types.WarningMsgType obj)		{
			
			if (obj == null)				return false;
			return variant == obj.variant;
		}
		
		public override bool Equals(System.Object obj)		{
			
			return obj is genrap.log.types.WarningMsgType && eq((genrap.log.types.WarningMsgType) obj);
		}
		
		/// <summary>
		/// Not cached. Because + binds tighter than ^, this is (variant*(variant-79)+1601) ^
		/// TYPE_HASH. Tags 0 through 6 give 1601, 1523, 1447, 1373, 1301, 1231 and 1163 before the
		/// XOR, so the seven kinds get seven different hashes.
		/// </summary>
		public override int GetHashCode()		{
			
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		/// <summary>
		/// Hides the inherited protected MemberwiseClone with a public one. It returns the shallow
		/// copy from base.MemberwiseClone after calling ObjectImpl.clone(this), whose result is
		/// discarded.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()		{
			
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
