/*
 * Runs card payment operations against a WCF credit card web service and reports each outcome as
 * pipe-delimited key=value pairs in the inherited resultPairs builder. EstablishConnection builds
 * the service client from the "URL" setting, and SendRequest then dispatches on operationType to
 * Validate, Authorise or MaintainProfile, each of which writes a STATUS= result. A nonzero
 * encrypted length given at construction routes calls to the Encrypted* service operations and
 * rejects Validate and VoidTransaction. Service errors with an id below 9000 become STATUS=E or
 * STATUS=D results, while ids of 9000 or more are rethrown. The field-lookup overrides return XML
 * field descriptions from the service and turn typed faults into CardServiceException.
 */
using System;
using System.Text;
using VWinPayments.CCAWSService;
using System.Xml;
using System.Threading;

namespace VWinPayments
{
	public class PaymentsCCAWS : PaymentsBase
	{
		/// <summary>
		/// Error id reported as STATUS=D instead of STATUS=E, both in checkException and in
		/// Authorise's typed fault handler.
		/// </summary>
		private const int InvalidEndDateErrorId = 18;

		/// <summary>
		/// Assigned only in EstablishConnection and null until then, so every service call in this
		/// class depends on that method having run first.
		/// </summary>
		private WCFCreditCardServiceClient ccService;
		private string _encryptedCard;
		/// <summary>
		/// Only compared with zero: nonzero selects the Encrypted* service calls in SendRequest and
		/// Authorise, while GetFieldsForNumber and GetFieldsForProfile test EncryptedTransaction
		/// instead.
		/// </summary>
		private int _encryptedLen;

		public PaymentsCCAWS() : base()
		{
			ccService = null;
			_encryptedCard = String.Empty;
			_encryptedLen = 0;
			// Sets the inherited ccaws flag, which the encrypted-card constructor leaves
			// untouched.
			ccaws = true;
		}

		public PaymentsCCAWS(string encryptedCard, int encryptedLen) : base()
		{
			ccService = null;
			_encryptedCard = encryptedCard;
			_encryptedLen = encryptedLen;
			// A card string passed with length 0 leaves EncryptedTransaction unset, and
			// SendRequest and Authorise then take the plain card paths.
			if (_encryptedLen != 0)
			{
				EncryptedTransaction = true;
			}
		}

		/// <summary>
		/// Requires a URL for every operation and a PRE-AUTH-CODE setting for ChargeAuthorised and
		/// VoidTransaction, the two operations whose service calls take a pre-authorisation code.
		/// The mode argument is not read.
		/// </summary>
		protected override void ValidateValuePairs(ProfileMode mode)
		{
			if (string.IsNullOrEmpty(pgmSettings["URL"]))
			{
				throw new Exception("No URL for CCAWS service specified");
			}
			if (operationType == OperationType.ChargeAuthorised || operationType == OperationType.VoidTransaction)
			{
				if (string.IsNullOrEmpty(pgmSettings["PRE-AUTH-CODE"]))
				{
					throw new Exception("Pre Authorisation Code Missing");
				}
			}
		}

		/// <summary>
		/// Accepts exactly the seven operations SendRequest can dispatch and returns false for any
		/// other value.
		/// </summary>
		protected override bool CheckOpType(OperationType opType)
		{
			if (opType == OperationType.Validate)
				return true;
			if (opType == OperationType.Authorise)
				return true;
			if (opType == OperationType.AuthoriseAndCharge)
				return true;
			if (opType == OperationType.ChargeAuthorised)
				return true;
			if (opType == OperationType.VoidTransaction)
				return true;
			if (opType == OperationType.Refund)
				return true;
			if (opType == OperationType.MaintainProfile)
				return true;
			return false;
		}

