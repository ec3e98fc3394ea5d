using com.ms.vjsharp.cor;

namespace oracle.net.ns {
/// <summary>
/// Unlike the other members in this namespace, getMessage lists no thrown exceptions.
/// </summary>
[JavaInterface()]
public interface Message  {

	//
	// methods
	//
	string getMessage(int p0, string p1);

} // end of interface Message

} // end of namespace
