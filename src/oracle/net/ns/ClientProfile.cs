/*
 * Holds the client's network security settings as string properties and turns them into lists and
 * numeric levels. The copying constructor takes six settings from a caller's Properties and fills
 * each missing one with a default; it copies oracle.net.profile only when that key is present. The
 * service getters read a list written as a parenthesised, comma-separated string and split it
 * through removeParenths and getServices. The level getters map a word to a number through
 * translateAnoValue, and print writes every property to standard output for inspection.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.util;
namespace oracle.net.ns
{
	public class ClientProfile : Properties
	{
		private static readonly string profile_name;
		private static readonly string shared_profile_name;
		static ClientProfile()
		{
			// Forces the runtime's ObjectImpl static initializer to run before this class's static
			// fields are set.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(com.ms.vjsharp.lang.ObjectImpl).TypeHandle);
			profile_name = "ora-net-profile";
			shared_profile_name = "ora-shared-profile";
		}
	public ClientProfile()
		{
		}
	public ClientProfile(Properties properties)
		{
			// The profile key gets no default: when the source lacks it, it stays absent here, and
			// get returns null for it.
			if (((Hashtable)properties).containsKey("oracle.net.profile"))
			{
				this.put("oracle.net.profile", properties.getProperty("oracle.net.profile"));
			}
			// Service lists default to "()", which parses to an empty array. Levels default to
			// ACCEPTED, and the seed defaults to an empty string.
			base.put("oracle.net.authentication_services", properties.getProperty("oracle.net.authentication_services", "()"));
			base.put("oracle.net.encryption_client", properties.getProperty("oracle.net.encryption_client", "ACCEPTED"));
			base.put("oracle.net.encryption_types_client", properties.getProperty("oracle.net.encryption_types_client", "()"));
			base.put("oracle.net.crypto_checksum_client", properties.getProperty("oracle.net.crypto_checksum_client", "ACCEPTED"));
			base.put("oracle.net.crypto_checksum_types_client", properties.getProperty("oracle.net.crypto_checksum_types_client", "()"));
			base.put("oracle.net.crypto_seed", properties.getProperty("oracle.net.crypto_seed", ""));
		}
	public virtual string[] getAuthenticationServices()
		{
			ClientProfile profile = this;
			// Reads the raw property, so on an instance made with the parameterless constructor
			// the value is null unless it was put earlier.
			return profile.getServices((string)this.get("oracle.net.authentication_services"));
		}
	public virtual string[] getEncryptionServices()
		{
			ClientProfile profile = this;
			return profile.getServices((string)this.get("oracle.net.encryption_types_client"));
		}
	public virtual string[] getDataIntegrityServices()
		{
			ClientProfile profile = this;
			return profile.getServices((string)this.get("oracle.net.crypto_checksum_types_client"));
		}
	public virtual string getEncryptionLevel()
		{
			return (string)this.get("oracle.net.encryption_client");
		}
	/// <summary>
	/// Maps the level word to a number: ACCEPTED is 0, REJECTED is 1, REQUESTED is 2 and REQUIRED is 3.
	/// The match ignores case.
	/// </summary>
	public virtual int getEncryptionLevelNum()
		{
			ClientProfile profile = this;
			return profile.translateAnoValue(this.getEncryptionLevel());
		}
	public virtual string getDataIntegrityLevel()
		{
			return (string)this.get("oracle.net.crypto_checksum_client");
		}
	public virtual int getDataIntegrityLevelNum()
		{
			ClientProfile profile = this;
			return profile.translateAnoValue(this.getDataIntegrityLevel());
		}
	public virtual void print()
		{
			java.io.PrintStream headerOut = java.lang.System.@out;
			headerOut.println(" ----------------------------------------");
			java.io.PrintStream titleOut = java.lang.System.@out;
			titleOut.println(" Displaying the content of ClientProfile ");
			java.io.PrintStream listOut = java.lang.System.@out;
			listOut.println(" List:");
			this.list(java.lang.System.@out);
			// propertyNames also includes keys from any defaults table, so the loop can show more
			// keys than this table alone holds. index only numbers the printed lines.
			java.util.Enumeration names = this.propertyNames();
			java.io.PrintStream summaryOut = java.lang.System.@out;
			summaryOut.println(new java.lang.StringBuffer().append("Enumeration has elements ? ").append(names.hasMoreElements()).ToString());
			for (int index = 0; names.hasMoreElements(); index++)
			{
				string key = (string)names.nextElement();
				java.io.PrintStream keyOut = java.lang.System.@out;
				keyOut.println(new java.lang.StringBuffer().append("Key ").append(index).append(" = ").append(key).ToString());
				java.io.PrintStream valueOut = java.lang.System.@out;
				valueOut.println(new java.lang.StringBuffer().append("Value = ").append(this.getProperty(key)).ToString());
			}
			java.io.PrintStream footerOut = java.lang.System.@out;
			footerOut.println(" ----------------------------------------");
		}
	private string[] getServices(string serviceList)
		{
			string services = this.removeParenths(serviceList);
			// StringTokenizer skips empty tokens, so "a,,b" yields two entries, and an empty list
			// yields a zero-length array. Each entry is trimmed: "(A, B)" gives {"A", "B"}.
			java.util.StringTokenizer tokenizer = new java.util.StringTokenizer(services, ",");
			int count = tokenizer.countTokens();
			string[] result = new string[count];
			for (int i = 0; i < count; i++)
			{
				string token = tokenizer.nextToken();
				result[i] = com.ms.vjsharp.lang.StringImpl.trim(token);
			}
			return result;
		}
	private string removeParenths(string text)
		{
			// Keeps the text between the first '(' and the last ')'. A missing '(' starts at 0 and
			// a missing ')' ends at the full length, so " (x, y) " gives "x, y", and "x, y" passes
			// through trimmed.
			int openIndex = com.ms.vjsharp.lang.StringImpl.indexOf(text, 40);
			int start = (openIndex != -1?openIndex + 1:0);
			int closeIndex = com.ms.vjsharp.lang.StringImpl.lastIndexOf(text, 41);
			int end = (closeIndex != -1?closeIndex:com.ms.vjsharp.lang.StringImpl.length(text));
			string inner = com.ms.vjsharp.lang.StringImpl.substring(text, start, end);
			return com.ms.vjsharp.lang.StringImpl.trim(inner);
		}
	/// <summary>
	/// Any value other than the four known words, including an unknown spelling, gives 0, the same
	/// as ACCEPTED. REJECTED gives 1.
	/// </summary>
	private int translateAnoValue(string level)
		{
			int value = 0;
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(level, "ACCEPTED"))
			{
				value = 0;
			}
			else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(level, "REQUESTED"))
			{
				value = 2;
			}
			else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(level, "REQUIRED"))
			{
				value = 3;
			}
			else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(level, "REJECTED"))
			{
				value = 1;
			}
			return value;
		}
	}
}
