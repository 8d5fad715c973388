namespace Common
{
	/// <summary>
	/// The key column attached to a rule set; no member of it is read here.
	/// </summary>
	internal class KeyColumn
	{
	}
}
