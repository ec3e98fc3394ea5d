/*
 * Placeholder for javax.naming.Name: its static constructor throws ClassNotFoundException, so the
 * type can't be used.
 */
namespace javax.naming {
    using System;

    public class Name {
        static Name() {
            #pragma warning disable 162
			throw new java.lang.ClassNotFoundException("You cann't use Dummy Type : javax.naming.Name");
			#pragma warning restore 162
        }
        public Name()
        {
        }
    }}
