namespace Elsanex.Vista.CcawsCommon
{
	/// <summary>
	/// Codes under 9000 are card or data errors that a request answers as a result; 9000 and
	/// above are failures that are thrown.
	/// </summary>
	public enum CardServiceErrorCode
	{
		InvalidData = 10,
		ExpiryDateRequired = 18,
		OPERATION_NOT_PERMITTED = 20,
		NO_HOST_DATA_FOUND = 9001,
		UNKNOWN = 9999
	}
}
