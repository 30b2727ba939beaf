// Stand-in for the card authorisation web service (CCAWS) that PaymentsCCAWS calls over WCF, on the
// same IWCFCreditCardService contract. A payment service, so a plain stand-in: its field look-ups
// answer the CardField rows (Id, Value) that an operation needs; it approves a card number that
// passes the Luhn check (or an encrypted card block, taken as an opaque token) with an expiry date
// that is not past, issuing and remembering an auth code; charging or voiding needs an auth code
// that it issued. Profiles are kept in memory by CustomerId, and a hosted page that it serves itself
// fills the HostData of a customer. Anything else answers an ErrorCode fault; the operations that
// PaymentsCCAWS never calls throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Xml;
using Elsanex.Vista.CcawsCommon;
using VWinPayments.CCAWSService;
using F = Elsanex.Vista.CcawsCommon.CardFieldEnum;

namespace CardService
{
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
	public class CardAuthorisationService : IWCFCreditCardService, IDisposable
	{
		static readonly F[] Card = { F.CardNumber, F.ExpiryMonth, F.ExpiryYear, F.IssueNumber, F.StartMonth, F.StartYear, F.Cv2Avs };
		static readonly F[] Encrypted = { F.ExpiryMonth, F.ExpiryYear, F.IssueNumber, F.StartMonth, F.StartYear, F.Cv2Avs };
		static readonly F[] Amount = { F.Amount, F.Currency };
		static readonly F[] Payment = { F.Amount, F.Currency, F.PostcodeAVS, F.HouseNameNumberAVS, F.SubscriptionIDcontinuousAuthorityReference,
			F.TaxValue, F.TaxIndicator, F.IndustryType, F.MerchantID, F.OrderCode, F.CostCentreCode, F.EmployeeCode, F.RequestorName,
			F.ProjectCode, F.OriTranRef, F.CaptureComplete, F.Token };
		static readonly F[] Customer = { F.CustomerId, F.CustomerFirstName, F.CustomerLastName, F.CustomerCompanyName, F.BillingName,
			F.BillingAddress1, F.BillingAddress2, F.BillingCity, F.BillingState, F.BillingPostcode, F.BillingFlatOrHouseNumber,
			F.BillingPhone, F.BillingEmail, F.BillingEmailReceipt };
		static readonly F[] ProfileKey = { F.ProfileAction, F.CustomerId };
		static readonly F[] None = { };

		readonly object gate = new object();
		readonly HashSet<string> authCodes = new HashSet<string>();
		readonly Dictionary<string, Dictionary<F, string>> profiles = new Dictionary<string, Dictionary<F, string>>();
		readonly Dictionary<string, HostData> hostData = new Dictionary<string, HostData>();
		readonly Random random = new Random();
		ServiceHost host;
		HttpListener pageListener;

		public string HostedPageUrl { get; private set; }
		public PurchasingCardLevel3Core LastLevel3Data { get; private set; }

		/// <summary>
		/// Serves the service on url (http://127.0.0.1:PORT/PATH) and the hosted profile page on
		/// /hosted/ of the same port.
		/// </summary>
		public static CardAuthorisationService Start(string url)
		{
			CardAuthorisationService service = new CardAuthorisationService();
			Uri uri = new Uri(url);
			service.HostedPageUrl = uri.GetLeftPart(UriPartial.Authority) + "/hosted/";
			service.pageListener = new HttpListener();
			// The service's own listener takes the port on every address, so the page shares it.
			service.pageListener.Prefixes.Add("http://*:" + uri.Port + "/hosted/");
			service.pageListener.Start();
			service.pageListener.BeginGetContext(service.ServePage, null);
			service.host = new ServiceHost(service, uri);
			service.host.AddServiceEndpoint(typeof(IWCFCreditCardService), new BasicHttpBinding(), "");
			service.host.Open();
			return service;
		}

		public void Dispose()
		{
			host.Close();
			pageListener.Close();
		}

		static FaultException<ErrorCode> Fault(CardServiceErrorCode code, string message)
		{
			return new FaultException<ErrorCode>(new ErrorCode { errorCode = ((int)code).ToString() }, message);
		}

