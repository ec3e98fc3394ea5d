/*
 * Declares yes-or-no checks on whether an entity, a function, a relationship, a user relationship
 * or an attribute, each given by name, may be displayed.
 */
using System;
namespace genrap.melvoro.impl
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface]
	public interface UFSPropertiesHelperIntfFunc
	{
		bool canDisplayEntity(System.String entityName);
		
		bool canDisplayFun(System.String funName);
		
		bool canDisplayRel(System.String relName, bool forward);
		
		bool canDisplayUserRel(System.String ident, bool forward);
		
		bool canDisplayAttr(System.String entity, System.String attr);
	}
}
