using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using CardService;
using Elsanex.Vista.CcawsCommon;
using VWinPayments;
using VWinPayments.CCAWSService;
using Xunit;

namespace Vista.Tests.Payments
{
	/// <summary>The card service stand-in, served on a free loopback port for the tests of a class.</summary>
	public sealed class CardServiceFixture : IDisposable
	{
		/// <summary>
		/// The port is free only when it is chosen, and it stays the same for every test in the
		/// class.
		/// </summary>
		public readonly string Url = "http://127.0.0.1:" + Loopback.FreePort() + "/CardService";
		public readonly CardAuthorisationService Service;

		public CardServiceFixture()
		{
			// The service is started off the test thread too, so its host never waits on a Windows
			// Forms context.
			Service = OnThreadOfItsOwn(() => CardAuthorisationService.Start(Url));
		}

		/// <summary>
		/// Runs work on a new thread, which has no synchronization context: under Mono a WCF call or
		/// host can wait on the thread of a Windows Forms synchronization context, so the example
		/// turns it off too.
		/// </summary>
		public static T OnThreadOfItsOwn<T>(Func<T> work)
		{
			// These locals are written by the new thread and read only after Join, so no other
			// locking is needed.
			T result = default(T);
			Exception error = null;
			Thread thread = new Thread(() =>
			{
				try { result = work(); }
				catch (Exception e) { error = e; }
			});
			// Switched off before the thread starts and switched back on once it has ended; work
			// that throws is caught inside the thread, so the switch back still runs.
			WindowsFormsSynchronizationContext.AutoInstall = false;
			thread.Start();
			thread.Join();
			WindowsFormsSynchronizationContext.AutoInstall = true;
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
			return result;
		}

		public void Dispose()
		{
			Service.Dispose();
		}
	}

	public class PaymentsTests : IClassFixture<CardServiceFixture>
	{
		const string Card = "|NUMBER=4111111111111111|EXPIRY-DATE=12-30|AMOUNT=10.00|CURRENCY=GBP";
		const string Lines = "|TAX=0.60|COUNTRY-CODE=GB|SHIP-FROM-ZIP=AB1"
			+ "|LINE-BEGIN|PIN=A1|TITLE=Widget|QTY=2|UNIT=EA|COST=1.50|VALUE=3.00|TAXVAL=0.60|DISC-VAL=0.50|LINE-END"
			+ "|LINE-BEGIN|PIN=B2|TITLE=Gadget|QTY=1|UNIT=EA|COST=2.00|VALUE=2.00|TAXVAL=n/a|LINE-END";
		readonly CardServiceFixture fixture;
		/// <summary>
		/// Lines of the last error window that PressOk found with its button enabled; null means no
		/// error window was shown.
		/// </summary>
		string[] waitedOn;

		public PaymentsTests(CardServiceFixture fixture)
		{
			this.fixture = fixture;
		}

		/// <summary>
		/// Hands the pairs to ProcessRequest as the Vista client does, while a timer stands for the
		/// user: once an error has enabled the progress window's button, it keeps the window's lines
		/// in waitedOn and presses the button.
		/// </summary>
		string Run(string pairs, string encryptedCard = null)
		{
			// Cleared first so a test checks only the windows of this call.
			waitedOn = null;
			// The first tick comes after 100 ms and then every 100 ms; disposing the timer when
			// the request returns stops the presses. ProcessRequest gets the pairs with a closing
			// "|", and an encrypted card is passed along with its length.
			using (new System.Threading.Timer(PressOk, null, 100, 100))
				return CardServiceFixture.OnThreadOfItsOwn(() => (encryptedCard == null ? new PaymentsCCAWS() : new PaymentsCCAWS(encryptedCard, encryptedCard.Length)).ProcessRequest(pairs + "|"));
		}

		void PressOk(object state)
		{
			try
			{
				// Runs on a timer thread; ToList takes a snapshot of the visible progress windows
				// before their controls are read.
				foreach (Progress progress in Application.OpenForms.OfType<Progress>().Where(form => form.Visible).ToList())
				{
					Button ok = progress.Controls.OfType<Button>().Single();
					// The button is enabled only once an error is shown, so a window still at work
					// is left alone.
					if (ok.Enabled)
					{
						waitedOn = progress.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
						ok.PerformClick();
					}
				}
			}
			catch (InvalidOperationException)
			{
				// The forms changed while they were read: the next tick reads them again.
			}
		}

		string Request(string pairs, string encryptedCard = null)
		{
			// Every request names the fixture's service; Run is called directly only where the URL
			// must be missing or wrong.
			return Run("|URL=" + fixture.Url + pairs, encryptedCard);
		}

