/*
 * Holds the application's clients, invoices and products together with the paths of the XSD file
 * and the UFN file. createDataSet builds file paths from culture-specific resources under
 * Config.DATA_DIR and reads the XML data set through SchemaXML. If that read fails, it shows an
 * error and falls back to empty collections. Instances are never modified; the set* methods return
 * new instances that share the untouched parts. The class also checks whether invoices still
 * reference a client or product, and hands out generators that produce ids not yet used in a
 * collection.
 */
using ZennoRio.ds;
using System.IO;
using ZennoRio;
using System.Text;
using ocean.common;
using System;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace ZennoRio.ds {
    public class DataSet { // immutable

        private readonly Clients    clients;
        private readonly Invoices   invoices;
        private readonly Products   products;
        private readonly String     xsdFile;
        private readonly String     ufnFile;

        private DataSet(Clients    c, Invoices i, Products p,
                        String xsd, String ufn)
        {
            clients  = c;
            invoices = i;
            products = p;
            xsdFile  = xsd;
            ufnFile = ufn;
        }

        public String getXSD() {
            return xsdFile;
        }

        public String getUFNPath() {
            return ufnFile;
        }

        /// <summary>
        /// The data file name comes from localized resources, so each culture can point at a
        /// different XML file. The XSD name is fixed. Any exception during the read, not only a
        /// missing file, leads to the fallback below.
        /// </summary>
        public static DataSet createDataSet(CultureInfo culture)
        {
            //
            // read file names for XSD and DataSet from resources
            //
            ResourceManager data    = new ResourceManager(
                  Config.DATA_RESOURCES,
                  Assembly.GetExecutingAssembly());
            ResourceManager data_uni = new ResourceManager(
                  Config.DATA_UNI_RESOURCES,
                  Assembly.GetExecutingAssembly());
            ResourceManager ui      = new ResourceManager(
                  Config.UI_RESOURCES,
                  Assembly.GetExecutingAssembly());
            String ds_file          =
                Config.DATA_DIR + "/" + data.GetString("ds_xml_filename", culture);
            String xsd_file         =
                Config.DATA_DIR + "/" + Config.XSD_FILE_NAME;
            String ufn_file         =
                Config.DATA_DIR + "/" + data.GetString("ufn_file_name", culture);
            //
            // try to load data from data set
            //
            try {
                XMLDataSource input = readXML(ds_file);
                return new DataSet(input.getClients(),
                                   input.getInvoices(),
                                   input.getProducts(),
                                   xsd_file,
                                   ufn_file);
            }
            catch(Exception e) {
                // Prefixes the assembly's directory so the error message shows where the file was
                // expected rather than the relative Config.DATA_DIR path.
                String path = Path.GetDirectoryName(
                    Assembly.GetExecutingAssembly().Location) + "/" + ds_file;

                String msg = String.Format(ui.GetString("dialog_cant_find_ds_xml", culture),
                                           path);
                // The resource text marks line breaks with '$', and these become real newlines
                // before display. The path is inserted through the format string's placeholder
                // first.
                msg = msg.Replace("$", "\n");
                Dialogs.errorMsg(msg, ui, culture);
                Err.info(e);
                // The file paths are kept even when loading fails, so getXSD and getUFNPath return
                // the same values either way.
                return new DataSet(Clients.EMPTY, Invoices.EMPTY,
                                   Products.EMPTY, xsd_file, ufn_file);
            }
        }

        private static String prepareFile(byte[] data) {
            // GetTempFileName creates an empty file with a unique name. FileMode.Create then
            // truncates it, and FileShare.None keeps other openers out until Close.
            String path = Path.GetTempFileName();
            FileStream f = File.Open(path, FileMode.Create,
                                     FileAccess.Write, FileShare.None);
            f.Write(data, 0, data.Length);
            f.Close();
            return path;
        }

        public void writeXML(String fileName) {
            // Rebuilds a fresh XMLDataSource from the current three collections on each call and
            // writes it with "XMLDataSource" as the root element name.
            XMLDataSource xml =
                XMLDataSource.create(clients, invoices, products);
            schema.schemaxml.SchemaXML.writeXMLFile(xml, fileName,
                                                    XMLDataSource.SCHEMA,
                                                    "XMLDataSource");
        }

        private static XMLDataSource readXML(String fileName) {
            // The constructor object is filled by the reader through its untyped view. dispose is
            // called only after readXMLFile returns and yields the finished XMLDataSource. If the
            // read throws, no result is produced and the exception reaches createDataSet.
            XMLDataSource.Constr c = XMLDataSource.constructor();
            schema.schemaxml.SchemaXML.readXMLFile(fileName,
                                                   XMLDataSource.SCHEMA,
                                                   "XMLDataSource",
                                                   c.asUntyped());
            return c.dispose();
        }

        public DataSet setProducts(Products prods) {
            return new DataSet(this.clients, this.invoices, prods,
                               this.xsdFile, this.ufnFile);
        }

        public DataSet setClients(Clients cts) {
            return new DataSet(cts, this.invoices, this.products, 
                               this.xsdFile, this.ufnFile);
        }

        public DataSet setInvoices(Invoices invs) {
            return new DataSet(this.clients, invs, this.products,
                               this.xsdFile, this.ufnFile);
        }

        public Products getProducts() {
            return products;
        }

        public Clients getClients() {
            return clients;
        }

        public Invoices getInvoices() {
            return invoices;
        }

        /// <summary>
        /// Returns the items of all invoices in invoice order as one list; with no invoices it is
        /// Items.EMPTY.
        /// </summary>
        public Items getItems() {
            return getItems(this.invoices);
        }

        private static Items getItems(Invoices inv) {
            Items items = Items.EMPTY;
            for(int i=0; i<inv.size(); ++i) {
                items = items.concat(inv.get(i).getItems());
            }
            return items;
        }

        /* determines if the client of given id could be deleted
           (i.e. if not referenced by any of the existing invoices */
        public bool canRemoveClient(int id) {
            // A client is blocked if any invoice uses its id as buyer, customer or salesman. With
            // no invoices every id is removable.
            for (int i=0; i<invoices.size(); ++i) {
                Invoice inv = invoices.get(i);
                if (inv.getBuyerId() == id ||
                    inv.getCustomerId() == id ||
                    inv.getSalesmanId() == id)
                {
                    return false;
                }
            }
            return true;
        }

        /* determines if the product of given id could be deleted
           (i.e. if not referenced by any of the existing invoices */
        public bool canRemoveProduct(int id) {
            // Checks each invoice's items for the product id and stops at the first invoice that
            // references it.
            for (int i=0; i<invoices.size(); ++i) {
                Invoice inv = invoices.get(i);
                if (!canRemoveProduct(inv.getItems(), id)) {
                    return false;
                }
            }
            return true;
        }

        /* auxiliary method to 'canRemoveProduct' above */
        private static bool canRemoveProduct(Items items, int prodId) {
            for (int i=0; i<items.size(); ++i) {
                if (items.get(i).getProductId() == prodId) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Each call to next returns an id not present in the collection captured when the
        /// generator was created. Ids handed out are not added to that collection, but the counter
        /// moves past them, so one generator does not repeat an id until the counter wraps.
        /// </summary>
        public interface SeedGen {
            int next();
        }

        public SeedGen getProductsSeedGen() {
            return new ProductsSeedGen(this.products, 0);
        }

        public SeedGen getClientsSeedGen() {
            return new ClientSeedGen(this.clients, 0);
        }

        public SeedGen getInvoicesSeedGen() {
            return new InvoiceSeedGen(this.invoices, 0);
        }

        /// <summary>
        /// Unlike the others, this generator checks item ids across all invoices combined, so a new
        /// item id is unique in the whole data set rather than within one invoice.
        /// </summary>
        public SeedGen getItemsSeedGen() {
            return new ItemsSeedGen(this.invoices, 0);
        }

        private class ItemsSeedGen: SeedGen {
            private int start;
            private Items items;
            public ItemsSeedGen(Invoices inv, int start) {
                this.start = start;
                // The combined item list is built once here, so invoices added to the data set
                // later are not seen by this generator.
                this.items = getItems(inv);
            }
            public int next() {
                do {
                    // Starting from 0, the first candidate is 1. At int.MaxValue the counter wraps
                    // to 0, so 0 is tried only after a wrap. Each candidate already in use is
                    // skipped.
                    start = start == int.MaxValue ? 0 : start+1;
                } while (!isValid(items, start));
                return start;
            }
            private static bool isValid(Items its, int key) {
                for (int i=0, c=its.size(); i<c; ++i) {
                    if (its.get(i).getId() == key) {
                        return false;
                    }
                }
                return true;
            }
        }

        private class ProductsSeedGen: SeedGen {
            private int start;
            private Products prods;
            public ProductsSeedGen(Products prods, int start) {
                this.start = start;
                this.prods = prods;
            }
            public int next() {
                do {
                    // Example: with product ids {1, 2, 4} and start 0, the first call tries 1 and
                    // 2 (taken), then 3, and returns 3. The next call tries 4 (taken) and returns
                    // 5.
                    start = start == int.MaxValue ? 0 : start+1;
                } while (!isValid(prods, start));
                return start;
            }
            private static bool isValid(Products prds, int key) {
                for (int i=0, c=prds.size(); i<c; ++i) {
                    if (prds.get(i).getId() == key) {
                        return false;
                    }
                }
                return true;
            }
        }

        private class ClientSeedGen: SeedGen {
            private int start;
            private Clients clients;
            public ClientSeedGen(Clients clients, int start) {
                this.start = start;
                this.clients = clients;
            }
            public int next() {
                do {
                    start = start == int.MaxValue ? 0 : start+1;
                } while (!isValid(clients, start));
                return start;
            }
            /// <summary>
            /// Linear scan over all clients on every candidate, so the cost of next grows with the
            /// collection size times the number of consecutive ids in use.
            /// </summary>
            private static bool isValid(Clients cts, int key) {
                for (int i=0, c=cts.size(); i<c; ++i) {
                    if (cts.get(i).getId() == key) {
                        return false;
                    }
                }
                return true;
            }
        }

        private class InvoiceSeedGen: SeedGen {
            private int start;
            private Invoices invs;
            public InvoiceSeedGen(Invoices invs, int start) {
                this.start = start;
                this.invs = invs;
            }
            public int next() {
                do {
                    start = start == int.MaxValue ? 0 : start+1;
                } while (!isValid(invs, start));
                return start;
            }
            private static bool isValid(Invoices invs, int key) {
                // Compares only invoice ids; the ids of items inside the invoices are not
                // considered here.
                for (int i=0, c=invs.size(); i<c; ++i) {
                    if (invs.get(i).getId() == key) {
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
