/*
 * Holds five values as an immutable record: required ufn and grs objects, an optional
 * repositoryFile string, and the apiMode and retrieveSchema switches. create and the set methods
 * for ufn and grs check those two for null, while repositoryFile may be null and is read through
 * tryGetRepositoryFile. Each set method returns a new instance with one field replaced. eq
 * compares the fields in declaration order through private helpers, and GetHashCode combines them
 * into a value cached after the first call.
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
	public class ArgsOpenDoc : ImmObject
	{
		
		private ArgsOpenDoc(ArgsOpenUfn ufn, ArgsOpenGrs grs, System.String repositoryFile, bool apiMode, bool retrieveSchema)
		{
			// 0 marks the hash as not yet computed.
			this.hash = 0;
			
			this.ufn = ufn;
			this.grs = grs;
			this.repositoryFile = repositoryFile;
			this.apiMode = apiMode;
			this.retrieveSchema = retrieveSchema;
		}
		
		public static ArgsOpenDoc  create(ArgsOpenUfn ufn, ArgsOpenGrs grs, System.String repositoryFileOrNull, bool apiMode, bool retrieveSchema)
		{
			
			// ufn and grs must be non-null, because GetHashCode calls GetHashCode on both
			// directly.
			SchemaException.ensure(ufn != null);
			SchemaException.ensure(grs != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			
			return new ArgsOpenDoc(ufn, grs, repositoryFileOrNull, apiMode, retrieveSchema);
		}
		
		public virtual ArgsOpenUfn  getUfn()
		{
			return this.ufn;
		}
		
		public virtual ArgsOpenGrs  getGrs()
		{
			return this.grs;
		}
		
		/// <summary>
		/// Returns null when no repository file was given.
		/// </summary>
		public virtual System.String  tryGetRepositoryFile()
		{
			return this.repositoryFile;
		}
		
		public virtual bool  getApiMode()
		{
			return this.apiMode;
		}
		
		public virtual bool  getRetrieveSchema()
		{
			return this.retrieveSchema;
		}
		
		/// <summary>
		/// 
		///   Ustawia wartość ufn dla instancji obiektu.
		///   
		/// </summary>
		public virtual ArgsOpenDoc  setUfn(ArgsOpenUfn ufn)
		{
			
			SchemaException.ensure(ufn != null);
			
			// grs, repositoryFile and both switches are carried over unchanged, and the new
			// instance computes its own hash.
			return new ArgsOpenDoc(ufn, this.grs, this.repositoryFile, this.apiMode, this.retrieveSchema);
		}
		
		/// <summary>
		/// 
		///   Ustawia wartość grs dla instancji obiektu.
		///   
		/// </summary>
		public virtual ArgsOpenDoc  setGrs(ArgsOpenGrs grs)
		{
			
			SchemaException.ensure(grs != null);
			
			return new ArgsOpenDoc(this.ufn, grs, this.repositoryFile, this.apiMode, this.retrieveSchema);
		}
		
		public virtual ArgsOpenDoc  setRepositoryFile(System.String repositoryFileOrNull)
		{
			
			// There is no null check here, so passing null removes a previously set
			// repositoryFile.
			return new ArgsOpenDoc(this.ufn, this.grs, repositoryFileOrNull, this.apiMode, this.retrieveSchema);
		}
		
		/// <summary>
		/// 
		///   Ustawia wartość apiMode dla instancji obiektu.
		///   
		/// </summary>
		public virtual ArgsOpenDoc  setApiMode(bool apiMode)
		{
			
			SchemaException.ensure(true);
			
			return new ArgsOpenDoc(this.ufn, this.grs, this.repositoryFile, apiMode, this.retrieveSchema);
		}
		
		/// <summary>
		/// 
		///   Ustawia wartość retrieveSchema dla instancji obiektu.
		///   
		/// </summary>
		public virtual ArgsOpenDoc  setRetrieveSchema(bool retrieveSchema)
		{
			
			SchemaException.ensure(true);
			
			return new ArgsOpenDoc(this.ufn, this.grs, this.repositoryFile, this.apiMode, retrieveSchema);
		}
		
		public override bool  Equals(System.Object obj)
		{
			return obj is ArgsOpenDoc && this.eq(((ArgsOpenDoc) obj));
		}
		
		/// <summary>
		/// 
		///   Porównuje dwa obiekty.
		///   
		/// </summary>
		public virtual bool  eq(ArgsOpenDoc obj)
		{
			if (obj == null)
				return false;
			if ((object) this == (object) obj)
				return true;
			
			// Short-circuits at the first differing field, so the boolean checks run only after
			// ufn, grs and repositoryFile match.
			return ArgsOpenDoc.eqUfn(this, obj)
				 && ArgsOpenDoc.eqGrs(this, obj)
				 && ArgsOpenDoc.eqRepositoryFile(this, obj)
				 && ArgsOpenDoc.eqApiMode(this, obj)
				 && ArgsOpenDoc.eqRetrieveSchema(this, obj);
		}
		
		private static bool eqUfn(ArgsOpenDoc o1, ArgsOpenDoc o2)
		{
			
			ArgsOpenUfn p1 = o1.getUfn();
			ArgsOpenUfn p2 = o2.getUfn();
			
			// Accepts null on either side even though create forbids it: two nulls are equal, one
			// null is not, and otherwise ArgsOpenUfn.eq decides.
			return p1 == null?p2 == null:p2 != null && p1.eq(p2);
		}
		
		private static bool eqGrs(ArgsOpenDoc o1, ArgsOpenDoc o2)
		{
			
			ArgsOpenGrs p1 = o1.getGrs();
			ArgsOpenGrs p2 = o2.getGrs();
			
			return p1 == null?p2 == null:p2 != null && p1.eq(p2);
		}
		
		private static bool eqRepositoryFile(ArgsOpenDoc o1, ArgsOpenDoc o2)
		{
			
			System.String p1 = o1.tryGetRepositoryFile();
			System.String p2 = o2.tryGetRepositoryFile();
			
			// String.Equals returns false for a null p2, so a set repositoryFile never equals a
			// missing one.
			return p1 == null?p2 == null:p1.Equals(p2);
		}
		
		private static bool eqApiMode(ArgsOpenDoc o1, ArgsOpenDoc o2)
		{
			
			bool a = o1.getApiMode();
			bool b = o2.getApiMode();
			
			return a == b;
		}
		
		private static bool eqRetrieveSchema(ArgsOpenDoc o1, ArgsOpenDoc o2)
		{
			
			bool a = o1.getRetrieveSchema();
			bool b = o2.getRetrieveSchema();
			
			return a == b;
		}
		
		/// <summary>
		/// 
		///   Zwraca wartość bieżącego obiektu jako napis.
		///   
		/// </summary>
		public override System.String ToString()
		{
			
			
			// Output has the form {ufn=..., grs=..., repositoryFile=..., apiMode=...,
			// retrieveSchema=...}, with a null repositoryFile shown as null.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			
			sb.append("{");
			
			sb.append("ufn=");
			sb.append((System.Object) this.getUfn());
			sb.append(", ");
			
			sb.append("grs=");
			sb.append((System.Object) this.getGrs());
			sb.append(", ");
			
			sb.append("repositoryFile=");
			sb.append(this.tryGetRepositoryFile());
			sb.append(", ");
			
			sb.append("apiMode=");
			sb.append(this.getApiMode());
			sb.append(", ");
			
			sb.append("retrieveSchema=");
			sb.append(this.getRetrieveSchema());
			
			sb.append("}");
			
			return sb.ToString();
		}
		
		public override int  GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				
				// Object fields add a per-field constant to their own hash before the XOR;
				// booleans pick one of two constants, so true and false give different
				// contributions.
				h = h ^ (this.ufn.GetHashCode() + 1227390125);
				h = h ^ (this.grs.GetHashCode() + 1227377048);
				// A null repositoryFile contributes only the constant, and a present one adds
				// StringImpl.hashCode to it first.
				h = h ^ (this.repositoryFile != null?StringImpl.hashCode(this.repositoryFile) + - 1884452554:- 1884452554);
				h = h ^ (this.apiMode?1090677645:- 1090677646);
				h = h ^ (this.retrieveSchema?434716237:- 434716238);
				
				// A zero result is stored as TYPE_HASH, keeping 0 free to mean "not computed" in
				// the cache check above.
				this.hash = (h == 0?TYPE_HASH:h);
			}
			
			return this.hash;
		}
		
		private const int TYPE_HASH = 6485713;
		private int hash;
		
		private readonly ArgsOpenUfn ufn;
		private readonly ArgsOpenGrs grs;
		private readonly System.String repositoryFile;
		private readonly bool apiMode;
		private readonly bool retrieveSchema;
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags((System.Int32)4227077)]
		public virtual System.Object  MemberwiseClone()
		{
			// The shallow copy shares ufn and grs with this instance and keeps any cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
