/*
 * Declares how one value is built: primitives directly, or through nested array, struct, variant
 * and keyed-entry constructors.
 */
namespace schema.runtime.accessors.constructors
{
	public interface UntypedConstr
	{
		void intValue(int @value);
		void realValue(double @value);
		void charValue(char @value);
		void stringValue(string @value);
		ArrayConstr arrayConstr();
		StructConstr structConstr();
		VariantConstr variantConstr();
		DictExtKeyElemConstr dictExtKeyElemConstr();
	}
}
