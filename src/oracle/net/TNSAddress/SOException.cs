/*
 * Exception type that keeps its message both as the Throwable message and in the public error
 * field.
 */
namespace oracle.net.TNSAddress
{
    public class SOException : java.lang.Throwable
    {
        public string error;

        public SOException()
        {
        }

        public SOException(string message)
            : base(message)
        {
            error = message;
        }
    }
}
