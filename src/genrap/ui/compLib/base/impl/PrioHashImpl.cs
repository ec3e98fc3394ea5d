using System;
using System.Collections;

namespace genrap.ui.compLib.@base.impl
{
	/**
	* Implementacja s³ownika elementów z mo¿liwoœci¹ odczytu elementu najwiêkszego.
	* */
	public class PrioHashImpl : PrioHash
	{

		/// <summary>
		/// Keys map to PrioVal entries; there is no ordered structure, so finding the maximum takes
		/// a linear scan.
		/// </summary>
		private readonly Hashtable ht;

		private PrioHashImpl()
		{
			this.ht = new Hashtable();
		}
		
		/**
		* Metoda tworzy implementacjê
		* @return implementacja
		* */
		public static PrioHash create()
		{
			return new PrioHashImpl();
		}
		
		/// <summary>
		/// Never overwrites an existing key. It returns the stored value when the key is already
		/// present, otherwise the passed-in val.
		/// </summary>
		public virtual PrioVal tryPut(object key, PrioVal val)
		{
			PrioVal availableVal;
			availableVal = this.tryGet(key);
			if(availableVal == null)
			{
				ht[key] = val;
			}
			return availableVal == null ? val : availableVal;
		}
	
		public virtual PrioVal tryGet(object key)
		{
			return (PrioVal) ht[key];
		}

		public virtual PrioVal tryRemove(object key)
		{
			// Returns null for a missing key; removing a missing key does nothing.
			PrioVal val = (PrioVal) ht[key];
			ht.Remove(key);
			return val;
		}

		/// <summary>
		/// Removes and returns the entry with the highest priority, or null when the table is
		/// empty. On ties, the first one met in Hashtable order wins.
		/// </summary>
		public virtual PrioVal tryRemoveMax()
		{
			PrioVal max;
			if(ht.Count == 0)
			{
				max = null;
			}
			else
			{
				
				Object maxKey = null;
				// Starting at the minimum means an entry whose priority is Int64.MinValue is never
				// picked, and maxKey then stays null.
				long maxPrio = Int64.MinValue;
			
				Object key = null;
				PrioVal val = null;

				foreach(Object _key in ht.Keys)
				{
					key = _key;
					val = (PrioVal)ht[key];
					if(val.getPriority() > maxPrio)
					{
						maxPrio = val.getPriority();
						maxKey = key;
					}
				}
				
				val = (PrioVal) ht[maxKey];
				ht.Remove(maxKey);
				max = val;
			}
			return max;
		}

		public virtual bool isEmpty()
		{
			return ht.Count == 0;
		}

		/// <summary>
		/// Does nothing, because the priority is read again on every scan.
		/// </summary>
		public virtual void update(object key)
		{
			;
		}
		
	} // class PrioHashImpl
} // package
