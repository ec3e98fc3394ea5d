using System;
using java.lang;
using java.util;
using oracle.net.ns;
/*
 * A class to represent DescriptionList in the address list
 */
namespace oracle.net.resolver
{
	public class NavDescriptionList : oracle.net.TNSAddress.DescriptionList, NavSchemaObject
	{
		// An object to hold the children of interest.
		private Vector activeChildren;
		private int descProcessed;
		private bool done;

		public NavDescriptionList(oracle.net.TNSAddress.SchemaObjectFactoryInterface schemaObjFactory) : base(schemaObjFactory)
		{
			activeChildren = new Vector(1, 10);
		}

		public virtual void navigate(oracle.net.nt.ConnStrategy cs, StringBuffer data)
		{      
			// Append "(DESCRIPTION_LIST="
			data.append("(DESCRIPTION_LIST=");

			// Tries descriptions one after another; when execute fails, the options are cleared
			// and the next description is tried, until one gives an option or all are used.
			// The order is drawn once, so with load balancing descProcessed walks one permutation
			// and each description is tried at most once.
			activeChildren = setActiveChildren(children, failover, loadBalance);
			do 
			{
				((NavSchemaObject) activeChildren.elementAt(descProcessed)).navigate(cs, data);

				try
				{
					cs.execute();              
				} 
				catch (oracle.net.ns.NetException)
				{
					++descProcessed;
					cs.clearElements();
					continue;
				}
			} while ((descProcessed < activeChildren.size()) && !cs.optAvailable());
		}

		public virtual void addToString(oracle.net.nt.ConnStrategy cs) 
		{
		}
        
		/// <summary>
		/// Failover with load balancing gives a random permutation of all children; failover alone
		/// keeps the original order; no failover gives one child, random or the first.
		/// </summary>
		public static Vector setActiveChildren(Vector myChildren, bool failover, bool load)
		{   
			int size = myChildren.size();
			Vector temp;
     
			java.util.Random rand = new java.util.Random();
			BitSet trackRef = new BitSet(size);
			if (failover)
			{ 
				if (load) 
				{
					temp = new Vector(1, 10);
     
					for (int i = 0; i < size; ++i)
					{
						int random;
						do
						{
							// Redraws until an unused index comes up, so every child appears
							// exactly once; size must be above zero or the modulo throws.
							random = (int)(java.lang.Math.abs(rand.nextInt()) %size);
						} while (trackRef.get((int)(random)));

						trackRef.set((int)(random));
						temp.addElement((System.Object) myChildren.elementAt(random));
					}
				}
				else 
				{
					/* In order is the same as original order by default */
					temp = myChildren;
				}
			}
			else
			{    
				/* no failover -> just returns the first element */
				if (load) 
				{
					int random =  (java.lang.Math.abs(rand.nextInt())%size);
					temp = new Vector(1, 10);
					temp.addElement((System.Object) myChildren.elementAt(random));
				}
				else 
				{
					temp = new Vector(1, 10);
					temp.addElement((System.Object) myChildren.elementAt(0));
				}
			}
    
			return temp;
		}

	} // End of class
}
