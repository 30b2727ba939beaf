// Example of the Vista client's part: passes the NAME=value pairs given on the command line to
// PaymentsCCAWS.ProcessRequest and prints the result, e.g.
//   PaymentsExample.exe RECORD-TYPE=V URL=http://127.0.0.1:8731/CardService NUMBER=4111111111111111 EXPIRY-DATE=12-30
// An argument may also hold several pairs, as "|NAME=value|NAME=value|". With --encrypted BLOCK
// first, the encrypted card block and its length go to the constructor.
using System;
using System.Windows.Forms;
using VWinPayments;

namespace PaymentsExample
{
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			// Under Mono a WCF call made on a thread with the Windows Forms synchronization context (which
			// the progress window would install) can wait on that same thread and time out.
			WindowsFormsSynchronizationContext.AutoInstall = false;
			int first = args.Length > 1 && args[0] == "--encrypted" ? 2 : 0;
			PaymentsCCAWS payments = first == 0 ? new PaymentsCCAWS() : new PaymentsCCAWS(args[1], args[1].Length);
			try
			{
				Console.WriteLine(payments.ProcessRequest("|" + string.Join("|", args, first, args.Length - first) + "|"));
				return 0;
			}
			catch (Exception e)
			{
				Console.WriteLine("Request failed: " + e.Message + (e.InnerException == null ? "" : " (" + e.InnerException.Message + ")"));
				return 1;
			}
		}
	}
}