		static string AuthCode(string result)
		{
			// Matches only an approval whose AUTH-CODE is digits and whose AUTH-CODE-INTERNAL
			// repeats it (the \1); any other answer gives "", which Assert.NotEmpty rejects.
			return System.Text.RegularExpressions.Regex.Match(result, @"^STATUS=A\|AUTH-CODE=(\d+)\|AUTH-CODE-INTERNAL=\1\|").Groups[1].Value;
		}

		[Fact]
		public void ValidateAnswersVForAGoodCardAndEOrDForABadNumberOrExpiryDate()
		{
			Assert.Equal("STATUS=V", Request("|RECORD-TYPE=V" + Card));
			Assert.Equal("STATUS=E|ERROR-NO=10|ERROR-MESSAGE=Card number is not valid", Request("|RECORD-TYPE=V|NUMBER=4111111111111112|EXPIRY-DATE=12-30"));
			Assert.StartsWith("STATUS=D|ERROR-NO=18|", Request("|RECORD-TYPE=V|NUMBER=4111111111111111|EXPIRY-DATE=01-20"));
			Assert.StartsWith("STATUS=D|ERROR-NO=18|", Request("|RECORD-TYPE=V|NUMBER=4111111111111111"));
			// No error window appeared for any of these answers.
			Assert.Null(waitedOn);
		}

		[Fact]
		public void AuthoriseIssuesAnAuthCodeAndSendsLineItemsToTheService()
		{
			Assert.NotEmpty(AuthCode(Request("|RECORD-TYPE=A" + Card)));
			Assert.NotEmpty(AuthCode(Request("|RECORD-TYPE=A" + Card + Lines)));
			Assert.Equal(new[] { "A1", "B2" }, fixture.Service.LastLevel3Data.Level3LineItemsCollection.Cast<PurchasingCardLevel3LineItem>().Select(item => item.ProductCode));
		}

		[Fact]
		public void AuthoriseAndChargeWorksWithAndWithoutLineItems()
		{
			// An authorise-and-charge without line items must leave the service's last line-item
			// data as the same object.
			PurchasingCardLevel3Core before = fixture.Service.LastLevel3Data;
			Assert.NotEmpty(AuthCode(Request("|RECORD-TYPE=C" + Card)));
			Assert.Same(before, fixture.Service.LastLevel3Data);
			Assert.NotEmpty(AuthCode(Request("|RECORD-TYPE=C" + Card + Lines)));
			Assert.Equal("2", fixture.Service.LastLevel3Data.NumberOfLineItems);
		}

		[Fact]
		public void ChargeAndVoidNeedAnAuthCodeTheServiceIssued()
		{
			string code = AuthCode(Request("|RECORD-TYPE=A" + Card));
			string charge = AuthCode(Request("|RECORD-TYPE=P" + Card + "|PRE-AUTH-CODE=" + code));
			Assert.NotEmpty(charge);
			// The same pre-authorisation code used a second time is refused with error 10.
			Assert.StartsWith("STATUS=E|ERROR-NO=10|", Request("|RECORD-TYPE=P" + Card + "|PRE-AUTH-CODE=" + code));
			Assert.Equal(charge, AuthCode(Request("|RECORD-TYPE=X|PRE-AUTH-CODE=" + charge)));
			// A void with no PRE-AUTH-CODE throws, and the window showed two lines before OK was
			// pressed.
			Assert.Contains("Pre Authorisation Code Missing", Assert.Throws<Exception>(() => Request("|RECORD-TYPE=X" + Card)).Message);
			Assert.Equal(new[] { "Problem with value pairs", "Pre Authorisation Code Missing" }, waitedOn);
		}

		[Fact]
		public void RefundIsTranTypeRWithRecordTypeCAndValidatesWithV()
		{
			Assert.NotEmpty(AuthCode(Request("|TRAN-TYPE=R|RECORD-TYPE=C" + Card)));
			Assert.Equal("STATUS=V", Request("|TRAN-TYPE=R|RECORD-TYPE=V" + Card));
		}

		[Fact]
		public void BadRequestsAndAServiceThatIsNotRunningThrow()
		{
			// With no URL pair the client raises an error window before it throws.
			Assert.Contains("No URL for CCAWS service specified", Assert.Throws<Exception>(() => Run("|RECORD-TYPE=V" + Card)).Message);
			Assert.Contains("No URL for CCAWS service specified", waitedOn);
			// An unknown record type Q reaches the service and comes back as a
			// CardServiceException carrying the InvalidData code.
			Assert.Equal((int)CardServiceErrorCode.InvalidData, Assert.Throws<CardServiceException>(() => Request("|RECORD-TYPE=Q" + Card)).ErrorID);
			// An expiry date without its "-" fails as a format error.
			Assert.Contains("not in the correct format", Assert.Throws<Exception>(() => Request("|RECORD-TYPE=V|NUMBER=4111111111111111|EXPIRY-DATE=1230")).Message);
			// A port chosen afresh has nothing listening, so the call must fail.
			Assert.ThrowsAny<Exception>(() => Run("|URL=http://127.0.0.1:" + Loopback.FreePort() + "/CardService|RECORD-TYPE=V" + Card));
		}