		protected override bool EstablishConnection()
		{
			try
			{
				System.ServiceModel.EndpointAddress endpointAddress = new System.ServiceModel.EndpointAddress(base.pgmSettings["URL"]);
				System.ServiceModel.BasicHttpSecurityMode securityMode =
					string.Equals(endpointAddress.Uri.Scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase)
						? System.ServiceModel.BasicHttpSecurityMode.Transport
						: System.ServiceModel.BasicHttpSecurityMode.None;
				System.ServiceModel.Channels.Binding basicHttpBinding = new System.ServiceModel.BasicHttpBinding(securityMode);
				// Open, close and send each time out after one minute.
				basicHttpBinding.OpenTimeout = new TimeSpan(0, 1, 0);
				basicHttpBinding.CloseTimeout = new TimeSpan(0, 1, 0);
				basicHttpBinding.SendTimeout = new TimeSpan(0, 1, 0);
				ccService = new WCFCreditCardServiceClient(basicHttpBinding, endpointAddress);
			}
			catch (Elsanex.Vista.CcawsCommon.CardServiceException cse)
			{
				// A card service error sets resultPairs and returns false unless its id is 9000 or
				// more, in which case it is rethrown.
				return returnCardServiceExc(cse);
			}
			catch (System.ServiceModel.FaultException<ErrorCode> fexerror)
			{
				return returnCardServiceExc(CardExcFromFaultExc(fexerror));
			}
			catch (Exception e)
			{
				throw new Exception("Failure in Establishing Credit Authorisation Connection", e);
			}
			// Sits outside the try, so an exception from this call reaches the caller unwrapped.
			// Its return value is discarded.
			ccService.IsSupportedOperation(VWinPayments.CCAWSService.OperationType.Validate);
			return true;
		}

		/// <summary>
		/// Rethrows ids of 9000 or more. Otherwise id 5 gives
		/// "STATUS=E|ERROR-NO=5|ERROR-MESSAGE=&lt;message&gt;" and a false return. Unlike
		/// checkException, it never reports D and adds no trailing pipe.
		/// </summary>
		private bool returnCardServiceExc(Elsanex.Vista.CcawsCommon.CardServiceException cse)
		{
			if (cse.ErrorID >= 9000)
				throw cse;
			resultPairs = new StringBuilder("STATUS=E|ERROR-NO=");
			resultPairs.Append(cse.ErrorID.ToString().Trim());
			resultPairs.Append("|ERROR-MESSAGE=");
			resultPairs.Append(cse.Message);
			return false;
		}

		protected override void SendRequest(ProfileMode mode, XmlDocument xmlDoc)
		{
			// A null request makes Authorise use the simple calls instead of the purchasing-card
			// ones.
			SendRequest(mode, xmlDoc, null);
		}

		protected override void SendRequest(ProfileMode mode, XmlDocument xmlDoc, CCAWSRequest request)
		{
			switch (operationType)
			{
				case OperationType.Validate:
					// Rejected before any service call.
					if (_encryptedLen != 0)
					{
						throw new Exception("Validate not supported for encrypted card number");
					}
					Validate(mode, xmlDoc);
					break;

				case OperationType.Authorise:
					// Authorise receives a null pre-authorisation code. The later cases pass the
					// inherited preAuthCode, although only ChargeAuthorised and VoidTransaction
					// send it to the service.
					Authorise(mode, xmlDoc, operationType, null, request);
					break;

				case OperationType.AuthoriseAndCharge:
				case OperationType.ChargeAuthorised:
				case OperationType.VoidTransaction:
				case OperationType.Refund:
					Authorise(mode, xmlDoc, operationType, preAuthCode, request);
					break;

				case OperationType.MaintainProfile:
					MaintainProfile(mode, xmlDoc);
					break;

				default:
					throw new Exception("Unrecognised operation for agency");
			}
		}

		/// <summary>
		/// Success sets STATUS=V without reading any return value, so failures arrive only as
		/// exceptions. Card service errors and typed faults go through checkException, and anything
		/// else is shown in the progress box and rethrown.
		/// </summary>
		protected void Validate(ProfileMode mode, XmlDocument xmlDoc)
		{
			try
			{
				ccService.Validate(mode, xmlDoc.DocumentElement);
				resultPairs = new StringBuilder("STATUS=V");
			}
			catch (Elsanex.Vista.CcawsCommon.CardServiceException cse)
			{
				checkException(cse);
			}
			catch (System.ServiceModel.FaultException<ErrorCode> fexerror)
			{
				checkException(CardExcFromFaultExc(fexerror));
			}
			catch (Exception e)
			{
				progressBox.UpdateMessage("General Exception in Validate\n" + e.Message);
				throw e;
			}
		}

