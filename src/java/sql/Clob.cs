/*
 * Placeholder for java.sql.Clob: its static constructor throws ClassNotFoundException, so the type
 * can't be used.
 */
namespace java.sql {
    using System;

    public class Clob  {
        static Clob() {
            #pragma warning disable 162
			throw new java.lang.ClassNotFoundException("You cann't use Dummy Type : java.sql.Clob");
			#pragma warning restore 162
        }
        public Clob()
        {
        }
    }}
