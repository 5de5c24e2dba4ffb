namespace StickLogPro
{
	/// <summary>
	/// How ObjectXMLSerializer writes and reads an object: BinaryFormatter or XML document.
	/// </summary>
	public enum SerializedFormatType
	{
		Binary,
		Document
	}
}
