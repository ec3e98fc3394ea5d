/*
 * Looks up and upserts Products, Items, Invoices and Clients by integer id. Each lookup is a
 * linear index search that returns the first match or -1. The tryFindByKey overloads turn -1 into
 * null, and getName turns null into an empty string. The add methods replace the entry at the
 * found index, or append when no entry matches, and return whatever the collection's put or add
 * returns.
 */
namespace ZennoRio
{
	using ZennoRio.ds;

	/// <summary>
	/// Helper class for random stuff
	/// </summary>
	public class TypeHelper
	{
		/// <summary>
		/// An unknown key gives an empty string rather than null.
		/// </summary>
		public static string getName(Products prods, int key) {
			Product p = tryFindByKey(prods, key);
			if (p == null)
				return "";
			return p.getName();
		}

		public static Product tryFindByKey(Products prods, int key)
		{
			int ix = findProductIx (prods, key);

				
			if (ix == -1) 
				return null;
		
			return prods.get(ix);	
		}

		public static Item tryFindByKey(Items items, int key)
		{
			int ix = findPositionIx (items, key);
				
			if (ix == -1) 
				return null;
		
			return items.get(ix);		
		}

		public static Invoice tryFindByKey(Invoices invs, int key)
		{
			int ix = findInvoiceIx (invs, key);
				
			if (ix == -1) 
				return null;
		
			return invs.get(ix);		
		}

		/// <summary>
		/// If ids are already duplicated in the list, only the first matching entry is replaced.
		/// </summary>
		public static Products addProduct(Products prods, Product p)
		{
			int ix = findProductIx(prods, p.getId());

			// Both branches return the collection produced by add or put, not the prods argument.
			if (ix == -1)
				return prods.add(p);

			return prods.put(ix, p);
		}

		public static Items addPosition(Items items, Item item)
		{
			int ix = findPositionIx(items, item.getId());

			if (ix == -1)
				return items.add(item);

			return items.put(ix, item);
		}

		public static Invoices addInvoice(Invoices invs, Invoice inv)
		{
			int ix = findInvoiceIx(invs, inv.getId());
			if (ix == -1)
				return invs.add(inv);

			return invs.put(ix, inv);
		}

		public static int findInvoiceIx(Invoices invs, int id) 
		{
			for (int i = 0; i < invs.size(); i++) 
				if ((invs.get(i)).getId() == id)
					return i;

			return -1;
		}

		public static int findPositionIx(Items items, int id) 
		{
			for (int i = 0; i < items.size(); i++) 
				if ((items.get(i)).getId() == id)
					return i;

			return -1;
		}

		public static int findProductIx (Products prods, int key)
		{
			// Finding out it's index in the array
			for (int i = 0, l = prods.size(); i < l; i++) 
			{
				Product p = prods.get(i);
				if (p.getId() == key)
				{
					return i;
				}
			}

			return -1;

		}

		public static string getName(Clients clients, int key) {
			Client c = tryFindByKey(clients, key);
			if (c == null)
				return "";

			return getName(c);
		}

		/// <summary>
		/// Gives the surname, one space, then the first name; for example, surname "Smith" and
		/// first name "Jon" give "Smith Jon".
		/// </summary>
		public static string getName(Client client) {
			return client.getSurname() + " " + client.getFirstname();
		}

		public static Client tryFindByKey(Clients clients, int key)
		{
			int ix = findClientIx(clients, key);
				
			if (ix == -1) 
				return null;
		
			return clients.get(ix);		
		}

		/// <summary>
		/// This search is private, unlike the other index searches, so outside code reaches clients
		/// only through tryFindByKey, getName and addClient.
		/// </summary>
		private static int findClientIx (Clients clients, int key)
		{
			// Finding out it's index in the array
			for (int i = 0, l = clients.size(); i < l; i++) 
			{
				Client p = clients.get(i);
				if (p.getId() == key)
				{
					return i;
				}
			}

			return -1;

		}

		public static Clients addClient(Clients clients, Client c)
		{
			int ix = findClientIx(clients, c.getId());

			if (ix == -1)
				return clients.add(c);

			return clients.put(ix, c);
		}


	}
}