		static XmlElement Fields(ProfileMode mode, params F[][] sets)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("CardFields");
			doc.AppendChild(root);
			foreach (F id in sets.SelectMany(set => set).Concat(mode == ProfileMode.NewProfile ? Customer : None))
			{
				XmlElement row = doc.CreateElement("CardField");
				row.AppendChild(doc.CreateElement("Id")).InnerText = ((int)id).ToString();
				row.AppendChild(doc.CreateElement("Value"));
				root.AppendChild(row);
			}
			return root;
		}

		static Dictionary<F, string> Read(XmlElement xml)
		{
			Dictionary<F, string> fields = new Dictionary<F, string>();
			if (xml != null)
				foreach (XmlElement row in xml.GetElementsByTagName("CardField"))
				{
					XmlElement value = row["Value"];
					fields[(F)int.Parse(row["Id"].InnerText)] = value == null ? "" : value.InnerText.Trim();
				}
			return fields;
		}

		static string Get(Dictionary<F, string> fields, F id)
		{
			string value;
			return fields.TryGetValue(id, out value) ? value : "";
		}

		static bool Luhn(string number)
		{
			if (number.Length < 12 || number.Length > 19)
				return false;
			int sum = 0;
			for (int i = 0; i < number.Length; i++)
			{
				int digit = number[number.Length - 1 - i] - '0';
				if (digit < 0 || digit > 9)
					return false;
				if (i % 2 == 1 && (digit *= 2) > 9)
					digit -= 9;
				sum += digit;
			}
			return sum % 10 == 0;
		}

		/// <summary>
		/// The card must pass the Luhn check (with token, the token must be given) and its expiry
		/// date (month 00 for none) must not be past.
		/// </summary>
		static void CheckCard(Dictionary<F, string> fields, string token)
		{
			if (token == null ? !Luhn(Get(fields, F.CardNumber)) : token.Length == 0)
				throw Fault(CardServiceErrorCode.InvalidData, "Card number is not valid");
			int month, year;
			if (!int.TryParse(Get(fields, F.ExpiryMonth), out month) || !int.TryParse(Get(fields, F.ExpiryYear), out year) || month == 0)
				throw Fault(CardServiceErrorCode.ExpiryDateRequired, "Expiry date is missing");
			if (month > 12 || year < 0)
				throw Fault(CardServiceErrorCode.InvalidData, "Expiry date is not valid");
			if (new DateTime(2000 + year % 100, month, 1).AddMonths(1) <= DateTime.Today)
				throw Fault(CardServiceErrorCode.ExpiryDateRequired, "Expiry date has passed");
		}

		/// <summary>
		/// Reads and checks the card fields; an existing profile gives the card of its customer.
		/// </summary>
		Dictionary<F, string> CheckedCard(ProfileMode mode, XmlElement xml, string token)
		{
			Dictionary<F, string> fields = Read(xml), profile;
			if (mode == ProfileMode.ExistingProfile)
			{
				lock (gate)
					if (!profiles.TryGetValue(Get(fields, F.CustomerId), out profile))
						throw Fault(CardServiceErrorCode.InvalidData, "No profile for customer '" + Get(fields, F.CustomerId) + "'");
				foreach (F id in Card)
					fields[id] = Get(profile, id);
			}
			CheckCard(fields, token);
			return fields;
		}

		string Issue()
		{
			string code;
			do
				code = random.Next(100000, 1000000).ToString();
			while (!authCodes.Add(code));
			return code;
		}

		CCAWSResponse Approve(ProfileMode mode, XmlElement xml, string token)
		{
			Dictionary<F, string> fields = CheckedCard(mode, xml, token);
			string customer = Get(fields, F.CustomerId);
			if (mode == ProfileMode.NewProfile && customer.Length == 0)
				throw Fault(CardServiceErrorCode.InvalidData, "Customer ID required for a new profile");
			lock (gate)
			{
				CCAWSResponse response = new CCAWSResponse { AuthCode = Issue(), ResponseCode = "00" };
				if (mode == ProfileMode.NewProfile)
				{
					profiles[customer] = fields;
					response.ProfileStatus = "0";
					response.ProfileErrorCode = "0";
					response.ProfileMessage = "Profile created";
				}
				return response;
			}
		}

