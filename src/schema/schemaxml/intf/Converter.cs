/*
 * Declares conversion both ways between text and schema values: parse text into a constructor, or
 * render a traverser as text.
 */
using System;

namespace schema.schemaxml.intf
{
	public interface Converter
	{
		void construct(string data, schema.runtime.accessors.constructors.UntypedConstr constr);
		string convertToText(schema.runtime.accessors.traversers.SchemaTraverser obj);
	}
}
