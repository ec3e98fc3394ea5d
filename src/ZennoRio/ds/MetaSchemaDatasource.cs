/*** This file is generated, do not edit ! ***/

namespace ZennoRio.ds
{
	using schema.runtime.types;

	// ------------------------------- MetaSchemaDatasource -------------------------------

	// <datasource/>
	public class MetaSchemaDatasource
	{

		/*** The meta-schema of the Schemas of this module ***/

		public static readonly schema.runtime.types.Schema SCHEMA = mkSchema();

		/// <summary>
		/// The types of the data file (root XMLDataSource) in field order of their traversers and
		/// constructors: simple fields are Java-typed primitives (written as attributes), arrays
		/// are inlined (one element per item, named by the item type).
		/// </summary>
		private static schema.runtime.types.Schema mkSchema()
		{
			TypeDefMap defs = TypeDefMap.EMPTY;
			defs = defs.put(primitive("int", JavaSimpleTypeHint.createInt()));
			defs = defs.put(primitive("double", JavaSimpleTypeHint.createDouble()));
			defs = defs.put(primitive("string", JavaSimpleTypeHint.createString()));
			defs = defs.put(structure(XMLDataSource.TYPE_NAME, new string[] { "clients", "Clients", "invoices", "Invoices", "products", "Products" }));
			defs = defs.put(array("Clients", Client.TYPE_NAME));
			defs = defs.put(structure(Client.TYPE_NAME, new string[] { "id", "int", "firstname", "string", "surname", "string", "name?", "string",
				"street", "string", "buildingNr", "string", "officeNr", "string", "city", "string", "zipCode", "string", "tin", "string" }));
			defs = defs.put(array("Invoices", "Invoice"));
			defs = defs.put(structure("Invoice", new string[] { "id", "int", "fullNumber", "string", "issueDate", "string", "paymentDate", "string",
				"salesmanId", "int", "buyerId", "int", "customerId", "int", "items", "Items" }));
			defs = defs.put(array("Items", Item.TYPE_NAME));
			defs = defs.put(structure(Item.TYPE_NAME, new string[] { "id", "int", "invoiceId=invoice_id", "int", "productId=product_id", "int",
				"quantity", "double", "vatRate=vat_rate", "double", "grossPrice=gross_price", "double", "netPrice=net_price", "double" }));
			defs = defs.put(array("Products", "Product"));
			defs = defs.put(structure("Product", new string[] { "id", "int", "name", "string", "mu", "string", "netPrice", "double", "vatRate", "double" }));
			return schema.runtime.types.Schema.create("datasource", defs, HintArray.EMPTY);
		}

		private static TypeDef primitive(string name, JavaSimpleTypeHint type)
		{
			HintArray hints = HintArray.EMPTY.add(Hint.createJava(JavaHint.createType(PrimitiveTypeHint.mkJava(type, false))));
			return TypeDef.create(name, Type.createPrimitive(), hints, null);
		}

		private static TypeDef array(string name, string elemType)
		{
			return TypeDef.create(name, Type.createArray(elemType), HintArray.EMPTY, null);
		}

		/// <summary>
		/// fields: name, type pairs; "name?" marks an optional field, "name=xml_name" a field
		/// renamed in XML.
		/// </summary>
		private static TypeDef structure(string name, string[] fields)
		{
			FieldArray arr = FieldArray.EMPTY;
			for (int i = 0; i < fields.Length; i += 2)
			{
				string fieldName = fields[i];
				bool optional = fieldName.EndsWith("?");
				if (optional)
				{
					fieldName = fieldName.Substring(0, fieldName.Length - 1);
				}
				HintArray hints = HintArray.EMPTY;
				int eq = fieldName.IndexOf('=');
				if (eq >= 0)
				{
					hints = hints.add(Hint.createXml(XmlHint.createRename(fieldName.Substring(eq + 1))));
					fieldName = fieldName.Substring(0, eq);
				}
				arr = arr.add(Field.create(fieldName, fields[i + 1], optional, hints));
			}
			return TypeDef.create(name, Type.createStruct(arr), HintArray.EMPTY, null);
		}

	} // MetaSchemaDatasource <datasource>
}
