/*
 * Turns a pipe-delimited string of NAME=value pairs into a payment request and runs it through a
 * fixed sequence of abstract steps that subclasses implement: check the operation, validate,
 * connect, fetch a card-field template as XML, and send. The template is loaded into a DataSet,
 * its CardField rows are filled from the parsed settings, and the result is reparsed into the
 * XmlDocument handed to SendRequest. When ccaws is set and the input holds LINE-BEGIN blocks,
 * those order lines become purchasing card level 3 data sent with the request. A Progress form
 * tracks each stage, and Cleanup closes it on the handled exit paths. The result text is kept in
 * resultPairs.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Elsanex.Vista.CcawsCommon;
using System.Xml;
using System.Text;
using System.Data;
using VWinPayments.CCAWSService;

namespace VWinPayments
{
	public abstract class PaymentsBase
	{
		/// <summary>
		/// Result text returned by ProcessRequest, such as
		/// "STATUS=X|ERROR-NO=9999|ERROR-MESSAGE=..."; SplitValuePairs replaces it with an empty
		/// builder at the start of every request.
		/// </summary>
		protected StringBuilder resultPairs = null;

		protected OperationType	operationType;
		/// <summary>
		/// Taken from PRE-AUTH-CODE only for ChargeAuthorised and VoidTransaction; set to empty for
		/// every other operation.
		/// </summary>
		protected string preAuthCode;
		private bool encryptedTransaction;
		private bool debugTrace;
		protected Progress progressBox;
		private IWin32Window parentWindow;
		/// <summary>
		/// ProcessRequest takes the level 3 order-line path only when this is true.
		/// </summary>
		protected bool ccaws;
		/// <summary>
		/// Keys are upper-cased by SplitValuePairs; a missing key reads as null, and the default
		/// NameValueCollection compares keys case-insensitively, so mixed-case lookups such as
		/// "CustomerId" still match.
		/// </summary>
		protected NameValueCollection pgmSettings = new NameValueCollection();

		public PaymentsBase()
		{
			encryptedTransaction = false;
			progressBox = new Progress();
			parentWindow = null;
		}

		~PaymentsBase()
		{
			if (progressBox != null)
			{
				progressBox.Close();
				progressBox.Dispose();
			}
		}

		public bool DebugTrace
		{
			get
			{
				return debugTrace;
			}

			set
			{
				debugTrace = value;
			}
		}



		#region Card methods

		internal const string CARD_TYPE_TABLE = "CardType";
		internal const string CARD_TYPE_ID = "Id";
		internal const string CARD_TYPE_NAME = "Name";
		internal const string CARD_TYPE_DESCRIPTION = "Description";
		internal const string CARD_FIELD_TABLE = "CardField";
		internal const string CARD_FIELD_VALUE = "Value";
		internal const string CURRENCY_TYPE_TABLE = "CurrencyType";
		internal const string CURRENCY_TYPE_DESCRIPTION = "Description";
		internal const string CURRENCY_TYPE_CODE = "CurrencyCode";
		
		/// <summary>
		/// Finds CardField rows with a filter such as "Id = '5'" and sets Value on the first match
		/// only; no matching row means nothing changes, and a null value is written as an empty
		/// string.
		/// </summary>
		protected void UpdateCardFieldValue(string fieldValue, int id, DataSet cardFieldDataSet)
		{
			DataRow[] rows = cardFieldDataSet.Tables[CARD_FIELD_TABLE].Select(string.Format("Id = '{0}'", id));

			if (rows != null && rows.Length > 0)
			{
				DataRow row = rows[0];
				if (fieldValue == null)
				{
					row[CARD_FIELD_VALUE] = string.Empty;
				}
				else
				{
					row[CARD_FIELD_VALUE] = fieldValue;
				}
			}
		}
		#endregion

		/// <summary>
		/// Error path: shows the message and waits for the user to read it before closing the form.
		/// </summary>
		private void Cleanup(string message)
		{
			progressBox.UpdateMessage(message);
			Cleanup(true);
		}

		/// <summary>
		/// Closes the form without disposing it; the finalizer disposes it later.
		/// </summary>
		public void Cleanup(bool wait)
		{
			if (wait)
			{
				progressBox.WaitForErrorRead();
			}
			if (progressBox != null)
			{
				progressBox.Close();
			}
		}



		/// <summary>
		/// Wraps the raw handle so ProcessRequest can center the progress form and show it owned by
		/// that window.
		/// </summary>
		public IntPtr ParentWindow
		{
			set
			{
				parentWindow = new WindowWrapper(value);
			}
		}

		/// <summary>
		/// Returns result text for an unsupported operation, a failed connection, card service
		/// errors below 9000 and a completed send; throws for bad input, validation failures,
		/// malformed dates or order lines, and exceptions from SendRequest.
		/// </summary>
		public virtual string ProcessRequest(string valuePairs)
		{
			if (parentWindow == null)
			{
				progressBox.Show();
				progressBox.Update();
			}
			else
			{
				progressBox.StartPosition = FormStartPosition.CenterScreen;
				progressBox.Show(parentWindow);
				progressBox.Refresh();
			}

			try
			{
				SplitValuePairs(valuePairs);
			}
			catch (Exception e)
			{
				Cleanup("Problem splitting value pairs");
				// Wraps the inner exception when there is one, so the reported cause skips one
				// wrapper level.
				throw new Exception("Problem splitting value pairs", e.InnerException ?? e);
			}

			try
			{
				operationType = getOpType();
			}
			catch (Exception e)
			{
				Cleanup(e.Message);
				throw;
			}
			// An unsupported operation is reported as result text with STATUS=X and error 9999
			// rather than thrown.
			if (!CheckOpType(operationType))
			{
				resultPairs = new StringBuilder("STATUS=X|ERROR-NO=9999|ERROR-MESSAGE=");
				resultPairs.Append("Operation Type Not Supported for Agent");
				Cleanup("Operation Type Not Supported for Agent");
				return resultPairs.ToString();
			}

			// RECORD-SUB-TYPE "E" gives ExistingProfile and "C" gives NewProfile; any other value
			// leaves NoProfile, and the field is ignored for MaintainProfile, where PROFILE-ACTION
			// "H" gives NewProfileHosted instead.
			ProfileMode _profMode = ProfileMode.NoProfile;
			if (operationType != OperationType.MaintainProfile 
				&& !string.IsNullOrEmpty(pgmSettings["RECORD-SUB-TYPE"])) 
			{
				if (pgmSettings["RECORD-SUB-TYPE"] == "E")
				{
					_profMode = ProfileMode.ExistingProfile;
				}
				else if (pgmSettings["RECORD-SUB-TYPE"] == "C")
				{
					_profMode = ProfileMode.NewProfile;
				}
			}

			if (operationType == OperationType.MaintainProfile
				&& pgmSettings["PROFILE-ACTION"] == "H")
			{
				_profMode = ProfileMode.NewProfileHosted;
			}

			try
			{
				// Runs after the profile mode is known, because the subclass validates against
				// that mode.
				ValidateValuePairs(_profMode);
			}
			catch (Exception e)
			{
				progressBox.UpdateMessage("Problem with value pairs");
				Cleanup(e.Message);
				throw new Exception("Problem with value pairs\n" + e.Message);
			}

			progressBox.UpdateProgress(10);
			progressBox.UpdateMessage("Input values parsed OK");

			XmlElement cardFieldValues = null;
   
			// On failure the current resultPairs is returned; if nothing was appended this is an
			// empty string.
			if (!EstablishConnection())
			{
				Cleanup("Connection Failed");
				return resultPairs.ToString();
			}

			progressBox.UpdateProgress(25);
			progressBox.UpdateMessage("Connection Established");

			try
			{
				// The template comes from PROFILE-ACTION for MaintainProfile, from the stored
				// profile for ExistingProfile, and from the card number otherwise.
				if (operationType == OperationType.MaintainProfile)
				{
					cardFieldValues = GetMaintainProfileFields(pgmSettings["PROFILE-ACTION"]);
				}
				else if (_profMode == ProfileMode.ExistingProfile)
				{
					cardFieldValues = GetFieldsForProfile();
				}
				else
				{
					cardFieldValues = GetFieldsForNumber(_profMode, pgmSettings["NUMBER"]);
				}
				// A null template with result text already present ends the request and returns
				// that text.
				if (cardFieldValues == null)
				{
					if (resultPairs.Length > 0)
					{
						Cleanup("Failed to determine required fields");
						return resultPairs.ToString();
					}
				}
			}
			catch (Elsanex.Vista.CcawsCommon.CardServiceException cse)
			{
				// Codes of 9000 and above are rethrown; lower codes become result text, e.g.
				// ErrorID 12 with message "Bad" gives "STATUS=E|ERROR-NO=12|ERROR-MESSAGE=Bad|",
				// and ExpiryDateRequired gives STATUS=D instead of E.
				if (cse.ErrorID >= 9000)
				{
					Cleanup("Exception from getting card fields");
					throw cse;
				}

				resultPairs = new StringBuilder("STATUS=");
				if (cse.ErrorID == (int)CardServiceErrorCode.ExpiryDateRequired)
					resultPairs.Append("D");
				else
					resultPairs.Append("E");
				resultPairs.Append("|ERROR-NO=");
				resultPairs.Append(cse.ErrorID.ToString().Trim());
				resultPairs.Append("|ERROR-MESSAGE=");
				resultPairs.Append(cse.Message);
				resultPairs.Append("|");
				progressBox.UpdateMessage("Problem with card");
				Cleanup(cse.Message);
				return resultPairs.ToString();
			}
			catch (Exception e)
			{
				Cleanup("Unable to determine card type");
				throw new Exception("Failure trying to determine card type", e.InnerException ?? e);
			}

			progressBox.UpdateProgress(25);
			progressBox.UpdateMessage("Card Type Determined");

			// InferSchema builds tables from element names, so the template must contain CardField
			// elements with Id and Value for the updates below to find anything.
			XmlNodeReader nodeReader = new XmlNodeReader(cardFieldValues);

			DataSet ds = new DataSet();
			ds.ReadXml(nodeReader, XmlReadMode.InferSchema);

			UpdateCardFieldValue(pgmSettings["NUMBER"], (Int32)CardFieldEnum.CardNumber, ds);
			// With no expiry date, month and year are both sent as "00".
			if (string.IsNullOrEmpty(pgmSettings["EXPIRY-DATE"]))
			{
				UpdateCardFieldValue("00", (Int32)CardFieldEnum.ExpiryMonth, ds);
				UpdateCardFieldValue("00", (Int32)CardFieldEnum.ExpiryYear, ds);
			}
			else
			{
				// "12-25" gives month "12" and year "25"; "1225" or "12-25-01" does not split into
				// exactly two parts and throws.
				string[] expDates = pgmSettings["EXPIRY-DATE"].Split(char.Parse("-"));
				if (expDates.Length != 2)
				{
					Cleanup("Expiry date not in the correct format");
					throw new Exception("Expiry date '" + pgmSettings["EXPIRY-DATE"] + "' is not in the correct format.");
				}
				UpdateCardFieldValue(expDates[0], (Int32)CardFieldEnum.ExpiryMonth, ds);
				UpdateCardFieldValue(expDates[1], (Int32)CardFieldEnum.ExpiryYear, ds);
			}

			if (!string.IsNullOrEmpty(pgmSettings["ISSUE-NO"]))
			{
				UpdateCardFieldValue(pgmSettings["ISSUE-NO"], (Int32)CardFieldEnum.IssueNumber, ds);
			}
			// Validate always sends an amount of "1"; MaintainProfile leaves the template amount
			// as it is; other operations use AMOUNT.
			if (operationType == OperationType.Validate)
			{
				UpdateCardFieldValue("1", (Int32)CardFieldEnum.Amount, ds);
			}
			else if (operationType != OperationType.MaintainProfile)
			{
				UpdateCardFieldValue(pgmSettings["AMOUNT"], (Int32)CardFieldEnum.Amount, ds);
			}

			// Unlike TryUpdateCardFieldValue, these calls write an empty string when the key is
			// absent, replacing whatever the template held.
			UpdateCardFieldValue(pgmSettings["CURRENCY"], (Int32)CardFieldEnum.Currency, ds);
			UpdateCardFieldValue(pgmSettings["CARD-SECURITY-CODE"], (Int32)CardFieldEnum.Cv2Avs, ds);
			UpdateCardFieldValue(pgmSettings["BILL-TO-POSTCODE"], (Int32)CardFieldEnum.PostcodeAVS, ds);
			UpdateCardFieldValue(pgmSettings["BILL-TO-HOUSE-NUMBER"], (Int32)CardFieldEnum.HouseNameNumberAVS, ds);

			if (!string.IsNullOrEmpty(pgmSettings["START-DATE"]))
			{
				string[] startDates = pgmSettings["START-DATE"].Split(char.Parse("-"));
				if (startDates.Length != 2)
				{
					Cleanup("Start date not in the correct format");
					throw new Exception("Start date '" + pgmSettings["START-DATE"] + "' is not in the correct format.");
				}
				UpdateCardFieldValue(startDates[0], (Int32)CardFieldEnum.StartMonth, ds);
				UpdateCardFieldValue(startDates[1], (Int32)CardFieldEnum.StartYear, ds);
			}
			UpdateCardFieldValue(pgmSettings["ORDER-ID"], (Int32)CardFieldEnum.SubscriptionIDcontinuousAuthorityReference, ds);
			// Order matters: later keys overwrite earlier ones for the same field, so ZIP wins
			// over BILL-TO-POSTCODE, PHONE over CustomerPhone, CARD-NUMBER over NUMBER and
			// ISSUE-NUMBER over ISSUE-NO when both are present.
			TryUpdateCardFieldValue("TAX",				CardFieldEnum.TaxValue, ds);
			TryUpdateCardFieldValue("TAXIND",			CardFieldEnum.TaxIndicator , ds);
			TryUpdateCardFieldValue("INDUSTRY-TYPE",	CardFieldEnum.IndustryType, ds);
			TryUpdateCardFieldValue("MERCHANT-ID",		CardFieldEnum.MerchantID, ds);
			TryUpdateCardFieldValue("CustomerId",		CardFieldEnum.CustomerId, ds);
			TryUpdateCardFieldValue("CustomerFirstName",CardFieldEnum.CustomerFirstName, ds);
			TryUpdateCardFieldValue("CustomerLastName",	CardFieldEnum.CustomerLastName, ds);
			TryUpdateCardFieldValue("CustomerCompanyName",CardFieldEnum.CustomerCompanyName, ds);
			TryUpdateCardFieldValue("BILL-TO-POSTCODE",	CardFieldEnum.BillingPostcode, ds);
			TryUpdateCardFieldValue("BILL-TO-HOUSE-NUMBER",	CardFieldEnum.BillingFlatOrHouseNumber, ds);
			TryUpdateCardFieldValue("CustomerPhone",	CardFieldEnum.BillingPhone, ds);
			TryUpdateCardFieldValue("CustomerEmail",	CardFieldEnum.BillingEmail, ds);
			TryUpdateCardFieldValue("CustomerEmailReceipt", CardFieldEnum.BillingEmailReceipt, ds);
			TryUpdateCardFieldValue("UserDefined1",		CardFieldEnum.OrderCode, ds);
			TryUpdateCardFieldValue("UserDefined2",		CardFieldEnum.CostCentreCode, ds);
			TryUpdateCardFieldValue("UserDefined3",		CardFieldEnum.EmployeeCode, ds);
			TryUpdateCardFieldValue("UserDefined4",		CardFieldEnum.RequestorName, ds);
			TryUpdateCardFieldValue("UserDefined5",		CardFieldEnum.ProjectCode, ds);
			TryUpdateCardFieldValue("ORI-TRAN-REF",		CardFieldEnum.OriTranRef, ds);
			UpdateCardFieldValue(pgmSettings["CAPTURE-COMPLETE"], (Int32)CardFieldEnum.CaptureComplete, ds);
			TryUpdateCardFieldValue("PROFILE-ACTION",	CardFieldEnum.ProfileAction, ds);
			TryUpdateCardFieldValue("TOKEN",			CardFieldEnum.Token, ds);
			TryUpdateCardFieldValue("NAME-ON-CARD",		CardFieldEnum.BillingName, ds);
			TryUpdateCardFieldValue("ADDRESS1",			CardFieldEnum.BillingAddress1, ds);
			TryUpdateCardFieldValue("ADDRESS2",			CardFieldEnum.BillingAddress2, ds);
			TryUpdateCardFieldValue("CITY",				CardFieldEnum.BillingCity, ds);
			TryUpdateCardFieldValue("STATE",			CardFieldEnum.BillingState, ds);
			TryUpdateCardFieldValue("ZIP",				CardFieldEnum.BillingPostcode, ds);
			TryUpdateCardFieldValue("PHONE",			CardFieldEnum.BillingPhone, ds);
			TryUpdateCardFieldValue("CARD-NUMBER",		CardFieldEnum.CardNumber, ds);
			TryUpdateCardFieldValue("ISSUE-NUMBER",     CardFieldEnum.IssueNumber, ds );

			XmlDocument cardFieldDoc = new XmlDocument();
			try
			{
				// GetXml serialises the updated DataSet, which is reparsed into the document
				// passed to SendRequest.
				cardFieldDoc.LoadXml(ds.GetXml());
			}
			catch (Exception e)
			{
				Cleanup("Failure in Credit Card setup (Creating xmlDoc)");
				throw new Exception("Failure in Credit Card setup (Creating xmlDoc)", e);
			}

			if (operationType == OperationType.ChargeAuthorised
				|| operationType == OperationType.VoidTransaction)
			{
				preAuthCode = pgmSettings["PRE-AUTH-CODE"]; 
			}
			else
			{
				preAuthCode = string.Empty;
			}

			progressBox.UpdateProgress(40);
			// From here the bar runs as a marquee; no further percentage is set.
			progressBox.ChangeProgressStyle(ProgressBarStyle.Marquee);

			// The level 3 path needs both ccaws and at least one "|LINE-BEGIN" in the raw input.
			if (ccaws && valuePairs.ToString().Contains("|LINE-BEGIN"))
			{
				progressBox.UpdateMessage("Order Line Details Detected");

				PurchasingCardLevel3Core level3Data = new PurchasingCardLevel3Core();
				level3Data.Level3LineItemsCollection = new ArrayOfAnyType();
				PurchasingCardLevel3LineItem newLine;

				VWinPayments.CCAWSService.CCAWSRequest req = new VWinPayments.CCAWSService.CCAWSRequest();

				string lines = valuePairs.ToString();

				// Header values are read from the whole input, so the first occurrence anywhere
				// counts, including one inside a line block; index 0 in error messages marks the
				// header, and TAX is mandatory here.
				level3Data.FreightAmount = getParameter(0, lines, "DESPATCH-VAL", "0.00");
				level3Data.DutyAmount = getParameter(0, lines, "TAX");
				level3Data.DiscountAmount = getParameter(0, lines, "DISCOUNT-VAL", "0.00");
				level3Data.DestinationCountryCode = getParameter(0, lines, "COUNTRY-CODE");
				level3Data.ShipFromZipCode = getParameter(0, lines, "SHIP-FROM-ZIP");
				level3Data.AlternateTaxAmount = string.Empty;
				level3Data.AlternateTaxID = string.Empty;
				level3Data.RateOfVAT = string.Empty;

				// Each block runs from "|LINE-BEGIN" to the next "|LINE-END"; stepping past the
				// LINE-BEGIN token and keeping the pipe of "|LINE-END" turns
				// "|LINE-BEGIN|PIN=7|QTY=2|LINE-END" into "|PIN=7|QTY=2|", so the last field has
				// the terminator getParameter needs.
				int startLine = lines.IndexOf("|LINE-BEGIN", 0);
				int count = 0;
				decimal totalTax = 0;
				while (startLine > 0)
				{
					int endLine = lines.IndexOf("|LINE-END", startLine);
					if (endLine < 0)
					{
						Cleanup("Order Line End Missing");
						throw new Exception("Missing LINE-END");
					}
					startLine++;
					startLine = lines.IndexOf("|", startLine);
					string nextLine = lines.Substring(startLine, endLine - startLine + 1);

					newLine = new PurchasingCardLevel3LineItem();
					count++;
					newLine.LineItemIndex = count.ToString();

					newLine.ProductCode = getParameter(count, nextLine, "PIN");
					newLine.CommodityCodeForLineItem = getParameter(count, nextLine, "COMM-CODE", false, "");
					newLine.Description = getParameter(count, nextLine, "TITLE");
					newLine.NumberOfUnits = getParameter(count, nextLine, "QTY");
					newLine.UnitOfMeasurement = getParameter(count, nextLine, "UNIT");
					newLine.UnitCostOfItemPurchased = getParameter(count, nextLine, "COST");
					newLine.DiscountAmountForLineItem = getParameter(count, nextLine, "DISC-VAL", "0.00");
					string discInd;
					// DISC-VAL such as "1.50" parses above zero and defaults the indicator to "Y";
					// missing, zero or unparseable gives "N", and an explicit DISC-IND overrides
					// either.
					decimal discVal = 0m;
					if (decimal.TryParse(newLine.DiscountAmountForLineItem, out discVal) && discVal > 0m)
						discInd = "Y";
					else
						discInd = "N";

					newLine.DiscountIndicator = getParameter(count, nextLine, "DISC-IND", discInd);
					newLine.LineItemTotal = getParameter(count, nextLine, "VALUE");
					newLine.TaxAmount = getParameter(count, nextLine, "TAXVAL");
					decimal taxVal;
					// TAXVAL is mandatory, but only parseable values add to the VAT total; lines
					// with 1.20 and 0.80 give TotalVATAmount "2.00".
					if (decimal.TryParse(newLine.TaxAmount, out taxVal))
					{
						totalTax += taxVal;
					}
					newLine.ItemDebitOrCreditIndicator = getParameter(count, nextLine, "DebitCredit", string.Empty);
					newLine.GrossOrNetIndicator = getParameter(count, nextLine, "TAXGROSSNET", "N");
					newLine.TaxRate = getParameter(count, nextLine, "TAXRATE", "0.00");
					newLine.TypeOfTaxApplied = string.Empty;
					level3Data.Level3LineItemsCollection.Add(newLine);

					// Searching on from endLine keeps blocks in input order, so count gives
					// 1-based LineItemIndex values.
					startLine = lines.IndexOf("|LINE-BEGIN", endLine);
					progressBox.UpdateMessage("Order Line " + count.ToString() + " Extracted");
				}
				level3Data.NumberOfLineItems = count.ToString();
				level3Data.TotalVATAmount = totalTax.ToString();
				req.PurchasingCardLevel3Data = level3Data;
				try
				{
					progressBox.UpdateMessage("Sending Enhanced Request");
					SendRequest(_profMode, cardFieldDoc, req);
					progressBox.UpdateMessage("Response Received");
				}
				catch (Exception e)
				{
					progressBox.UpdateMessage("Exception thrown " + e.Message);
					Cleanup("Exception Thrown");
					throw e;
				}
			}
			else
			{
				try
				{
					progressBox.UpdateMessage("Sending Request");
					SendRequest(_profMode, cardFieldDoc);
					progressBox.UpdateMessage("Response Received");
				}
				catch (Exception e)
				{
					progressBox.UpdateMessage("Exception details from request:");
					progressBox.UpdateMessage(e.Message);
					Cleanup("Exception Thrown");
					throw e;
				}
			}

			// Success closes the form without waiting for the user.
			Cleanup(false);
			
			return resultPairs.ToString();
		}

		/// <summary>
		/// Optional lookup: returns defVal when the name or its terminator is missing.
		/// </summary>
		string getParameter(int lineIndex, string linePairs, string paramName, string defVal)
		{
			return getParameter(lineIndex, linePairs, paramName, false, defVal);
		}

		/// <summary>
		/// Mandatory lookup: a missing name or terminator shows the error, waits, then throws.
		/// </summary>
		string getParameter(int lineIndex, string linePairs, string paramName)
		{
			return getParameter(lineIndex, linePairs, paramName, true, null);
		}

		/// <summary>
		/// Searches for "|NAME=", so "|TAX=" never matches "|TAXVAL="; for "|QTY=2|" the index
		/// moves from 0 past the pipe, name and equals sign to 5, and the value runs up to the pipe
		/// at 6, giving "2". A value with no trailing pipe counts as missing.
		/// </summary>
		string getParameter(int lineIndex, string linePairs, string paramName, bool mandatory, string defVal)
		{
			int nameIndex = linePairs.IndexOf("|" + paramName + "=");
			if (nameIndex < 0)
			{
				if (mandatory)
				{
					string error = "Failed to find " + paramName + "= for line " + lineIndex;
					Cleanup(error);
					throw new Exception(error);
				}
				else
					return defVal;
			}

			nameIndex += paramName.Length + 2;
			int endIndex = linePairs.IndexOf("|", nameIndex);

			if (endIndex < 0)
			{
				if (mandatory)
				{
					string error = "Failed to find terminator for " + paramName + "= for line " + lineIndex;
					Cleanup(error);
					throw new Exception(error);
				}
				else
					return defVal;
			}

			return linePairs.Substring(nameIndex, endIndex - nameIndex);
		}

		/// <summary>
		/// Null or empty settings are skipped, so the template value survives.
		/// </summary>
		void TryUpdateCardFieldValue(string key, CardFieldEnum field, DataSet ds)
		{
			if (!string.IsNullOrEmpty(pgmSettings[key]))
			{
				UpdateCardFieldValue(pgmSettings[key], (Int32)field, ds);
			}
		}

		#region Common ValuePairs methods

		protected bool EncryptedTransaction
		{
			get
			{
				return encryptedTransaction;
			}

			set
			{
				encryptedTransaction = value;
			}
		}

		/// <summary>
		/// "A=1||b=2|C" yields A=1 and B=2; empty parts, parts without "=", and values containing
		/// "=" (which split into three parts) are dropped; a repeated key is stored by
		/// NameValueCollection as comma-joined values.
		/// </summary>
		protected void SplitValuePairs(string valuePairs)
		{
			resultPairs = new StringBuilder();

			string[] pairs = valuePairs.Split(char.Parse("|"));
			pgmSettings = new NameValueCollection();
			foreach (string s in pairs)
			{
				if (s.Length == 0)
				{
					continue;
				}
				string[] thisPair = s.Split(char.Parse("="));
				if (thisPair.Length == 2)
				{
					pgmSettings.Add(thisPair[0].ToUpper(), thisPair[1]);
				}
			}
		}

		/// <summary>
		/// The numeric values are explicit, so casts to and from int stay fixed if members are
		/// reordered.
		/// </summary>
		protected enum OperationType {Validate=1, Authorise=2, AuthoriseAndCharge=3, ChargeAuthorised=4, VoidTransaction=5, Refund=6, MaintainProfile=7};

		/// <summary>
		/// Value comparisons are case-sensitive; RECORD-TYPE "C" gives Refund with TRAN-TYPE "R"
		/// but AuthoriseAndCharge otherwise, and "M" gives MaintainProfile whatever TRAN-TYPE
		/// holds.
		/// </summary>
		OperationType getOpType()
		{
			// check if it's a maintain profile operation
			if (string.IsNullOrEmpty(pgmSettings["RECORD-TYPE"]))
			{
				// no record type specified so raise exception
				throw new Elsanex.Vista.CcawsCommon.CardServiceException("Type not specified", CardServiceErrorCode.InvalidData);
			}

			if (pgmSettings["RECORD-TYPE"] == "M")
			{
				return OperationType.MaintainProfile;
			}
			// check if it's a refund request
			else if (pgmSettings["TRAN-TYPE"] == "R")
			{
				// if its a refund request then just need to check that it's a 'C' or a 'V'
				if (pgmSettings["RECORD-TYPE"] == "C")
				{
					return OperationType.Refund;
				}
				else if (pgmSettings["RECORD-TYPE"] == "V")
				{
					return OperationType.Validate;
				}
				else
				{
					// unrecognised record type for refunds
					throw new Elsanex.Vista.CcawsCommon.CardServiceException("Type not supported for Tran Type 'R':" + pgmSettings["RECORD-TYPE"], CardServiceErrorCode.InvalidData);
				}
			}

			if (pgmSettings["RECORD-TYPE"] == "A")
			{
				return OperationType.Authorise;
			}
			else if (pgmSettings["RECORD-TYPE"] == "V")
			{
				return OperationType.Validate;
			}
			else if (pgmSettings["RECORD-TYPE"] == "C")
			{
				return OperationType.AuthoriseAndCharge;
			}
			else if (pgmSettings["RECORD-TYPE"] == "P")
			{
				return OperationType.ChargeAuthorised;
			}
			else if (pgmSettings["RECORD-TYPE"] == "X")
			{
				return OperationType.VoidTransaction;
			}
			else
			{
				// unrecognised record type
				throw new Elsanex.Vista.CcawsCommon.CardServiceException("Type not supported:" + pgmSettings["RECORD-TYPE"], CardServiceErrorCode.InvalidData);
			}
		}

		#endregion

		#region Abstract methods

		/// <summary>
		/// Called after the profile mode is set; a throw here makes ProcessRequest report "Problem
		/// with value pairs".
		/// </summary>
		abstract protected void ValidateValuePairs(ProfileMode mode);

		/// <summary>
		/// Returning false makes ProcessRequest return the current resultPairs as the result.
		/// </summary>
		abstract protected bool EstablishConnection();

		/// <summary>
		/// Returning false ends the request with STATUS=X.
		/// </summary>
		abstract protected bool CheckOpType(OperationType opType);

		/// <summary>
		/// ProcessRequest returns resultPairs right after this call, so the response text must be
		/// in it by then.
		/// </summary>
		abstract protected void SendRequest(ProfileMode mode, XmlDocument xmlDoc);

		/// <summary>
		/// Overload used on the level 3 path, with order lines already placed in
		/// request.PurchasingCardLevel3Data.
		/// </summary>
		abstract protected void SendRequest(ProfileMode mode, XmlDocument xmlDoc, VWinPayments.CCAWSService.CCAWSRequest request);

		abstract protected XmlElement GetFieldsForCardType(ProfileMode mode, string cardType);

		/// <summary>
		/// A null return with result text set ends the request with that text; CardServiceException
		/// codes below 9000 become STATUS results.
		/// </summary>
		abstract protected XmlElement GetFieldsForNumber(ProfileMode mode, string cardNumber);

		abstract protected XmlElement GetFieldsForProfile();

		abstract protected XmlElement GetMaintainProfileFields(string profileAction);

		#endregion // Abstract methods
	}

	/// <summary>
	/// Adapts a raw window handle to IWin32Window so it can be passed as the owner to Form.Show.
	/// </summary>
	public class WindowWrapper : IWin32Window 
	{ 
		private IntPtr _hwnd; 
		public WindowWrapper( IntPtr handle ) 
		{ 
			_hwnd = handle; 
		} 
		public IntPtr Handle 
		{ 
			get { return _hwnd; } 
		} 
	}
}