		[Fact]
		public void ProfilesAreCreatedReadUpdatedAndDeleted()
		{
			const string profile = "|RECORD-TYPE=M|CustomerId=P1";
			Assert.Equal("STATUS=A|PROFILE-STATUS=0|PROFILE-ERROR-MESSAGE=Profile created|CUSTOMER-ADDRESS-1=1 High St|CUSTOMER-ADDRESS-2=|CUSTOMER-CITY=Leeds"
				+ "|CUSTOMER-STATE=|ZIP=LS1|CUSTOMERPHONE=|EXPIRY-DATE=11-29|ISSUE-NO=2|START-DATE=01-24",
				Request(profile + "|PROFILE-ACTION=C|NUMBER=4111111111111111|EXPIRY-DATE=11-29|ISSUE-NO=2|START-DATE=01-24|ADDRESS1=1 High St|CITY=Leeds|ZIP=LS1"));
			Assert.Contains("|CUSTOMER-ADDRESS-1=2 Low St|", Request(profile + "|PROFILE-ACTION=U|ADDRESS1=2 Low St"));
			Assert.Contains("|CUSTOMER-ADDRESS-1=2 Low St|CUSTOMER-ADDRESS-2=|CUSTOMER-CITY=Leeds|", Request(profile + "|PROFILE-ACTION=R"));
			Assert.Contains("|PROFILE-ERROR-MESSAGE=Profile deleted|", Request(profile + "|PROFILE-ACTION=D"));
			// After the delete the profile is gone, so reading it gives error 10; an unknown
			// action Z gives error 20.
			Assert.StartsWith("STATUS=E|ERROR-NO=10|", Request(profile + "|PROFILE-ACTION=R"));
			Assert.StartsWith("STATUS=E|ERROR-NO=20|", Request(profile + "|PROFILE-ACTION=Z"));
		}

		[Fact]
		public void APaymentCreatesAProfileThatLaterPaymentsUse()
		{
			// Sub-type C creates a profile for P2 as part of the authorisation.
			Assert.EndsWith("|PROFILE-STATUS=0|PROFILE-ERROR-CODE=0|PROFILE-ERROR-MESSAGE=Profile created|", Request("|RECORD-TYPE=A|RECORD-SUB-TYPE=C|CustomerId=P2" + Card));
			// Sub-type E charges by customer only, with no card number; P3 has no profile and is
			// refused.
			Assert.NotEmpty(AuthCode(Request("|RECORD-TYPE=C|RECORD-SUB-TYPE=E|CustomerId=P2|AMOUNT=5.00")));
			Assert.StartsWith("STATUS=E|ERROR-NO=10|", Request("|RECORD-TYPE=C|RECORD-SUB-TYPE=E|CustomerId=P3|AMOUNT=5.00"));
		}

		[Fact]
		public void EncryptedCardDataIsChargedButNotValidatedOrVoided()
		{
			const string encrypted = "9F2A77C0B1D4E3";
			// The card data comes only from the constructor, so the pairs carry just the expiry
			// date and the amount.
			string code = AuthCode(Request("|RECORD-TYPE=A|EXPIRY-DATE=12-30|AMOUNT=1.00", encrypted));
			Assert.NotEmpty(AuthCode(Request("|RECORD-TYPE=P|AMOUNT=1.00|PRE-AUTH-CODE=" + code, encrypted)));
			// An expiry date of 12-20 is declined with error 18.
			Assert.StartsWith("STATUS=D|ERROR-NO=18|", Request("|RECORD-TYPE=C|EXPIRY-DATE=12-20|AMOUNT=1.00", encrypted));
			Assert.Contains("Validate not supported", Assert.Throws<Exception>(() => Request("|RECORD-TYPE=V|EXPIRY-DATE=12-30", encrypted)).Message);
			Assert.StartsWith("STATUS=E|ERROR-NO=20|", Request("|RECORD-TYPE=X|PRE-AUTH-CODE=" + code, encrypted));
		}

		/// <summary>
		/// Subclass that gives the tests the protected SplitValuePairs, its pgmSettings result and
		/// UpdateCardFieldValue.
		/// </summary>
		class Probe : PaymentsCCAWS
		{
			public NameValueCollection Split(string pairs)
			{
				SplitValuePairs(pairs);
				return pgmSettings;
			}

