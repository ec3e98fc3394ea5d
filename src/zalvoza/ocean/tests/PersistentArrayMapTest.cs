/*
 * Randomized stress test of the persistent map and array against java.util reference collections.
 * Ten million random operations run on a PersistentMap mirrored in a TreeMap, then on a
 * PersistentArray mirrored in an ArrayList. Each update replaces the persistent reference with the
 * returned version while the reference collection is changed in place, and every comparison goes
 * through Err.ensure. Every 10,000 steps the whole iteration order is compared, and progress with
 * an operation rate is printed every 100,000 steps.
 */
using System;
using zalvoza.ocean.common;
using Err = global::ocean.common.Err;
using PersistentArray = zalvoza.ocean.adt.PersistentArray;
using PersistentMap = zalvoza.ocean.adt.PersistentMap;
using PersistentMapEntry = zalvoza.ocean.adt.PersistentMapEntry;

namespace zalvoza.ocean.tests
{
	public class PersistentArrayMapTest
	{
		/// <summary>
		/// Keys are drawn from 0 to 9999, so puts, removes and lookups often hit the same keys.
		/// </summary>
		private const int RANGE = 10000;
		private const int TESTS = 10000000;
		private const int OUTPUT_EVERY = 100000;
		private const int ITERATORS_EVERY = 10000;

		private static void testMap() {
			java.lang.System.@out.println("******** testing map ********");
			// The time-based seed is printed so a failing run can be repeated with the same
			// sequence.
			long seed = java.lang.System.currentTimeMillis();
			java.util.Random rand = new java.util.Random(seed);
			global::ocean.common.Stopper stopper = new global::ocean.common.Stopper();
			java.lang.System.@out.println("seed = " + seed);

			PersistentMap map = new PersistentMap();
			java.util.TreeMap tmap = new java.util.TreeMap();

			for (int i = 0; i < TESTS; i++) {
				// Testing i+1 prints after the 100,000th, 200,000th and later operations rather
				// than at i = 0.
				if ((i+1) % OUTPUT_EVERY == 0) {
					java.lang.System.@out.println((i+1)+" ops="+stopper.getPerSecond(i));
				}
				if ((i % ITERATORS_EVERY) == 0) {
					java.util.Iterator it = map.getIterator();
					java.util.Iterator tit = tmap.entrySet().iterator();
					// Walks both iterators in step, which requires the persistent map to iterate
					// in the same ascending key order as the TreeMap.
					while (it.hasNext() && tit.hasNext()) {
						PersistentMapEntry me = (PersistentMapEntry)it.next();
						java.util.Map.Entry tme = (java.util.Map.Entry)tit.next();
						Err.ensure(me.key.Equals(tme.getKey()));
						// Reference equality works because the same Integer object is stored in
						// both maps.
						Err.ensure(me.value == tme.getValue());
					}
					// After the paired walk, both sides must be exhausted together, so the sizes
					// match as well.
					Err.ensure(it.hasNext() == tit.hasNext());
				}

				int keyint = rand.nextInt(RANGE);
				int valint = rand.nextInt();
			    java.lang.Integer key = new java.lang.Integer(keyint);
				java.lang.Integer val = new java.lang.Integer(valint);

			    switch(rand.nextInt(4)) {
					case 0:
					    map = map.put(key, val);
						tmap.put(key, val);
						break;
					case 1:
						map = map.remove(key);
						tmap.remove(key);
						break;
					case 2:
						// A missing key gives null from TreeMap, so this passes only if the
						// persistent map also yields null for it.
						Err.ensure(map.get(key) == tmap.get(key));
						break;
					case 3:
						Err.ensure(map.contains(key) == tmap.containsKey(key));
						break;
			    }
			}

			java.lang.System.@out.println("OK");
		}

		private static void testArray() {
			java.lang.System.@out.println("******** testing array ********");
			// A fixed seed makes the array run repeat the same operation sequence every time.
			long seed = 1062180309298L;
			java.util.Random rand = new java.util.Random(seed);
			global::ocean.common.Stopper stopper = new global::ocean.common.Stopper();
			java.lang.System.@out.println("seed = " + seed);

			PersistentArray parr = new PersistentArray();
			java.util.ArrayList larr = new java.util.ArrayList();

			for (int i = 0; i < TESTS; i++) {
				if ((i+1) % OUTPUT_EVERY == 0) {
					java.lang.System.@out.println((i+1)+" size="+parr.size()+" ops="+stopper.getPerSecond(i));
				}
			    if ((i % ITERATORS_EVERY) == 0) {
					java.util.Iterator it = parr.getIterator();
					java.util.Iterator lit = larr.iterator();
					while (it.hasNext() && lit.hasNext()) {
						// Compares by reference, relying on each Integer being inserted into both
						// arrays.
						Err.ensure(it.next() == lit.next());
					}
					Err.ensure(it.hasNext() == lit.hasNext());
				}

				int rint = rand.nextInt();
			    java.lang.Integer r = new java.lang.Integer(rint);

			    // Five cases chosen with equal chance: a size check, insert, set, get and remove.
			    switch(rand.nextInt(5)) {
					case 0:
						Err.ensure(parr.size() == larr.size());
						break;
					case 1: {
						// The index ranges from 0 to size inclusive, so appending at the end is
						// tested; with size 0 the only index is 0.
						int idx = rand.nextInt(parr.size()+1);
						parr = parr.insert(idx, r);
						larr.add(idx, r);
						break;
					}
					case 2: {
					    // nextInt(0) throws, and an empty array has no index to set, read or
					    // remove, so these cases do nothing then.
					    if (parr.size() != 0) {
							int idx = rand.nextInt(parr.size());
							parr = parr.set(idx, r);
							larr.set(idx, r);
					    }
						break;
					}
					case 3: {
						if (parr.size() != 0) {
							int idx = rand.nextInt(parr.size());
							Err.ensure(parr.get(idx) == larr.get(idx));
						}
						break;
					}
					case 4: {
						if (parr.size() != 0) {
							int idx = rand.nextInt(parr.size());
							parr = parr.remove(idx);
							larr.remove(idx);
						}
						break;
					}
			    }
			}

			java.lang.System.@out.println("OK");
		}

		public static void main(String[] args) {
			try {
				testMap();
				testArray();
			} catch (Exception e) {
				// The caught exception is wrapped into a Throwable for Err.info, so a failure in
				// either test is reported with the label "trees test".
				Err.info(com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e), "trees test");
			}
		}
	}
}
