/*
 * Gives each CardField row its Id: CardNumber is 1 and every later member one more (ExpiryMonth 2,
 * Token 39), so inserting, removing or reordering a member shifts every later Id.
 */
namespace Elsanex.Vista.CcawsCommon
{
	/// <summary>
	/// The Ids of the card service's CardField rows.
	/// </summary>
	public enum CardFieldEnum
	{
		CardNumber = 1,
		ExpiryMonth,
		ExpiryYear,
		IssueNumber,
		StartMonth,
		StartYear,
		Amount,
		Currency,
		Cv2Avs,
		PostcodeAVS,
		HouseNameNumberAVS,
		SubscriptionIDcontinuousAuthorityReference,
		TaxValue,
		TaxIndicator,
		IndustryType,
		MerchantID,
		CustomerId,
		CustomerFirstName,
		CustomerLastName,
		CustomerCompanyName,
		BillingName,
		BillingAddress1,
		BillingAddress2,
		BillingCity,
		BillingState,
		BillingPostcode,
		BillingFlatOrHouseNumber,
		BillingPhone,
		BillingEmail,
		BillingEmailReceipt,
		OrderCode,
		CostCentreCode,
		EmployeeCode,
		RequestorName,
		ProjectCode,
		OriTranRef,
		CaptureComplete,
		ProfileAction,
		Token
	}
}
