/*
 * Declares one method that forms a string from a string and an object.
 */
namespace oracle.jdbc.dbaccess {
    using System;
    using com.ms.vjsharp.cor;
    
    [JavaInterface]
    public interface Message {
	
        System.String msg(System.String param1, object param2);
    }
}