		CCAWSResponse UseAuthCode(string authorisationCode, bool charge)
		{
			lock (gate)
			{
				if (authorisationCode == null || !authCodes.Remove(authorisationCode))
					throw Fault(CardServiceErrorCode.InvalidData, "Auth code '" + authorisationCode + "' was not issued or is used");
				return new CCAWSResponse { AuthCode = charge ? Issue() : authorisationCode, ResponseCode = "00" };
			}
		}

		CCAWSResponse Level3(ProfileMode mode, XmlElement xml, CCAWSRequest request)
		{
			PurchasingCardLevel3Core level3 = request.PurchasingCardLevel3Data;
			Console.WriteLine("Level 3 data: {0} line items, VAT {1}", level3.NumberOfLineItems, level3.TotalVATAmount);
			foreach (PurchasingCardLevel3LineItem item in level3.Level3LineItemsCollection)
				Console.WriteLine("  {0}: {1} {2} x {3} {4} = {5}", item.LineItemIndex, item.ProductCode, item.NumberOfUnits, item.Description, item.UnitCostOfItemPurchased, item.LineItemTotal);
			LastLevel3Data = level3;
			return Approve(mode, xml, null);
		}

		static ProfileResponse Describe(Dictionary<F, string> profile, string message)
		{
			return new ProfileResponse
			{
				profileStatus = "0", profileMessage = message,
				customerAddress1 = Get(profile, F.BillingAddress1), customerAddress2 = Get(profile, F.BillingAddress2),
				customerCity = Get(profile, F.BillingCity), customerState = Get(profile, F.BillingState),
				customerZip = Get(profile, F.BillingPostcode), customerPhone = Get(profile, F.BillingPhone),
				monthOfExpire = Get(profile, F.ExpiryMonth), yearOfExpire = Get(profile, F.ExpiryYear),
				issueNumber = Get(profile, F.IssueNumber), startMonth = Get(profile, F.StartMonth), startYear = Get(profile, F.StartYear)
			};
		}

		public MaintainProfileResponse MaintainProfile(MaintainProfileRequest request)
		{
			Dictionary<F, string> fields = Read(request.Body.cardFieldsXml), profile;
			string customer = Get(fields, F.CustomerId), action = Get(fields, F.ProfileAction);
			if (customer.Length == 0)
				throw Fault(CardServiceErrorCode.InvalidData, "Customer ID required");
			ProfileResponse response;
			lock (gate)
			{
				bool exists = profiles.TryGetValue(customer, out profile);
				if (action == "H")
					response = new ProfileResponse { profileStatus = "0", hostPageUrl = HostedPageUrl + "?customer=" + Uri.EscapeDataString(customer) };
				else if (action == "C")
				{
					if (exists)
						throw Fault(CardServiceErrorCode.InvalidData, "Profile for customer '" + customer + "' exists");
					CheckCard(fields, null);
					response = Describe(profiles[customer] = fields, "Profile created");
				}
				else if (action != "R" && action != "U" && action != "D")
					throw Fault(CardServiceErrorCode.OPERATION_NOT_PERMITTED, "Profile action '" + action + "' not supported");
				else if (!exists)
					throw Fault(CardServiceErrorCode.InvalidData, "No profile for customer '" + customer + "'");
				else if (action == "U")
				{
					// A field is changed when sent; an expiry month or year of 00 means none was sent.
					Dictionary<F, string> updated = new Dictionary<F, string>(profile);
					foreach (KeyValuePair<F, string> field in fields)
						if (field.Value.Length > 0 && !(field.Value == "00" && (field.Key == F.ExpiryMonth || field.Key == F.ExpiryYear)))
							updated[field.Key] = field.Value;
					CheckCard(updated, null);
					response = Describe(profiles[customer] = updated, "Profile updated");
				}
				else if (action == "D")
				{
					profiles.Remove(customer);
					response = Describe(profile, "Profile deleted");
				}
				else
					response = Describe(profile, "Profile retrieved");
			}
			return new MaintainProfileResponse { Body = new MaintainProfileResponseBody { MaintainProfileResult = response } };
		}

