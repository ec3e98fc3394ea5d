/*
 * Holds an immutable record of three required parts (client, invoice and product containers) and
 * lets schema-driven code both read and build it. Values come only from create, which rejects null
 * parts. The set methods return new copies and leave the receiver as it was. For reading,
 * schemaStructTrav hands out a Traverser that maps field indexes 0, 1 and 2 to the three parts.
 * For building, constructor returns a Constr whose untyped view must be driven in field order:
 * nextFieldConstr three times, then done, then dispose to get the finished value.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
//'XMLDataSource' input type file
namespace ZennoRio.ds {
    /// <param name="clients">
    /// Container for client information
    /// </param>
    /// <param name="invoices">
    /// Container for invoice data referencing client ID
    /// </param>
    /// <param name="products">
    /// Container for product information
    /// </param>
    public class XMLDataSource : SchemaTraverser, ImmObject {
        /// <summary>
        /// Schema descriptor for this type.
        /// </summary>
        public static readonly Schema SCHEMA = MetaSchemaDatasource.SCHEMA;
        public const String TYPE_NAME = "XMLDataSource";
        /// <summary>
        /// Seed for GetHashCode, and also the value stored when the computed hash comes out as
        /// exactly zero.
        /// </summary>
        const int TYPE_HASH = 1141392316;
        /// <summary>
        /// Cached hash, where zero means not yet computed; caching is sound because every field is
        /// readonly.
        /// </summary>
        int hash = 0;
        /// <summary>
        /// The following proprties are guaranteed to be non-null:
        /// <ul>
        /// <li>clients</li>
        /// <li>invoices</li>
        /// <li>products</li>
        /// </ul>
        /// </summary>
        readonly Clients clients;
        readonly Invoices invoices;
        readonly Products products;
        /// <summary>
        /// Private, so outside code must go through create or a setter, both of which check for
        /// null before calling it.
        /// </summary>
        XMLDataSource(Clients clients, Invoices invoices, Products products) {
            this.clients = clients;
            this.invoices = invoices;
            this.products = products;
        }
        /// <summary>
        /// Operator `mk` constructor.
        /// </summary>
        /// <param name="clients">Container for client information</param>
        /// <param name="invoices">Container for invoice data referencing client ID</param>
        /// <param name="products">Container for product information</param>
        public static XMLDataSource create(
            Clients clients, Invoices invoices, Products products )
        {
            // Each ensure stops construction on a null part, so the non-null guarantee on the
            // fields holds for every value built here.
            SchemaException.ensure(clients != null);
            SchemaException.ensure(invoices != null);
            SchemaException.ensure(products != null);
            return new XMLDataSource(clients, invoices, products);
        }
        /// <returns>
        /// Container for client information
        /// </returns>
        public virtual Clients getClients() { return clients; }
        /// <returns>
        /// Container for invoice data referencing client ID
        /// </returns>
        public virtual Invoices getInvoices() { return invoices; }
        /// <returns>
        /// Container for product information
        /// </returns>
        public virtual Products getProducts() { return products; }
        /// <summary>
        /// Returns a value in which the clients field is
        /// updated with the provided parameter value.
        /// </summary>
        /// <param name="clients">
        /// Container for client information
        /// </param>
        public virtual XMLDataSource setClients(Clients clients) {
            SchemaException.ensure(clients != null);
            // Builds a new value that reuses the other two parts and leaves this instance
            // unchanged; for example a.setClients(c) equals a in invoices and products and differs
            // only in clients.
            return new XMLDataSource(clients, this.invoices, this.products);
        }
        /// <summary>
        /// Returns a value in which the invoices field is
        /// updated with the provided parameter value.
        /// </summary>
        /// <param name="invoices">
        /// Container for invoice data referencing client ID
        /// </param>
        public virtual XMLDataSource setInvoices(Invoices invoices) {
            SchemaException.ensure(invoices != null);
            return new XMLDataSource(this.clients, invoices, this.products);
        }
        /// <summary>
        /// Returns a value in which the products field is
        /// updated with the provided parameter value.
        /// </summary>
        /// <param name="products">
        /// Container for product information
        /// </param>
        public virtual XMLDataSource setProducts(Products products) {
            SchemaException.ensure(products != null);
            return new XMLDataSource(this.clients, this.invoices, products);
        }
        /// <summary>
        /// Only another XMLDataSource can be equal; the cast is safe after the is test, and the
        /// field comparison happens in eq.
        /// </summary>
        public override bool Equals(Object obj) {
            return (obj is XMLDataSource) && eq((XMLDataSource)obj);
        }
        public virtual bool eq(XMLDataSource obj) {
            if (obj == null) return false;
            // The same reference counts as equal without comparing any fields.
            if (this == (Object)obj) return true;
            // Short-circuits left to right, so invoices are compared only when clients match, and
            // products only when both earlier parts match.
            return
                eqClients(this, obj) &&
                eqInvoices(this, obj) &&
                eqProducts(this, obj);
        }
        static bool eqClients(XMLDataSource o1, XMLDataSource o2) {
            Clients v1 = o1.getClients();
            Clients v2 = o2.getClients();
            // Two nulls count as equal and one null as unequal; otherwise the Clients type's own
            // eq decides, and the invoice and product helpers follow the same pattern.
            return
                v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }
        static bool eqInvoices(XMLDataSource o1, XMLDataSource o2) {
            Invoices v1 = o1.getInvoices();
            Invoices v2 = o2.getInvoices();
            return
                v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }
        static bool eqProducts(XMLDataSource o1, XMLDataSource o2) {
            Products v1 = o1.getProducts();
            Products v2 = o2.getProducts();
            return
                v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }
        /// <summary>
        /// Produces text of the form {clients=..., invoices=..., products=...}, with each part
        /// shown in its own string form.
        /// </summary>
        public override String ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("clients");
            sb.append("=");
            sb.append(getClients());
            sb.append(", ");
            sb.append("invoices");
            sb.append("=");
            sb.append(getInvoices());
            sb.append(", ");
            sb.append("products");
            sb.append("=");
            sb.append(getProducts());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode() {
            // Computed once and then read from the cache; the seed is XORed with each part's hash
            // plus a fixed per-field offset, so the same hash in different fields contributes
            // differently.
            if (hash == 0) {
                int r = TYPE_HASH;
                r = r ^ (this.clients.GetHashCode() + -1543084360);
                r = r ^ (this.invoices.GetHashCode() + -862758858);
                r = r ^ (this.products.GetHashCode() + 1791821492);
                // A result of exactly zero would look uncomputed and be redone on every call, so
                // it is replaced by TYPE_HASH.
                hash = r == 0 ? TYPE_HASH : r;
            }
            return hash;
        }
        #region Schema-defined interface:
        /// <summary>
        /// Tells schema code to walk this value as a struct, whose fields are reached through
        /// schemaStructTrav.
        /// </summary>
        public override bool schemaIsStruct() { return true; }
        public override StructTraverser schemaStructTrav() {
            return new Traverser(this);
        }
        [JavaFlags(32)]
        [InnerAttribute()]
        public class Traverser : StructTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            readonly XMLDataSource outer;
            /// <summary>
            /// Field indexes follow declaration order (0 clients, 1 invoices, 2 products), and any
            /// other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                case 0: return outer.getClients();
                case 1: return outer.getInvoices();
                case 2: return outer.getProducts();
                }
                throw SchemaException.err();
            }
            /// <summary>
            /// No field has a default, so no field is ever reported as defaulted.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) { return false; }
            public Traverser(XMLDataSource outer) {
                this.outer = outer;
                if (outer == null) ObjectImpl.getClass(outer);
            }
        }
        [JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        [JavaFlags(41)]
        public class Constr {
            [JavaFlags(2)]
            public Constr() {}
            /// <summary>
            /// Index of the next field to start; after n calls to nextFieldConstr it is n, and done
            /// requires it to be 3.
            /// </summary>
            int next = 0;
            bool isDone = false;
            /// <summary>
            /// Builder for the field currently being filled; it is set back to null once it has
            /// been finished into the matching value field below.
            /// </summary>
            Clients.Constr clientsConstrOrNull = null;
            Invoices.Constr invoicesConstrOrNull = null;
            Products.Constr productsConstrOrNull = null;
            /// <summary>
            /// Finished field values, filled in as each sub-builder is disposed, then passed to
            /// create by dispose.
            /// </summary>
            Clients clientsVal;
            Invoices invoicesVal;
            Products productsVal;
            [InnerAttribute()]
            [JavaFlags(32)]
            public class UntypedStructConstr : StructConstr {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                readonly Constr outer;
                /// <summary>
                /// Finishes the sub-builder handed out by the previous step, whose field index is
                /// next minus one. With next at 0 nothing has started yet (case -1), so nothing is
                /// done. For example, with next at 2 the invoices builder is disposed into
                /// invoicesVal and then cleared. A next beyond 3 throws.
                /// </summary>
                void disposePrevious() {
                    switch (outer.next - 1) {
                    case -1:
                        break;
                    case 0:
                        SchemaException.errN(outer.clientsConstrOrNull);
                        outer.clientsVal = outer.clientsConstrOrNull.dispose();
                        outer.clientsConstrOrNull = null;
                        break;
                    case 1:
                        SchemaException.errN(outer.invoicesConstrOrNull);
                        outer.invoicesVal = outer.invoicesConstrOrNull.dispose();
                        outer.invoicesConstrOrNull = null;
                        break;
                    case 2:
                        SchemaException.errN(outer.productsConstrOrNull);
                        outer.productsVal = outer.productsConstrOrNull.dispose();
                        outer.productsConstrOrNull = null;
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }
                public virtual UntypedConstr nextFieldConstr() {
                    disposePrevious();
                    // Post-increment: the switch sees the index of the field being started while
                    // next moves on, so the following call disposes this builder. A fourth call
                    // finds next at 3, disposes products, then throws.
                    switch (outer.next++) {
                    case 0:
                        outer.clientsConstrOrNull = ZennoRio.ds.Clients.constructor();
                        return outer.clientsConstrOrNull.asUntyped();
                    case 1:
                        outer.invoicesConstrOrNull = ZennoRio.ds.Invoices.constructor();
                        return outer.invoicesConstrOrNull.asUntyped();
                    case 2:
                        outer.productsConstrOrNull = ZennoRio.ds.Products.constructor();
                        return outer.productsConstrOrNull.asUntyped();
                    }
                    throw SchemaException.err();
                }
                public virtual void skipNextOptField() {
                    disposePrevious();
                    // Every field is required, so there is no optional field to skip and this
                    // always throws, after first disposing the previous builder and advancing
                    // next.
                    switch (outer.next++) {
                    default:
                        throw SchemaException.err();
                    }
                }
                public virtual void skipNextDefField() {
                    // No field has a default value to fall back on, so this always throws.
                    throw SchemaException.err();
                }
                public virtual void done() {
                    // Rejects a second call and requires all three fields to have been started. It
                    // then finishes the last one, the products builder, and marks the build
                    // complete.
                    SchemaException.ensure(outer.isDone ^ true);
                    SchemaException.ensure(outer.next == 3);
                    disposePrevious();
                    outer.isDone = true;
                }
                public UntypedStructConstr(Constr outer) {
                    this.outer = outer;
                    if (outer == null) ObjectImpl.getClass(outer);
                }
            }
            /// <summary>
            /// Wraps this builder so untyped schema code can fill it, and the wrapper works on this
            /// builder's own state.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new UntypedStructConstr(this));
            }
            public virtual XMLDataSource dispose() {
                // Valid only after done; create then checks again that all three finished values
                // are non-null.
                SchemaException.ensure(this.isDone);
                return create(clientsVal, invoicesVal, productsVal);
            }
            [JavaFlags(4227077)]
            public new virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString() { return ObjectImpl.jloToString(this); }
        }
        #endregion
    }
}