			public void Update(string value, int id, DataSet cardFields)
			{
				UpdateCardFieldValue(value, id, cardFields);
			}
		}

		[Fact]
		public void SplitValuePairsUpperCasesNamesDropsBadSegmentsAndJoinsRepeats()
		{
			// Traced: the empty segment, "BAD" (no "=") and "A=1=2" (two "=") are dropped,
			// "record-type" is upper-cased, and the two NAME values are added under one key, which
			// NameValueCollection joins as "x,y".
			NameValueCollection settings = new Probe().Split("|record-type=V||BAD|A=1=2|NAME=x|NAME=y|");
			Assert.Equal(new[] { "RECORD-TYPE", "NAME" }, settings.AllKeys);
			Assert.Equal("V", settings["RECORD-TYPE"]);
			Assert.Equal("x,y", settings["NAME"]);
		}

		[Fact]
		public void RecordTypeMWinsOverTranTypeAndRefundsAllowOnlyCAndV()
		{
			// Record type M is handled as a profile read even with TRAN-TYPE=R.
			Assert.StartsWith("STATUS=E|ERROR-NO=10|ERROR-MESSAGE=No profile", Request("|TRAN-TYPE=R|RECORD-TYPE=M|PROFILE-ACTION=R|CustomerId=NONE"));
			Assert.Contains("Tran Type 'R'", Assert.Throws<CardServiceException>(() => Request("|TRAN-TYPE=R|RECORD-TYPE=A" + Card)).Message);
			// Pairs with no RECORD-TYPE at all are refused.
			Assert.Equal("Type not specified", Assert.Throws<CardServiceException>(() => Request(Card)).Message);
		}

		[Fact]
		public void LineBlocksBecomeNumberedItemsWithDefaultsAndATaxTotal()
		{
			Request("|RECORD-TYPE=A" + Card + Lines);
			PurchasingCardLevel3Core level3 = fixture.Service.LastLevel3Data;
			PurchasingCardLevel3LineItem[] items = level3.Level3LineItemsCollection.Cast<PurchasingCardLevel3LineItem>().ToArray();
			// Duty comes from TAX, freight defaults to 0.00, and the total VAT is 0.60 when B2's
			// TAXVAL is n/a.
			Assert.Equal(new[] { "0.60", "0.00", "GB", "0.60" }, new[] { level3.DutyAmount, level3.FreightAmount, level3.DestinationCountryCode, level3.TotalVATAmount });
			Assert.Equal(new[] { "1", "2" }, items.Select(item => item.LineItemIndex));
			// A1 carries DISC-VAL and is marked Y; B2 has none and is marked N.
			Assert.Equal(new[] { "Y", "N" }, items.Select(item => item.DiscountIndicator));
			Assert.Equal(new[] { "Gadget", "2.00", "n/a", "", "N", "0.00" }, new[] { items[1].Description, items[1].LineItemTotal, items[1].TaxAmount, items[1].CommodityCodeForLineItem, items[1].GrossOrNetIndicator, items[1].TaxRate });
			// A LINE-BEGIN block with no LINE-END, and a block missing TITLE, each fail before
			// anything is sent; lines are numbered from 1.
			Assert.Equal("Missing LINE-END", Assert.Throws<Exception>(() => Request("|RECORD-TYPE=A" + Card + "|TAX=0|COUNTRY-CODE=GB|SHIP-FROM-ZIP=1|LINE-BEGIN|PIN=A1")).Message);
			Assert.Equal("Failed to find TITLE= for line 1", Assert.Throws<Exception>(() => Request("|RECORD-TYPE=A" + Card + "|TAX=0|COUNTRY-CODE=GB|SHIP-FROM-ZIP=1|LINE-BEGIN|PIN=A1|LINE-END")).Message);
		}

		[Fact]
		public void UpdateCardFieldValueFillsOnlyTheFirstRowOfAnId()
		{
			DataSet cardFields = new DataSet();
			// Two rows share Id 1; the one row with Id 2 starts as "old".
			cardFields.ReadXml(new StringReader("<CardFields><CardField><Id>1</Id><Value /></CardField><CardField><Id>1</Id><Value /></CardField><CardField><Id>2</Id><Value>old</Value></CardField></CardFields>"));
			Probe probe = new Probe();
			probe.Update("4111", 1, cardFields);
			probe.Update(null, 2, cardFields);
			probe.Update("x", 3, cardFields);
			// Only the first row with Id 1 takes "4111", null clears the row with Id 2 to "", and
			// Id 3, having no row, changes nothing.
			Assert.Equal(new[] { "4111", "", "" }, cardFields.Tables["CardField"].Rows.Cast<DataRow>().Select(row => row["Value"].ToString()));
		}
	}
}
