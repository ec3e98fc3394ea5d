/*
 * Placeholder for java.sql.Array: its static constructor throws ClassNotFoundException, so the
 * type can't be used.
 */
namespace java.sql {
    using System;

    public class Array  {
        static Array() {
            #pragma warning disable 162
			throw new java.lang.ClassNotFoundException("You cann't use Dummy Type : java.sql.Array");
			#pragma warning restore 162
        }
        public Array()
        {
        }
    }}
