namespace javax.naming {
    using System;

    /// <summary>
    /// Placeholder type kept so Reference.add and get have a parameter and return type; first
    /// access throws ClassNotFoundException.
    /// </summary>
    public class RefAddr {
        static RefAddr() {
            #pragma warning disable 162
			throw new java.lang.ClassNotFoundException("You cann't use Dummy Type : javax.naming.RefAddr");
			#pragma warning restore 162
        }
        public RefAddr()
        {
        }
    }}
