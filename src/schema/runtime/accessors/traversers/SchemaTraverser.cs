using ocean.common;
using schema.runtime.accessors.types;

namespace schema.runtime.accessors.traversers
{
	/// <summary>
	/// Reads a value by kind; the caller picks the accessor that matches the value.
	/// Holds exactly one traverser kind, picked by which constructor was used; the others stay null.
	/// Generated types may instead subclass it with the protected constructor and override the
	/// schemaIs*/schema*Trav pair of their kind.
	/// </summary>
	public class SchemaTraverser
	{
		private readonly ArrayTraverser atOrNull;
		private readonly DictExtKeyElemTraverser dtOrNull;
		private readonly SimpleVal simpleOrNull;
		private readonly StructTraverser stOrNull;
		private readonly VariantTraverser vtOrNull;

		protected SchemaTraverser()
		{
		}

		public SchemaTraverser(ArrayTraverser at)
		{
			atOrNull = at;
		}

		public SchemaTraverser(DictExtKeyElemTraverser dt)
		{
			dtOrNull = dt;
		}

		public SchemaTraverser(SimpleVal simple)
		{
			simpleOrNull = simple;
		}

		public SchemaTraverser(StructTraverser st)
		{
			stOrNull = st;
		}

		public SchemaTraverser(VariantTraverser vt)
		{
			vtOrNull = vt;
		}

		public virtual bool schemaIsSimple()
		{
			return simpleOrNull != null;
		}

		public virtual bool schemaIsArray()
		{
			return atOrNull != null;
		}

		public virtual bool schemaIsStruct()
		{
			return stOrNull != null;
		}

		public virtual bool schemaIsVariant()
		{
			return vtOrNull != null;
		}

		public virtual bool schemaIsDictExtKey()
		{
			return dtOrNull != null;
		}

		/// <summary>
		/// Each schema*Trav calls Err.err() when this is not its kind.
		/// </summary>
		public virtual SimpleVal schemaSimpleTrav()
		{
			if (simpleOrNull == null)
				throw Err.err();
			return simpleOrNull;
		}

		public virtual ArrayTraverser schemaArrayTrav()
		{
			if (atOrNull == null)
				throw Err.err();
			return atOrNull;
		}

		public virtual StructTraverser schemaStructTrav()
		{
			if (stOrNull == null)
				throw Err.err();
			return stOrNull;
		}

		public virtual VariantTraverser schemaVariantTrav()
		{
			if (vtOrNull == null)
				throw Err.err();
			return vtOrNull;
		}

		public virtual DictExtKeyElemTraverser schemaDictExtKeyTrav()
		{
			if (dtOrNull == null)
				throw Err.err();
			return dtOrNull;
		}

		/// <summary>
		/// Value accessors over the kinds above: the simple ones read the simple value.
		/// </summary>
		public virtual int intValue() { return schemaSimpleTrav().asInt(); }
		public virtual double realValue() { return schemaSimpleTrav().asDouble(); }
		public virtual char charValue() { string s = schemaSimpleTrav().asString(); Err.ensure(s.Length == 1); return s[0]; }
		public virtual string stringValue() { return schemaSimpleTrav().asString(); }
		public virtual ArrayTraverser arrayValue() { return schemaArrayTrav(); }
		public virtual StructTraverser structValue() { return schemaStructTrav(); }
		public virtual VariantTraverser variantValue() { return schemaVariantTrav(); }
		public virtual DictExtKeyElemTraverser dictExtKeyValue() { return schemaDictExtKeyTrav(); }
	}
}
