/*
 * Exposes one field of a record held by a base model: each get reads the base value, casts it to
 * ImmRecord and returns the entry stored under key.
 */
using System;
using zalvoza.ocean.datatypes;

namespace zalvoza.ocean.model
{
	public class OceanFieldModel : FilterModel
	{
	    private readonly String key;

	    public OceanFieldModel(Model @base, String key) : base(@base) {
            this.key = key;
        }

        public override Object get()
        {
			return ((ImmRecord)baseModel.get()).get(key);
		}
	}
}
