/*
 * Holds immutable print-job settings: a required job string plus six optional values, where null
 * means the value was not given. The optional values are deviceName, printFromPage, printToPage,
 * duplex, copies and sortCopies. The numbers and flags are boxed as java.lang.Long and
 * java.lang.Boolean so that they can be null. create checks only that job is non-null. Each set
 * method returns a new instance with one field replaced. eq and GetHashCode treat null as its own
 * value that matches only another null.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.host.dotnet.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PrinterSettings : ImmObject
    {
		/// <summary>
		/// Seed for GetHashCode, and also the value stored when the mix comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 64546365;
		/// <summary>
		/// Lazily filled hash cache, where zero means not yet computed.
		/// </summary>
		private int hash;
		private readonly string job;
		private readonly string deviceName;
		/// <summary>
		/// Null when no start page was given. Nothing here orders it against printToPage or limits
		/// its range.
		/// </summary>
		private readonly java.lang.Long printFromPage;
		private readonly java.lang.Long printToPage;
		private readonly java.lang.Boolean duplex;
		/// <summary>
		/// Null when no copy count was given. Zero or negative counts are not rejected here.
		/// </summary>
		private readonly java.lang.Long copies;
		private readonly java.lang.Boolean sortCopies;
		
		/// <summary>
		/// Private, so job always passes the non-null check in create or setJob.
		/// </summary>
		private PrinterSettings(string job, string deviceName, java.lang.Long printFromPage, java.lang.Long printToPage, java.lang.Boolean duplex, java.lang.Long copies, java.lang.Boolean sortCopies)
		{
			this.hash = 0;
			this.job = job;
			this.deviceName = deviceName;
			this.printFromPage = printFromPage;
			this.printToPage = printToPage;
			this.duplex = duplex;
			this.copies = copies;
			this.sortCopies = sortCopies;
		}
		
		public static PrinterSettings create(string job, string deviceNameOrNull, java.lang.Long printFromPageOrNull, java.lang.Long printToPageOrNull, java.lang.Boolean duplexOrNull, java.lang.Long copiesOrNull, java.lang.Boolean sortCopiesOrNull)
		{
			// job is the only required field. GetHashCode hashes it without a null check and
			// relies on this rule.
			SchemaException.ensure(null != job);
			return new PrinterSettings(job, deviceNameOrNull, printFromPageOrNull, printToPageOrNull, duplexOrNull, copiesOrNull, sortCopiesOrNull);
		}
		
		public virtual string getJob()
		{
			return this.job;
		}
		
		/// <summary>
		/// Like the other tryGet methods, this returns null when the setting was not supplied.
		/// </summary>
		public virtual string tryGetDeviceName()
		{
			return this.deviceName;
		}
		
		public virtual java.lang.Long tryGetPrintFromPage()
		{
			return this.printFromPage;
		}
		
		public virtual java.lang.Long tryGetPrintToPage()
		{
			return this.printToPage;
		}
		
		public virtual java.lang.Boolean tryGetDuplex()
		{
			return this.duplex;
		}
		
		public virtual java.lang.Long tryGetCopies()
		{
			return this.copies;
		}
		
		public virtual java.lang.Boolean tryGetSortCopies()
		{
			return this.sortCopies;
		}
		
		/// <summary>
		/// Keeps the non-null rule for job. The optional setters below take null to clear a setting
		/// in the returned copy.
		/// </summary>
		public virtual PrinterSettings setJob(string job)
		{
			SchemaException.ensure(null != job);
			return new PrinterSettings(job, this.deviceName, this.printFromPage, this.printToPage, this.duplex, this.copies, this.sortCopies);
		}
		
		/// <summary>
		/// No check, so null is a valid way to drop the device name.
		/// </summary>
		public virtual PrinterSettings setDeviceName(string deviceNameOrNull)
		{
			return new PrinterSettings(this.job, deviceNameOrNull, this.printFromPage, this.printToPage, this.duplex, this.copies, this.sortCopies);
		}
		
		public virtual PrinterSettings setPrintFromPage(java.lang.Long printFromPageOrNull)
		{
			return new PrinterSettings(this.job, this.deviceName, printFromPageOrNull, this.printToPage, this.duplex, this.copies, this.sortCopies);
		}
		
		public virtual PrinterSettings setPrintToPage(java.lang.Long printToPageOrNull)
		{
			return new PrinterSettings(this.job, this.deviceName, this.printFromPage, printToPageOrNull, this.duplex, this.copies, this.sortCopies);
		}
		
		public virtual PrinterSettings setDuplex(java.lang.Boolean duplexOrNull)
		{
			return new PrinterSettings(this.job, this.deviceName, this.printFromPage, this.printToPage, duplexOrNull, this.copies, this.sortCopies);
		}
		
		public virtual PrinterSettings setCopies(java.lang.Long copiesOrNull)
		{
			return new PrinterSettings(this.job, this.deviceName, this.printFromPage, this.printToPage, this.duplex, copiesOrNull, this.sortCopies);
		}
		
		public virtual PrinterSettings setSortCopies(java.lang.Boolean sortCopiesOrNull)
		{
			return new PrinterSettings(this.job, this.deviceName, this.printFromPage, this.printToPage, this.duplex, this.copies, sortCopiesOrNull);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is PrinterSettings && this.eq((PrinterSettings)obj));
		}
		
		public virtual bool eq(PrinterSettings obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Compares job first and then each optional field in declaration order, stopping at
			// the first mismatch.
			return (PrinterSettings.eqJob(this, obj) && PrinterSettings.eqDeviceName(this, obj) && PrinterSettings.eqPrintFromPage(this, obj) && PrinterSettings.eqPrintToPage(this, obj) && PrinterSettings.eqDuplex(this, obj) && PrinterSettings.eqCopies(this, obj) && PrinterSettings.eqSortCopies(this, obj));
		}
		
		private static bool eqJob(PrinterSettings o1, PrinterSettings o2)
		{
			string v1 = o1.getJob();
			string v2 = o2.getJob();
			// job is non-null on every instance, but the comparison stays null-safe like the
			// optional fields.
			return (null == v1 ? 
				null == v2 : 
				null != v2 && StringImpl.equals(v1, v2));
		}
		
		private static bool eqDeviceName(PrinterSettings o1, PrinterSettings o2)
		{
			string v1 = o1.tryGetDeviceName();
			string v2 = o2.tryGetDeviceName();
			return (null == v1 ? 
				null == v2 : 
				null != v2 && StringImpl.equals(v1, v2));
		}
		
		private static bool eqPrintFromPage(PrinterSettings o1, PrinterSettings o2)
		{
			java.lang.Long v1 = o1.tryGetPrintFromPage();
			java.lang.Long v2 = o2.tryGetPrintFromPage();
			// Boxed values are compared with Equals, so two separately boxed Longs holding 5
			// match, and null matches only null.
			return (null == v1 ? 
				null == v2 : 
				null != v2 && v1.Equals(v2));
		}
		
		private static bool eqPrintToPage(PrinterSettings o1, PrinterSettings o2)
		{
			java.lang.Long v1 = o1.tryGetPrintToPage();
			java.lang.Long v2 = o2.tryGetPrintToPage();
			return (null == v1 ? 
				null == v2 : 
				null != v2 && v1.Equals(v2));
		}
		
		private static bool eqDuplex(PrinterSettings o1, PrinterSettings o2)
		{
			java.lang.Boolean v1 = o1.tryGetDuplex();
			java.lang.Boolean v2 = o2.tryGetDuplex();
			return (null == v1 ? 
				null == v2 : 
				null != v2 && v1.Equals(v2));
		}
		
		private static bool eqCopies(PrinterSettings o1, PrinterSettings o2)
		{
			java.lang.Long v1 = o1.tryGetCopies();
			java.lang.Long v2 = o2.tryGetCopies();
			return (null == v1 ? 
				null == v2 : 
				null != v2 && v1.Equals(v2));
		}
		
		private static bool eqSortCopies(PrinterSettings o1, PrinterSettings o2)
		{
			java.lang.Boolean v1 = o1.tryGetSortCopies();
			java.lang.Boolean v2 = o2.tryGetSortCopies();
			return (null == v1 ? 
				null == v2 : 
				null != v2 && v1.Equals(v2));
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer bld = new java.lang.StringBuffer();
			bld.append("{");
			bld.append("job=");
			bld.append(this.getJob());
			bld.append(", ");
			bld.append("deviceName=");
			bld.append(this.tryGetDeviceName());
			bld.append(", ");
			bld.append("printFromPage=");
			// The cast to object selects the object overload of append for the boxed fields.
			bld.append((object)this.tryGetPrintFromPage());
			bld.append(", ");
			bld.append("printToPage=");
			bld.append((object)this.tryGetPrintToPage());
			bld.append(", ");
			bld.append("duplex=");
			bld.append((object)this.tryGetDuplex());
			bld.append(", ");
			bld.append("copies=");
			bld.append((object)this.tryGetCopies());
			bld.append(", ");
			bld.append("sortCopies=");
			bld.append((object)this.tryGetSortCopies());
			bld.append("}");
			return bld.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (StringImpl.hashCode(job) + 1227379821);
				// A null optional field contributes just its constant, and a present one adds its
				// own hash to that constant. For example, a null deviceName XORs in -1313467567.
				h ^= (null != deviceName ? (StringImpl.hashCode(deviceName) + -1313467567) : -1313467567);
				h ^= (null != printFromPage ? printFromPage.GetHashCode() + 131121110 : 131121110);
				h ^= (null != printToPage ? printToPage.GetHashCode() + -813932185 : -813932185);
				// Uses the boxed Boolean's hash, so true and false differ only through that hash
				// plus the shared constant.
				h ^= (null != duplex ? duplex.GetHashCode() + 1649946896 : 1649946896);
				h ^= (null != copies ? copies.GetHashCode() + 1615773731 : 1615773731);
				h ^= (null != sortCopies ? sortCopies.GetHashCode() + 1024543585 : 1024543585);
				// A zero result is replaced by TYPE_HASH so that the cache check does not
				// recompute on every call.
				this.hash = (h == 0 ? TYPE_HASH : h);
			}
			return this.hash;
		}
		
		/// <summary>
		/// Shallow copy that shares the job string, the boxed values and the cached hash.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