		/// <summary>
		/// Ids of 9000 or more are rethrown. Otherwise id 18 gives
		/// "STATUS=D|ERROR-NO=18|ERROR-MESSAGE=&lt;message&gt;", and any other id, such as 5, gives
		/// the same shape with STATUS=E.
		/// </summary>
		private void checkException(Elsanex.Vista.CcawsCommon.CardServiceException cse)
		{
			if (cse.ErrorID >= 9000)
				throw cse;
			resultPairs = new StringBuilder("STATUS=");
			if (cse.ErrorID == InvalidEndDateErrorId)
			{
				resultPairs.Append("D");
			}
			else
			{
				resultPairs.Append("E");
			}
			resultPairs.Append("|ERROR-NO=");
			resultPairs.Append(cse.ErrorID.ToString().Trim());
			resultPairs.Append("|ERROR-MESSAGE=");
			resultPairs.Append(cse.Message);
		}

		/// <summary>
		/// Chooses the service call from opType, the encrypted length and whether a purchasing-card
		/// request is present, then builds a STATUS=A result from the response. Typed faults become
		/// D or E results, untyped faults become D, and everything else, including
		/// CardServiceException, is rethrown.
		/// </summary>
		protected void Authorise(ProfileMode mode, XmlDocument xmlDoc, OperationType opType, string preAuthCode, CCAWSRequest request)
		{
			try
			{
				string internalAuthCode = string.Empty;
				CCAWSResponse ccawsResponse = null;
				switch (opType)
				{
					case OperationType.Validate:
						throw new Exception("OperationType.Validate - Unexpected Operation type in authorise method");

					case OperationType.Authorise:
						// The encrypted branch sends neither mode nor request. A non-null request
						// selects the purchasing-card call, and its level 3 checks only write
						// progress text.
						if (_encryptedLen == 0)
						{
							if (request == null)
							{
								progressBox.UpdateMessage("Calling Simple Authorise WS");
								ccawsResponse = ccService.Authorise(mode, xmlDoc.DocumentElement);
							}
							else
							{
								progressBox.UpdateMessage("Calling AuthorisePurchasingCard WS");
								if (request.PurchasingCardLevel3Data == null)
								{
									progressBox.UpdateMessage("With No Level 3");
								}
								else if (request.PurchasingCardLevel3Data.Level3LineItemsCollection.Count > 0)
								{
									progressBox.UpdateMessage("With Level 3 Data Line Count = " + request.PurchasingCardLevel3Data.Level3LineItemsCollection.Count.ToString());
								}
								ccawsResponse = ccService.AuthorisePurchasingCard(mode, xmlDoc.DocumentElement, request);
							}
						}
						else
						{
							progressBox.UpdateMessage("Calling EncryptedAuthorise WS");
							ccawsResponse = ccService.EncryptedAuthorise(xmlDoc.DocumentElement, _encryptedCard);
						}
						break;

					case OperationType.AuthoriseAndCharge:
						if (_encryptedLen == 0)
						{
							if (request == null)
							{
								progressBox.UpdateMessage("Calling Simple AuthoriseAndCharge WS");
								ccawsResponse = ccService.AuthoriseAndCharge(mode, xmlDoc.DocumentElement);
							}
							else
							{
								progressBox.UpdateMessage("Calling AuthoriseAndChargePurchasingCard WS");
								if (request.PurchasingCardLevel3Data == null)
								{
									progressBox.UpdateMessage("With No Level 3");
								}
								else if (request.PurchasingCardLevel3Data.Level3LineItemsCollection.Count > 0)
								{
									progressBox.UpdateMessage("With Level 3 Data Line Count = " + request.PurchasingCardLevel3Data.Level3LineItemsCollection.Count.ToString());
								}
								ccawsResponse = ccService.AuthoriseAndChargePurchasingCard(mode, xmlDoc.DocumentElement, request);
							}
						}
						else
						{
							progressBox.UpdateMessage("Calling EncryptedAuthoriseAndCharge WS");
							ccawsResponse = ccService.EncryptedAuthoriseAndCharge(xmlDoc.DocumentElement, _encryptedCard);
						}
						break;

					case OperationType.ChargeAuthorised:
						if (_encryptedLen == 0)
						{
							progressBox.UpdateMessage("Calling ChargeAuthorised WS");
							// ChargeAuthorised is one of the two calls that sends preAuthCode,
							// which ValidateValuePairs requires to be configured.
							ccawsResponse = ccService.ChargeAuthorised(mode, preAuthCode, xmlDoc.DocumentElement);
						}
						else
						{
							progressBox.UpdateMessage("Calling EncryptedChargeAuthorised WS");
							ccawsResponse = ccService.EncryptedChargeAuthorised(preAuthCode, xmlDoc.DocumentElement, _encryptedCard);
						}
						break;

					case OperationType.Refund:
						if (_encryptedLen == 0)
						{
							progressBox.UpdateMessage("Calling Refund WS");
							ccawsResponse = ccService.Refund(mode, xmlDoc.DocumentElement);
						}
						else
						{
							progressBox.UpdateMessage("Calling EncryptedRefund WS");
							ccawsResponse = ccService.EncryptedRefund(xmlDoc.DocumentElement, _encryptedCard);
						}
						break;

					case OperationType.VoidTransaction:
						if (_encryptedLen == 0)
						{
							progressBox.UpdateMessage("Calling VoidTransaction WS");
							// Void takes no mode argument and has no encrypted variant.
							ccawsResponse = ccService.VoidTransaction(preAuthCode, xmlDoc.DocumentElement);
						}
						else
						{
							throw new Exception("Void Operation type invalid for encrypted");
						}
						break;

					default:
						throw new Exception("Unknown Operation type in authorise method");
				}
				progressBox.UpdateMessage("WS Call Completed");
				string authCode = ccawsResponse.AuthCode;
				internalAuthCode = ccawsResponse.InternalAuthCode;
				string respCode = null;
				// The response code is kept only when non-null and appended only when non-empty,
				// so the RESP-CODE pair can be missing from the result.
				if (ccawsResponse.ResponseCode != null)
				{
					respCode = ccawsResponse.ResponseCode;
				}
				// AuthCode "123", an empty InternalAuthCode and ResponseCode "00" give
				// "STATUS=A|AUTH-CODE=123|AUTH-CODE-INTERNAL=123|RESP-CODE=00|PROFILE-STATUS=…|PROFILE-ERROR-CODE=…|PROFILE-ERROR-MESSAGE=…|".
				// The three profile pairs are always appended, even when empty.
				resultPairs = new StringBuilder("STATUS=A|AUTH-CODE=");
				resultPairs.Append(authCode);
				resultPairs.Append("|AUTH-CODE-INTERNAL=");
				if (string.IsNullOrEmpty(internalAuthCode))
				{
					resultPairs.Append(authCode);
				}
				else
				{
					resultPairs.Append(internalAuthCode);
				}
				if (!string.IsNullOrEmpty(respCode))
				{
					resultPairs.Append("|RESP-CODE=");
					resultPairs.Append(respCode);
				}
				resultPairs.Append("|PROFILE-STATUS=").Append(ccawsResponse.ProfileStatus);
				resultPairs.Append("|PROFILE-ERROR-CODE=").Append(ccawsResponse.ProfileErrorCode);
				resultPairs.Append("|PROFILE-ERROR-MESSAGE=").Append(ccawsResponse.ProfileMessage);
				resultPairs.Append("|");
			}
			catch (System.ServiceModel.FaultException<ErrorCode> fexerror)
			{
				// A fault without detail is given 9000, so it takes the rethrow path below.
				int errno;
				if (fexerror.Detail == null)
				{
					errno = 9000;
				}
				else
				{
					errno = Convert.ToInt32(fexerror.Detail.errorCode);
				}
				if (errno >= 9000)
				{
					// An empty fault code name rethrows the fault itself. Otherwise the message
					// becomes "<fault message> = <code name>" and keeps the fault's inner
					// exception.
					if (fexerror.Code.Name.Length == 0)
					{
						throw fexerror;
					}
					else
					{
						throw new Exception(fexerror.Message + " = " + fexerror.Code.Name, fexerror.InnerException);
					}
				}
				resultPairs = new StringBuilder("STATUS=");
				// Id 18 gives STATUS=D and any other id below 9000 gives STATUS=E.
				if (errno == InvalidEndDateErrorId)
				{
					resultPairs.Append("D");
				}
				else
				{
					resultPairs.Append("E");
				}
				resultPairs.Append("|ERROR-NO=");
				// Appends the raw errorCode text from the detail, not the converted number.
				resultPairs.Append(fexerror.Detail.errorCode);
				resultPairs.Append("|ERROR-MESSAGE=");
				resultPairs.Append(fexerror.Message);
				resultPairs.Append("|");
			}
			catch (System.ServiceModel.FaultException fexerr)
			{
				// Any fault without ErrorCode detail is reported, not thrown, as STATUS=D with the
				// fixed number 9999. The typed catch must stay above this one, since
				// FaultException<ErrorCode> derives from FaultException.
				resultPairs = new StringBuilder("STATUS=D");
				resultPairs.Append("|ERROR-NO=9999");
				resultPairs.Append("|ERROR-MESSAGE=");
				resultPairs.Append(fexerr.Message);
				resultPairs.Append("|");
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Service errors are written through checkException and the method returns early, so the
		/// formatting below never runs with a null response. Other exceptions are shown in the
		/// progress box and rethrown.
		/// </summary>
		protected void MaintainProfile(ProfileMode mode, XmlDocument xmlDoc)
		{
			ProfileResponse profileResponse = null;
			try
			{
				profileResponse = ccService.MaintainProfile(xmlDoc.DocumentElement);
			}
			catch (Elsanex.Vista.CcawsCommon.CardServiceException cse)
			{
				checkException(cse);
				return;
			}
			catch (System.ServiceModel.FaultException<ErrorCode> fexerror)
			{
				checkException(CardExcFromFaultExc(fexerror));
				return;
			}
			catch (Exception e)
			{
				progressBox.UpdateMessage("General Exception in MaintainProfile\n" + e.Message);
				throw;
			}
			// Non-hosted modes copy the profile's address, phone, issue number and dates into the
			// result. The two date pairs are written as month, hyphen, year, and this result has
			// no trailing pipe.
			if (mode != ProfileMode.NewProfileHosted)
			{
				resultPairs = new StringBuilder("STATUS=A");
				resultPairs.Append("|PROFILE-STATUS=").Append(profileResponse.profileStatus);
				resultPairs.Append("|PROFILE-ERROR-MESSAGE=").Append(profileResponse.profileMessage);
				resultPairs.Append("|CUSTOMER-ADDRESS-1=").Append(profileResponse.customerAddress1);
				resultPairs.Append("|CUSTOMER-ADDRESS-2=").Append(profileResponse.customerAddress2);
				resultPairs.Append("|CUSTOMER-CITY=").Append(profileResponse.customerCity);
				resultPairs.Append("|CUSTOMER-STATE=").Append(profileResponse.customerState);
				resultPairs.Append("|ZIP=").Append(profileResponse.customerZip);
				resultPairs.Append("|CUSTOMERPHONE=").Append(profileResponse.customerPhone);
				resultPairs.AppendFormat("|EXPIRY-DATE={0}-{1}", profileResponse.monthOfExpire, profileResponse.yearOfExpire);
				resultPairs.Append("|ISSUE-NO=").Append(profileResponse.issueNumber);
				resultPairs.AppendFormat("|START-DATE={0}-{1}", profileResponse.startMonth, profileResponse.startYear);
			}
			else
			{
				System.Diagnostics.Process hostProcess;
				try
				{
					// Opens the hosted page URL with the system's default handler. The returned
					// process can be null, which the loop condition handles.
					hostProcess = System.Diagnostics.Process.Start(profileResponse.hostPageUrl);
				}
				catch (System.ComponentModel.Win32Exception w32e)
				{
					progressBox.UpdateMessage("Error starting browser with URL = " + profileResponse.hostPageUrl + Environment.NewLine + w32e.Message);
					throw;
				}
				HostData hostData;
				// With no browser process to watch for the end of the page, the wait ends after ten minutes.
				DateTime giveUp = DateTime.Now.AddMinutes(10);
				// Polls the service every five seconds for host data keyed by the CustomerId
				// setting. It stops when a non-blank Code arrives or the browser process exits.
				// Being a do-while, it always polls at least once.
				do
				{
					Thread.Sleep(5000);
					hostData = ccService.GetHostData(pgmSettings["CustomerId"]);
					if (hostData != null && !string.IsNullOrWhiteSpace(hostData.Code))
						break;
				} while (hostProcess == null ? DateTime.Now < giveUp : !hostProcess.HasExited);
				// Only a null result throws. If the browser exits before a code arrives, a
				// non-null result with a blank Code still produces STATUS=A.
				if (hostData == null)
				{
					progressBox.UpdateMessage("No data returned from the card service provider - please investigate.");
					throw new Elsanex.Vista.CcawsCommon.CardServiceException("Customer ID = " + pgmSettings["CustomerId"],
						Elsanex.Vista.CcawsCommon.CardServiceErrorCode.NO_HOST_DATA_FOUND);
				}
				resultPairs = new StringBuilder("STATUS=A");
				resultPairs.Append("|PROFILE-STATUS=").Append(hostData.Code);
				resultPairs.Append("|PROFILE-ERROR-MESSAGE=").Append(hostData.Message);
				// The format string has no placeholder, so this appends only the literal key, and
				// the expiry value follows as-is.
				resultPairs.AppendFormat("|EXPIRY-DATE=", "");
				resultPairs.Append(hostData.ExpiryDate);
				resultPairs.Append("|CARD-NUMBER=").Append(hostData.MaskedPan);
				progressBox.UpdateMessage("Message from card service provider: " + hostData.Message);
			}
		}

		protected override XmlElement GetFieldsForCardType(ProfileMode mode, string cardType)
		{
			// Always throws OPERATION_NOT_PERMITTED without contacting the service.
			throw new Elsanex.Vista.CcawsCommon.CardServiceException("GetFieldsForCardType invalid for Agency type",
				Elsanex.Vista.CcawsCommon.CardServiceErrorCode.OPERATION_NOT_PERMITTED);
		}

		/// <summary>
		/// Encrypted paths send only the encrypted card and ignore mode and cardNumber. Plain
		/// AuthoriseAndCharge and ChargeAuthorised share the same authorised-charge lookup, while
		/// VoidTransaction uses the charge lookup. Typed faults are converted to
		/// CardServiceException, and other exceptions are rethrown.
		/// </summary>
		protected override XmlElement GetFieldsForNumber(ProfileMode mode, string cardNumber)
		{
			try
			{
				switch (operationType)
				{
					case OperationType.Validate:
						return ccService.GetValidateFieldsForNumber(mode, cardNumber);
					case OperationType.Authorise:
						if (EncryptedTransaction)
						{
							return ccService.EncryptedGetAuthoriseFields(_encryptedCard);
						}
						else
						{
							return ccService.GetAuthoriseFieldsForNumber(mode, cardNumber);
						}
					case OperationType.AuthoriseAndCharge:
						if (EncryptedTransaction)
						{
							return ccService.EncryptedGetChargeFields(_encryptedCard);
						}
						else
						{
							return ccService.GetAuthorisedChargeFieldsForNumber(mode, cardNumber);
						}
					case OperationType.ChargeAuthorised:
						if (EncryptedTransaction)
						{
							return ccService.EncryptedGetAuthorisedChargeFields(_encryptedCard);
						}
						else
						{
							return ccService.GetAuthorisedChargeFieldsForNumber(mode, cardNumber);
						}
					case OperationType.Refund:
						if (EncryptedTransaction)
						{
							return ccService.EncryptedGetRefundFields(_encryptedCard);
						}
						else
						{
							return ccService.GetRefundFieldsForNumber(mode, cardNumber);
						}
					case OperationType.VoidTransaction:
						if (EncryptedTransaction)
						{
							throw new Elsanex.Vista.CcawsCommon.CardServiceException("Void Transaction Invalid on Encrypted GetFieldsForNumber",
							Elsanex.Vista.CcawsCommon.CardServiceErrorCode.OPERATION_NOT_PERMITTED);
						}
						else
						{
							return ccService.GetChargeFieldsForNumber(mode, cardNumber);
						}
					default:
						throw new Elsanex.Vista.CcawsCommon.CardServiceException("Invalid Operation type on GetFieldsForNumber",
						Elsanex.Vista.CcawsCommon.CardServiceErrorCode.OPERATION_NOT_PERMITTED);
				}
			}
			catch (Elsanex.Vista.CcawsCommon.CardServiceException cse)
			{
				throw cse;
			}
			catch (System.ServiceModel.FaultException<ErrorCode> fexerr)
			{
				throw CardExcFromFaultExc(fexerr);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		protected override XmlElement GetFieldsForProfile()
		{
			// Encrypted transactions are rejected before any service call.
			if (EncryptedTransaction)
			{
				throw new Elsanex.Vista.CcawsCommon.CardServiceException("Profiles not implemented for encrypted transactions",
					Elsanex.Vista.CcawsCommon.CardServiceErrorCode.OPERATION_NOT_PERMITTED);
			}

			try
			{
				switch (operationType)
				{
					case OperationType.Validate:
						return ccService.GetValidateFieldsForProfile();
					case OperationType.Authorise:
						return ccService.GetAuthoriseFieldsForProfile();
					case OperationType.AuthoriseAndCharge:
					case OperationType.ChargeAuthorised:
					case OperationType.Refund:
						return ccService.GetAuthorisedChargeFieldsForProfile();
					// VoidTransaction and MaintainProfile reach this default and throw.
					default:
						throw new Elsanex.Vista.CcawsCommon.CardServiceException("Invalid Operation type on GetFieldsForProfile",
						Elsanex.Vista.CcawsCommon.CardServiceErrorCode.OPERATION_NOT_PERMITTED);
				}
			}
			catch (Elsanex.Vista.CcawsCommon.CardServiceException cse)
			{
				throw cse;
			}
			catch (System.ServiceModel.FaultException<ErrorCode> fexerr)
			{
				throw CardExcFromFaultExc(fexerr);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		protected override XmlElement GetMaintainProfileFields(string profileAction)
		{
			ProfileAction action;
			// Single-letter codes map to profile actions, with "H" selecting CreateHosted. Any
			// other string, including null, throws before the service is contacted.
			switch (profileAction)
			{
				case "C":
					action = ProfileAction.Create;
					break;
				case "R":
					action = ProfileAction.Retrieve;
					break;
				case "U":
					action = ProfileAction.Update;
					break;
				case "D":
					action = ProfileAction.Delete;
					break;
				case "H":
					action = ProfileAction.CreateHosted;
					break;
				default:
					throw new Elsanex.Vista.CcawsCommon.CardServiceException("Profile action must be C, R, U or D",
						Elsanex.Vista.CcawsCommon.CardServiceErrorCode.OPERATION_NOT_PERMITTED);
			}
			try
			{
				return ccService.GetMaintainProfileFieldsForAction(action);
			}
			catch (Elsanex.Vista.CcawsCommon.CardServiceException cse)
			{
				throw cse;
			}
			catch (System.ServiceModel.FaultException<ErrorCode> fexerr)
			{
				throw CardExcFromFaultExc(fexerr);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Uses the fault itself when it has no inner exception and otherwise the inner exception.
		/// If that cast fails, the original fault is rethrown.
		/// </summary>
		private Elsanex.Vista.CcawsCommon.CardServiceException CardExcFromFaultExc(System.ServiceModel.FaultException fexc)
		{
			System.ServiceModel.FaultException<ErrorCode> fexerror = null;
			try
			{
				if (fexc.InnerException == null)
				{
					fexerror = (System.ServiceModel.FaultException<ErrorCode>)fexc;
				}
				else
				{
					fexerror = (System.ServiceModel.FaultException<ErrorCode>)fexc.InnerException;
				}
			}
			catch
			{
				throw fexc;
			}
			if (fexerror == null)
			{
				throw fexc;
			}
			Elsanex.Vista.CcawsCommon.CardServiceErrorCode errNo;
			try
			{
				// The numeric errorCode is cast straight to the enum. A non-numeric code or
				// missing detail throws here and falls back to UNKNOWN.
				errNo = (Elsanex.Vista.CcawsCommon.CardServiceErrorCode)Convert.ToInt32(fexerror.Detail.errorCode);
			}
			catch
			{
				errNo = Elsanex.Vista.CcawsCommon.CardServiceErrorCode.UNKNOWN;
			}
			return new Elsanex.Vista.CcawsCommon.CardServiceException(fexerror.Message, errNo);
		}
	}
}
