/*
 * Holds an immutable bundle of print-job options: a required job string plus an optional device
 * name, page range, duplex flag, copy count and copy-sorting flag, where null means the option is
 * unset. create and setJob reject a null job, while every other setter accepts null. Each setter
 * copies all fields into a new instance, so an existing PrinterSettings never changes. eq compares
 * the seven fields in order and stops at the first mismatch, and GetHashCode folds the same seven
 * fields into one cached value.
 */
namespace genrap.ui.brireRelmpLib.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PrinterSettings : ImmObject
	{
		private const int TYPE_HASH = 64546365;
		
		/// <summary>
		/// Filled on first GetHashCode call; caching holds because every other field is readonly.
		/// </summary>
		private int hash;
		
		private readonly System.String job;
		
		private readonly System.String deviceName;
		
		/// <summary>
		/// Boxed java.lang.Long and java.lang.Boolean fields let null stand for an unset option,
		/// apart from 0 or false.
		/// </summary>
		private readonly java.lang.Long printFromPage;
		
		private readonly java.lang.Long printToPage;
		
		private readonly java.lang.Boolean duplex;
		
		private readonly java.lang.Long copies;
		
		private readonly java.lang.Boolean sortCopies;
		
		/// <summary>
		/// Stores the arguments as given; only create and setJob check job, and both are the only
		/// sources of a new job, so job stays non-null.
		/// </summary>
		private PrinterSettings(System.String job, System.String deviceName, java.lang.Long printFromPage, java.lang.Long printToPage, java.lang.Boolean duplex, java.lang.Long copies, java.lang.Boolean sortCopies)
		{
			hash = 0;
			
			this.job = job;
			this.deviceName = deviceName;
			this.printFromPage = printFromPage;
			this.printToPage = printToPage;
			this.duplex = duplex;
			this.copies = copies;
			this.sortCopies = sortCopies;
		}
		
		/// <summary>
		/// Each OrNull parameter may be null on its own; nothing here links printFromPage to
		/// printToPage or bounds copies.
		/// </summary>
		public static PrinterSettings create(System.String job, System.String deviceNameOrNull, java.lang.Long printFromPageOrNull, java.lang.Long printToPageOrNull, java.lang.Boolean duplexOrNull, java.lang.Long copiesOrNull, java.lang.Boolean sortCopiesOrNull)
		{
			SchemaException.ensure(job != null);
			return new PrinterSettings(job, deviceNameOrNull, printFromPageOrNull, printToPageOrNull, duplexOrNull, copiesOrNull, sortCopiesOrNull);
		}
		
		public virtual System.String getJob()
		{
			return job;
		}
		
		public virtual System.String tryGetDeviceName()
		{
			return deviceName;
		}
		
		public virtual java.lang.Long tryGetPrintFromPage()
		{
			return printFromPage;
		}
		
		public virtual java.lang.Long tryGetPrintToPage()
		{
			return printToPage;
		}
		
		public virtual java.lang.Boolean tryGetDuplex()
		{
			return duplex;
		}
		
		public virtual java.lang.Long tryGetCopies()
		{
			return copies;
		}
		
		public virtual java.lang.Boolean tryGetSortCopies()
		{
			return sortCopies;
		}
		
		/// <summary>
		/// Repeats the non-null check from create, so a replaced job keeps the same rule.
		/// </summary>
		public virtual PrinterSettings setJob(System.String job)
		{
			SchemaException.ensure(job != null);
			return new PrinterSettings(job, deviceName, printFromPage, printToPage, duplex, copies, sortCopies);
		}
		
		/// <summary>
		/// Passing null clears the device name; all other fields carry over from this instance.
		/// </summary>
		public virtual PrinterSettings setDeviceName(System.String deviceNameOrNull)
		{
			return new PrinterSettings(job, deviceNameOrNull, printFromPage, printToPage, duplex, copies, sortCopies);
		}
		
		public virtual PrinterSettings setPrintFromPage(java.lang.Long printFromPageOrNull)
		{
			return new PrinterSettings(job, deviceName, printFromPageOrNull, printToPage, duplex, copies, sortCopies);
		}
		
		public virtual PrinterSettings setPrintToPage(java.lang.Long printToPageOrNull)
		{
			return new PrinterSettings(job, deviceName, printFromPage, printToPageOrNull, duplex, copies, sortCopies);
		}
		
		public virtual PrinterSettings setDuplex(java.lang.Boolean duplexOrNull)
		{
			return new PrinterSettings(job, deviceName, printFromPage, printToPage, duplexOrNull, copies, sortCopies);
		}
		
		public virtual PrinterSettings setCopies(java.lang.Long copiesOrNull)
		{
			return new PrinterSettings(job, deviceName, printFromPage, printToPage, duplex, copiesOrNull, sortCopies);
		}
		
		public virtual PrinterSettings setSortCopies(java.lang.Boolean sortCopiesOrNull)
		{
			return new PrinterSettings(job, deviceName, printFromPage, printToPage, duplex, copies, sortCopiesOrNull);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is PrinterSettings && eq((PrinterSettings) obj);
		}
		
		public virtual bool eq(PrinterSettings obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if (this == (PrinterSettings) obj)
			{
				return true;
			}
			// Fields are compared in declaration order; two nulls in the same optional field count
			// as equal, but a null against a value does not.
			if (eqJob(this, obj) && eqDeviceName(this, obj) && eqPrintFromPage(this, obj) && eqPrintToPage(this, obj) && eqDuplex(this, obj) && eqCopies(this, obj) && eqSortCopies(this, obj))
			{
				return true;
			}
			
			return false;
		}
		
		private static bool eqJob(PrinterSettings o1, PrinterSettings o2)
		{
			System.String job1 = o1.getJob();
			System.String job2 = o2.getJob();
			// Strings are compared with StringImpl.equals, not by reference.
			return job1 == null?job2 == null:com.ms.vjsharp.lang.StringImpl.equals(job1, job2);
		}
		
		private static bool eqDeviceName(PrinterSettings o1, PrinterSettings o2)
		{
			System.String deviceName1 = o1.tryGetDeviceName();
			System.String deviceName2 = o2.tryGetDeviceName();
			return deviceName1 == null?deviceName2 == null:com.ms.vjsharp.lang.StringImpl.equals(deviceName1, deviceName2);
		}
		
		private static bool eqPrintFromPage(PrinterSettings o1, PrinterSettings o2)
		{
			java.lang.Long printFromPage1 = o1.tryGetPrintFromPage();
			java.lang.Long printFromPage2 = o2.tryGetPrintFromPage();
			// Equals is called on the first boxed value only after the null test, so an unset
			// field never has a method called on it.
			return printFromPage1 == null?printFromPage2 == null:printFromPage1.Equals(printFromPage2);
		}
		
		private static bool eqPrintToPage(PrinterSettings o1, PrinterSettings o2)
		{
			java.lang.Long printToPage1 = o1.tryGetPrintToPage();
			java.lang.Long printToPage2 = o2.tryGetPrintToPage();
			return printToPage1 == null?printToPage2 == null:printToPage1.Equals(printToPage2);
		}
		
		private static bool eqDuplex(PrinterSettings o1, PrinterSettings o2)
		{
			java.lang.Boolean duplex1 = o1.tryGetDuplex();
			java.lang.Boolean duplex2 = o2.tryGetDuplex();
			// Both flags must be null or hold equal Boolean values; an unset duplex never equals
			// an explicit false.
			return duplex1 == null?duplex2 == null:duplex1.Equals(duplex2);
		}
		
		private static bool eqCopies(PrinterSettings o1, PrinterSettings o2)
		{
			java.lang.Long copies1 = o1.tryGetCopies();
			java.lang.Long copies2 = o2.tryGetCopies();
			return copies1 == null?copies2 == null:copies1.Equals(copies2);
		}
		
		private static bool eqSortCopies(PrinterSettings o1, PrinterSettings o2)
		{
			java.lang.Boolean sortCopies1 = o1.tryGetSortCopies();
			java.lang.Boolean sortCopies2 = o2.tryGetSortCopies();
			return sortCopies1 == null?sortCopies2 == null:sortCopies1.Equals(sortCopies2);
		}
		
		/// <summary>
		/// Renders all seven fields in declaration order as name=value pairs separated by commas,
		/// within braces.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			
			sb.append("job=");
			sb.append(getJob());
			sb.append(", ");
			
			sb.append("deviceName=");
			sb.append(tryGetDeviceName());
			sb.append(", ");
			
			sb.append("printFromPage=");
			sb.append((object) tryGetPrintFromPage());
			sb.append(", ");
			
			sb.append("printToPage=");
			sb.append((object) tryGetPrintToPage());
			sb.append(", ");
			
			sb.append("duplex=");
			sb.append((object) tryGetDuplex());
			sb.append(", ");
			
			sb.append("copies=");
			sb.append((object) tryGetCopies());
			sb.append(", ");
			
			sb.append("sortCopies=");
			sb.append((object) tryGetSortCopies());
			sb.append("}");
			
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int newHash = TYPE_HASH;
				// job is hashed without a null check because create and setJob guarantee it is
				// non-null.
				newHash ^= (com.ms.vjsharp.lang.StringImpl.hashCode(job) + 1227379821);
				// Each optional field adds its own constant whether set or not, so an unset field
				// contributes just that constant; for example, with deviceName null this line XORs
				// in -1313467567.
				newHash ^= (deviceName != null?com.ms.vjsharp.lang.StringImpl.hashCode(deviceName) + - 1313467567:- 1313467567);
				newHash ^= (printFromPage != null?printFromPage.GetHashCode() + 131121110:131121110);
				newHash ^= (printToPage != null ? printToPage.GetHashCode() + - 813932185 : - 813932185);
				newHash ^= (duplex != null ? duplex.GetHashCode() + 1649946896 : 1649946896);
				newHash ^= (copies != null?copies.GetHashCode()+ 1615773731: 1615773731);
				newHash ^= (sortCopies != null ? sortCopies.GetHashCode() +1024543585 : 1024543585);
				// A total of zero would look like the uncached marker, so it is replaced with
				// TYPE_HASH.
				return hash = newHash == 0?TYPE_HASH:newHash;
			}
			else
			{
				return hash;
			}
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
