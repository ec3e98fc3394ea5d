/*
 * Supplies an LnxLib implementation whose operations take sbyte arrays, strings and numbers, and
 * every one of them ends by throwing java.lang.UnsatisfiedLinkError, so none ever returns a value.
 * Before any instance exists, the static constructor forces ObjectImpl's type initializer and then
 * runs LoadCorejava.init. ToString and MemberwiseClone go through ObjectImpl helpers so the object
 * follows Java object conventions. The class has no fields, so calls share no state, and the only
 * ordering is the type initializer, which the runtime runs first.
 */
namespace oracle.sql
{
	
	/// <summary>
	/// The attributes carry Java-side metadata for the type; the interface string names
	/// oracle/sql/LnxLib, which matches the LnxLib base in the declaration below.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.JavaInterfaces("1;oracle/sql/LnxLib;")]
	internal class LnxLibServer : LnxLib
	{
		[com.ms.vjsharp.cor.JavaFlags(8)]
		static LnxLibServer()
		{
			// RunClassConstructor runs ObjectImpl's static constructor only if it has not already
			// run, so this call is harmless to repeat. It makes sure ObjectImpl is initialized
			// before LoadCorejava.init runs.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(com.ms.vjsharp.lang.ObjectImpl).TypeHandle);
			try
			{
				LoadCorejava.init();
			}
			catch (System.Exception exception)
			{
				// Any exception from the init call is wrapped as a Java throwable and handed to
				// ExceptionInInitializerError.checkAndThrowException, instead of the raw .NET
				// exception leaving the static constructor.
				java.lang.ExceptionInInitializerError.checkAndThrowException(com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(exception));
			}
		}
		
		/// <summary>
		/// The constructor adds nothing to the base construction, and instances hold no state, so
		/// any two instances behave the same.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		internal LnxLibServer() : base()
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227072)]
		public override System.String ToString()
		{
			// The string comes from ObjectImpl.jloToString rather than System.Object's default, so
			// it follows the Java toString form.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The return value of ObjectImpl.clone is discarded. It runs before the copy, so if it
			// throws, for example the declared CloneNotSupportedException, no copy is made.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// This calls System.Object's protected shallow copy. The public virtual method above
			// hides it rather than overriding it.
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxabs(sbyte[] a)
		{
			// Each lnx member throws on entry without reading its arguments, so null, empty or
			// out-of-range inputs all give the same result. UnsatisfiedLinkError is a
			// java.lang.Error, so a caller catching the declared SQLException will not intercept
			// it.
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxacos(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxadd(sbyte[] a, sbyte[] b)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxasin(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxatan(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxatan2(sbyte[] a, sbyte[] b)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxbex(sbyte[] a, sbyte[] b)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxceil(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxcos(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxcpn(System.String a, bool b, int c, bool d, int e, System.String f)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxcsh(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxdec(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxdiv(sbyte[] a, sbyte[] b)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxexp(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxfcn(System.String a, System.String b, System.String c)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxflo(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxfpr(sbyte[] a, int b)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxinc(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxln(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxlog(sbyte[] a, sbyte[] b)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257)]
		public virtual sbyte[] lnxmin(long a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxmod(sbyte[] a, sbyte[] b)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxmul(sbyte[] a, sbyte[] b)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxneg(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String lnxnfn(sbyte[] a, System.String b, System.String c)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String lnxnuc(sbyte[] a, int b, System.String c)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257)]
		public virtual double lnxnur(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxpow(sbyte[] a, int b)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxren(double a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257)]
		public virtual sbyte[] lnxren(float a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxrou(sbyte[] a, int b)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxsca(sbyte[] a, int b, int c, bool[] d)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxshift(sbyte[] a, int b)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxsin(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxsnh(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long lnxsni(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxsqr(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxsub(sbyte[] a, sbyte[] b)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxtan(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxtnh(sbyte[] a)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(257), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxtru(sbyte[] a, int b)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
	}
}
