using System;

namespace Elsanex.Vista.CcawsCommon
{
	/// <summary>
	/// A card service error: its message and the CardServiceErrorCode, read as ErrorID.
	/// </summary>
	public class CardServiceException : Exception
	{
		private CardServiceErrorCode errorCode;

		public CardServiceException(string message, CardServiceErrorCode errorCode) : base(message)
		{
			this.errorCode = errorCode;
		}

		public int ErrorID
		{
			get { return (int)errorCode; }
		}
	}
}
