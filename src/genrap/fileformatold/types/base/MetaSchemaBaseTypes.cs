/*
 * Carries only a schema descriptor built from its own type; it holds no instance state, and its
 * members hand cloning and text to the runtime library.
 */
namespace genrap.fileformatold.types.@base
{
	
	using System;
	
	public class MetaSchemaBaseTypes
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(MetaSchemaBaseTypes));
		
		public MetaSchemaBaseTypes()
		{
		}
		
		public new System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		public  override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