		/// <summary>
		/// The hosted profile page: a form for the card number and expiry date; its answer stores
		/// the customer's profile and the HostData that GetHostData returns.
		/// </summary>
		void ServePage(IAsyncResult result)
		{
			HttpListenerContext context;
			try
			{
				context = pageListener.EndGetContext(result);
				pageListener.BeginGetContext(ServePage, null);
			}
			catch (Exception)
			{
				return;
			}
			string customer = context.Request.QueryString["customer"] ?? "";
			string page = "<form method='post'>Card number <input name='number'> Expiry date (MM-YY) <input name='expiry'> <input type='submit' value='Save'></form>";
			if (context.Request.HttpMethod == "POST")
			{
				Dictionary<string, string> form = new Dictionary<string, string> { { "number", "" }, { "expiry", "" } };
				foreach (string pair in new StreamReader(context.Request.InputStream).ReadToEnd().Split('&'))
				{
					string[] nameValue = pair.Split('=');
					if (nameValue.Length == 2)
						form[nameValue[0]] = Uri.UnescapeDataString(nameValue[1].Replace('+', ' ')).Trim();
				}
				string number = form["number"], expiry = form["expiry"];
				string[] date = (expiry + "-").Split('-');
				Dictionary<F, string> fields = new Dictionary<F, string> { { F.CustomerId, customer }, { F.CardNumber, number }, { F.ExpiryMonth, date[0] }, { F.ExpiryYear, date[1] } };
				HostData data;
				try
				{
					CheckCard(fields, null);
					data = new HostData { Code = "0", Message = "Profile created", ExpiryDate = expiry, MaskedPan = new string('*', number.Length - 4) + number.Substring(number.Length - 4) };
					lock (gate)
						profiles[customer] = fields;
				}
				catch (FaultException<ErrorCode> e)
				{
					data = new HostData { Code = e.Detail.errorCode, Message = e.Message };
				}
				lock (gate)
					hostData[customer] = data;
				page = "<p>" + WebUtility.HtmlEncode(data.Message) + "</p><p>You may close this window.</p>";
			}
			byte[] bytes = Encoding.UTF8.GetBytes("<html><body><h3>Card profile for customer " + WebUtility.HtmlEncode(customer) + "</h3>" + page + "</body></html>");
			context.Response.ContentType = "text/html; charset=utf-8";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		public GetHostDataResponse GetHostData(GetHostDataRequest request)
		{
			HostData data;
			lock (gate)
				hostData.TryGetValue(request.Body.key ?? "", out data);
			return new GetHostDataResponse { Body = new GetHostDataResponseBody { GetHostDataResult = data } };
		}

		public bool IsSupportedOperation(OperationType operationType) { return true; }
		public bool HasConnection() { return true; }

		public GetValidateFieldsForNumberResponse GetValidateFieldsForNumber(GetValidateFieldsForNumberRequest r)
		{
			return new GetValidateFieldsForNumberResponse { Body = new GetValidateFieldsForNumberResponseBody { GetValidateFieldsForNumberResult = Fields(r.Body.mode, Card, Amount) } };
		}
		public GetAuthoriseFieldsForNumberResponse GetAuthoriseFieldsForNumber(GetAuthoriseFieldsForNumberRequest r)
		{
			return new GetAuthoriseFieldsForNumberResponse { Body = new GetAuthoriseFieldsForNumberResponseBody { GetAuthoriseFieldsForNumberResult = Fields(r.Body.mode, Card, Payment) } };
		}
		public GetChargeFieldsForNumberResponse GetChargeFieldsForNumber(GetChargeFieldsForNumberRequest r)
		{
			return new GetChargeFieldsForNumberResponse { Body = new GetChargeFieldsForNumberResponseBody { GetChargeFieldsForNumberResult = Fields(r.Body.mode, Card, Payment) } };
		}
		public GetAuthorisedChargeFieldsForNumberResponse GetAuthorisedChargeFieldsForNumber(GetAuthorisedChargeFieldsForNumberRequest r)
		{
			return new GetAuthorisedChargeFieldsForNumberResponse { Body = new GetAuthorisedChargeFieldsForNumberResponseBody { GetAuthorisedChargeFieldsForNumberResult = Fields(r.Body.mode, Card, Payment) } };
		}
		public GetRefundFieldsForNumberResponse GetRefundFieldsForNumber(GetRefundFieldsForNumberRequest r)
		{
			return new GetRefundFieldsForNumberResponse { Body = new GetRefundFieldsForNumberResponseBody { GetRefundFieldsForNumberResult = Fields(r.Body.mode, Card, Payment) } };
		}
		public GetValidateFieldsForProfileResponse GetValidateFieldsForProfile(GetValidateFieldsForProfileRequest r)
		{
			return new GetValidateFieldsForProfileResponse { Body = new GetValidateFieldsForProfileResponseBody { GetValidateFieldsForProfileResult = Fields(ProfileMode.NoProfile, new[] { F.CustomerId }, Amount) } };
		}
		public GetAuthoriseFieldsForProfileResponse GetAuthoriseFieldsForProfile(GetAuthoriseFieldsForProfileRequest r)
		{
			return new GetAuthoriseFieldsForProfileResponse { Body = new GetAuthoriseFieldsForProfileResponseBody { GetAuthoriseFieldsForProfileResult = Fields(ProfileMode.NoProfile, new[] { F.CustomerId, F.Cv2Avs }, Payment) } };
		}
		public GetAuthorisedChargeFieldsForProfileResponse GetAuthorisedChargeFieldsForProfile(GetAuthorisedChargeFieldsForProfileRequest r)
		{
			return new GetAuthorisedChargeFieldsForProfileResponse { Body = new GetAuthorisedChargeFieldsForProfileResponseBody { GetAuthorisedChargeFieldsForProfileResult = Fields(ProfileMode.NoProfile, new[] { F.CustomerId, F.Cv2Avs }, Payment) } };
		}
		public EncryptedGetAuthoriseFieldsResponse EncryptedGetAuthoriseFields(EncryptedGetAuthoriseFieldsRequest r)
		{
			return new EncryptedGetAuthoriseFieldsResponse { Body = new EncryptedGetAuthoriseFieldsResponseBody { EncryptedGetAuthoriseFieldsResult = Fields(ProfileMode.NoProfile, Encrypted, Payment) } };
		}
		public EncryptedGetChargeFieldsResponse EncryptedGetChargeFields(EncryptedGetChargeFieldsRequest r)
		{
			return new EncryptedGetChargeFieldsResponse { Body = new EncryptedGetChargeFieldsResponseBody { EncryptedGetChargeFieldsResult = Fields(ProfileMode.NoProfile, Encrypted, Payment) } };
		}
		public EncryptedGetAuthorisedChargeFieldsResponse EncryptedGetAuthorisedChargeFields(EncryptedGetAuthorisedChargeFieldsRequest r)
		{
			return new EncryptedGetAuthorisedChargeFieldsResponse { Body = new EncryptedGetAuthorisedChargeFieldsResponseBody { EncryptedGetAuthorisedChargeFieldsResult = Fields(ProfileMode.NoProfile, Encrypted, Payment) } };
		}
		public EncryptedGetRefundFieldsResponse EncryptedGetRefundFields(EncryptedGetRefundFieldsRequest r)
		{
			return new EncryptedGetRefundFieldsResponse { Body = new EncryptedGetRefundFieldsResponseBody { EncryptedGetRefundFieldsResult = Fields(ProfileMode.NoProfile, Encrypted, Payment) } };
		}
		public GetMaintainProfileFieldsForActionResponse GetMaintainProfileFieldsForAction(GetMaintainProfileFieldsForActionRequest r)
		{
			ProfileAction action = r.Body.profileAction;
			if (action == ProfileAction.Add)
				throw Fault(CardServiceErrorCode.OPERATION_NOT_PERMITTED, "Profile action not supported");
			bool card = action == ProfileAction.Create || action == ProfileAction.Update;
			XmlElement fields = action == ProfileAction.Retrieve || action == ProfileAction.Delete
				? Fields(ProfileMode.NoProfile, ProfileKey)
				: Fields(ProfileMode.NoProfile, new[] { F.ProfileAction }, Customer, card ? Card : None);
			return new GetMaintainProfileFieldsForActionResponse { Body = new GetMaintainProfileFieldsForActionResponseBody { GetMaintainProfileFieldsForActionResult = fields } };
		}

		public ValidateResponse Validate(ValidateRequest r)
		{
			CheckedCard(r.Body.mode, r.Body.cardFieldsXml, null);
			return new ValidateResponse { Body = new ValidateResponseBody() };
		}
		public AuthoriseResponse Authorise(AuthoriseRequest r)
		{
			return new AuthoriseResponse { Body = new AuthoriseResponseBody { AuthoriseResult = Approve(r.Body.mode, r.Body.cardFieldsXml, null) } };
		}
		public AuthoriseAndChargeResponse AuthoriseAndCharge(AuthoriseAndChargeRequest r)
		{
			return new AuthoriseAndChargeResponse { Body = new AuthoriseAndChargeResponseBody { AuthoriseAndChargeResult = Approve(r.Body.mode, r.Body.cardFieldsXml, null) } };
		}
		public RefundResponse Refund(RefundRequest r)
		{
			return new RefundResponse { Body = new RefundResponseBody { RefundResult = Approve(r.Body.mode, r.Body.cardFieldsXml, null) } };
		}
		public AuthorisePurchasingCardResponse AuthorisePurchasingCard(AuthorisePurchasingCardRequest r)
		{
			return new AuthorisePurchasingCardResponse { Body = new AuthorisePurchasingCardResponseBody { AuthorisePurchasingCardResult = Level3(r.Body.mode, r.Body.cardFieldsXml, r.Body.cCAWSRequest) } };
		}
		public AuthoriseAndChargePurchasingCardResponse AuthoriseAndChargePurchasingCard(AuthoriseAndChargePurchasingCardRequest r)
		{
			return new AuthoriseAndChargePurchasingCardResponse { Body = new AuthoriseAndChargePurchasingCardResponseBody { AuthoriseAndChargePurchasingCardResult = Level3(r.Body.mode, r.Body.cardFieldsXml, r.Body.cCAWSRequest) } };
		}
		public ChargeAuthorisedResponse ChargeAuthorised(ChargeAuthorisedRequest r)
		{
			return new ChargeAuthorisedResponse { Body = new ChargeAuthorisedResponseBody { ChargeAuthorisedResult = UseAuthCode(r.Body.authorisationCode, true) } };
		}
		public VoidTransactionResponse VoidTransaction(VoidTransactionRequest r)
		{
			return new VoidTransactionResponse { Body = new VoidTransactionResponseBody { VoidTransactionResult = UseAuthCode(r.Body.authorisationCode, false) } };
		}
		public EncryptedAuthoriseResponse EncryptedAuthorise(EncryptedAuthoriseRequest r)
		{
			return new EncryptedAuthoriseResponse { Body = new EncryptedAuthoriseResponseBody { EncryptedAuthoriseResult = Approve(ProfileMode.NoProfile, r.Body.cardFieldsXml, r.Body.controlBlock ?? "") } };
		}
		public EncryptedAuthoriseAndChargeResponse EncryptedAuthoriseAndCharge(EncryptedAuthoriseAndChargeRequest r)
		{
			return new EncryptedAuthoriseAndChargeResponse { Body = new EncryptedAuthoriseAndChargeResponseBody { EncryptedAuthoriseAndChargeResult = Approve(ProfileMode.NoProfile, r.Body.cardFieldsXml, r.Body.controlBlock ?? "") } };
		}
		public EncryptedRefundResponse EncryptedRefund(EncryptedRefundRequest r)
		{
			return new EncryptedRefundResponse { Body = new EncryptedRefundResponseBody { EncryptedRefundResult = Approve(ProfileMode.NoProfile, r.Body.cardFieldsXml, r.Body.controlBlock ?? "") } };
		}
		public EncryptedChargeAuthorisedResponse EncryptedChargeAuthorised(EncryptedChargeAuthorisedRequest r)
		{
			return new EncryptedChargeAuthorisedResponse { Body = new EncryptedChargeAuthorisedResponseBody { EncryptedChargeAuthorisedResult = UseAuthCode(r.Body.authorisationCode, true) } };
		}

		static NotSupportedException NotUsed() { return new NotSupportedException("Not used by VWinPayments"); }
		public GetValidateFieldsForCardTypeResponse GetValidateFieldsForCardType(GetValidateFieldsForCardTypeRequest r) { throw NotUsed(); }
		public GetAuthoriseFieldsForCardTypeResponse GetAuthoriseFieldsForCardType(GetAuthoriseFieldsForCardTypeRequest r) { throw NotUsed(); }
		public GetChargeFieldsForCardTypeResponse GetChargeFieldsForCardType(GetChargeFieldsForCardTypeRequest r) { throw NotUsed(); }
		public GetChargeFieldsForProfileResponse GetChargeFieldsForProfile(GetChargeFieldsForProfileRequest r) { throw NotUsed(); }
		public GetAuthorisedChargeFieldsForCardTypeResponse GetAuthorisedChargeFieldsForCardType(GetAuthorisedChargeFieldsForCardTypeRequest r) { throw NotUsed(); }
		public GetSupportedCurrenciesResponse GetSupportedCurrencies(GetSupportedCurrenciesRequest r) { throw NotUsed(); }
		public GetRefundFieldsForCardTypeResponse GetRefundFieldsForCardType(GetRefundFieldsForCardTypeRequest r) { throw NotUsed(); }
		public GetRefundFieldsForProfileResponse GetRefundFieldsForProfile(GetRefundFieldsForProfileRequest r) { throw NotUsed(); }
		public ValidateNumberResponse ValidateNumber(ValidateNumberRequest r) { throw NotUsed(); }
		public CreateKeysResponse CreateKeys(CreateKeysRequest r) { throw NotUsed(); }
		public DeleteKeysResponse DeleteKeys(DeleteKeysRequest r) { throw NotUsed(); }
		public GetContainerNamesResponse GetContainerNames(GetContainerNamesRequest r) { throw NotUsed(); }
		public GetSupportedTypesResponse GetSupportedTypes(GetSupportedTypesRequest r) { throw NotUsed(); }
		public IsSupportedTypeStringResponse IsSupportedTypeString(IsSupportedTypeStringRequest r) { throw NotUsed(); }
		public IsSupportedTypeResponse IsSupportedType(IsSupportedTypeRequest r) { throw NotUsed(); }
		public EncryptedAuthorisePurchasingCardResponse EncryptedAuthorisePurchasingCard(EncryptedAuthorisePurchasingCardRequest r) { throw NotUsed(); }
		public AuthoriseAndChargeL3Response AuthoriseAndChargeL3(AuthoriseAndChargeL3Request r) { throw NotUsed(); }
		public EncryptedAuthoriseAndChargePurchasingCardResponse EncryptedAuthoriseAndChargePurchasingCard(EncryptedAuthoriseAndChargePurchasingCardRequest r) { throw NotUsed(); }
		public CreatePaymentechLevel3CoreResponse CreatePaymentechLevel3Core(CreatePaymentechLevel3CoreRequest r) { throw NotUsed(); }
		public CreatePaymentechLevel3LineItemResponse CreatePaymentechLevel3LineItem(CreatePaymentechLevel3LineItemRequest r) { throw NotUsed(); }
		public CreateCCAWSRequestResponse CreateCCAWSRequest(CreateCCAWSRequestRequest r) { throw NotUsed(); }
		public AddOrReplaceHostDataResponse AddOrReplaceHostData(AddOrReplaceHostDataRequest r) { throw NotUsed(); }
		public ViewHostDataResponse ViewHostData(ViewHostDataRequest r) { throw NotUsed(); }
	}
}
