/*
 * Keeps StandardControlWordCallback values keyed by string in a java.util.HashMap, which the
 * constructor creates. add stores a pair, and tryGet looks one up, giving null when the key is
 * absent.
 */
using System;
using java.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap.rtfimporter.utils
{
	
	public class StrToStdCtrlWordCallbackMap
	{

        /// <summary>
        /// HashMap.put replaces any callback already stored under the same key, so a later add
        /// wins.
        /// </summary>
        public virtual void add(string key, StandardControlWordCallback value)
		{
			this.map.put(key, value);
		}
		
		public virtual StandardControlWordCallback tryGet(string key)
		{
            // HashMap.get returns null for a missing key, and the cast lets null through, so
            // callers must check the result.
            StandardControlWordCallback result = (StandardControlWordCallback)this.map.get(key);
			return result;
		}
		
		private HashMap map;
		
		/// <summary>
		/// Creates a map.
		/// </summary>
		public StrToStdCtrlWordCallbackMap()
		{
			this.map = new HashMap();
		}
		
		#region Cloneable
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		#endregion
		#region Object
		
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		#endregion
	}
}
