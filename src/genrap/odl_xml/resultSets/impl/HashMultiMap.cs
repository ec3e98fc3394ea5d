/*
 * Multimap built on a java.util.HashMap from each key to an ArrayList of its values in insertion
 * order, keeping duplicate values.
 */
using System.Collections.Generic;//uses import
using System.Text;//uses import
using ocean.common;//uses import

namespace genrap.odl_xml.resultSets.impl{
    public class HashMultiMap {
		private readonly java.util.HashMap h;

		public HashMultiMap() {
			h = new java.util.HashMap();			
		}
		/// <summary>
		/// A key's list is created on its first put and stored back each time.
		/// </summary>
		public virtual void put(object keyOrNull, object valueOrNull) {
			java.util.ArrayList arr = ((java.util.ArrayList)(h.get(keyOrNull)));
			if(arr == null){
				arr = new java.util.ArrayList();
			}			
			arr.add(valueOrNull);			
			h.put(keyOrNull, arr);
		}
		/// <summary>
		/// A missing key gives an empty array.
		/// </summary>
		public virtual object[] get(object keyOrNull) {
			java.util.ArrayList arr = (java.util.ArrayList)(h.get(keyOrNull));	
			if(arr == null){
				return new object[0];
			}
			object[] values = arr.toArray();
			Err.errN(values);
			return values;			
		}		                        
    }
}
