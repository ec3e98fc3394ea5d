using System;
using schema.runtime.datatypes;
namespace schema.runtime.err
{

	public class SchemaException : ocean.common.BaseRuntimeException
	{
		private SchemaException(String s) : base(s) {}

		/// <summary>
		/// Always throws; the return type exists so callers can write "throw
		/// SchemaException.err(...)".
		/// </summary>
		public static SchemaException err(String s) {
			SchemaException e=new SchemaException("err: "+s);
			throw e;
		}

		public static void ensure(bool b) {
			if(!b) err("ensure");
		}

		public static SchemaException err() {
			SchemaException result=err("err");
			return result;
		}

		/// <summary>
		/// Throws when the given object is null.
		/// </summary>
		public static void errN(ImmObject immOrNull) {
			if(immOrNull==null) err("errN");
		}

		/// <summary>
		/// The same check for any object; generated code passes its field constructors as object.
		/// </summary>
		public static void errN(object objOrNull) {
			if(objOrNull==null) err("errN");
		}


	}

}
