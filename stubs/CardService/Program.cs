// Stand-in for the card authorisation web service (CCAWS): started with the URL it serves,
// e.g. CardService.exe http://127.0.0.1:8731/CardService, it runs until it is stopped.
using System;
using System.Threading;

namespace CardService
{
	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: CardService.exe http://127.0.0.1:PORT/PATH");
				return 2;
			}
			CardAuthorisationService service = CardAuthorisationService.Start(args[0]);
			Console.WriteLine("Card service stand-in at " + args[0] + ", hosted profile page at " + service.HostedPageUrl);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
