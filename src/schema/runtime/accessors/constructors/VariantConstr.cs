/*
 * Declares variant construction by name, with or without a value constructor, then done.
 */
namespace schema.runtime.accessors.constructors
{
	public interface VariantConstr
	{
		UntypedConstr typedVariantConstr(string variantName);
		void untypedVariantConstr(string variantName);
		void done();
	}
}
