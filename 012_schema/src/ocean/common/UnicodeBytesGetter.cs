namespace ocean.common
{
	/// <summary>
	/// Has no members.
	/// </summary>
	public class UnicodeBytesGetter
	{

	}

}
