namespace MappingKinds
{
	/// <summary>
	/// How a field entry is mapped; AAPI0xn9XN is the default, and ACiGlU3IfJ never loads a
	/// transform.
	/// </summary>
	internal enum MappingKind
	{
		AAPI0xn9XN,
		ACiGlU3IfJ,
	}
}
