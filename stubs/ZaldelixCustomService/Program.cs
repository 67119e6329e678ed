// Starts the stand-in CRM web service: ZaldelixCustomService.exe <address> <crmAccount> <crmPsw>
using System;

namespace ZaldelixCustomService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: ZaldelixCustomService <address, e.g. http://127.0.0.1:8080/> <crmAccount> <crmPsw>");
                return 2;
            }
            CustomService service = new CustomService(args[0], args[1], args[2]);
            service.Start();
            Console.WriteLine("Listening on " + args[0] + "; press Enter to stop.");
            Console.ReadLine();
            service.Stop();
            return 0;
        }
    }
}
