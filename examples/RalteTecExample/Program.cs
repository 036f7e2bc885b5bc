// Example: drives RalteTec.Dordetra against an Exchange Web Services endpoint (such as the stand-in
// in stubs/ExchangeServer): connect, add a contact, list the contacts with a few fields.
// Usage: RalteTecExample.exe URL USER PASSWORD [GIVEN SURNAME COMPANY]
using System;

namespace RalteTecExample
{
    static class Program
    {
        /// <summary>
        /// The same record kind goes to ClearUpdateRecord and to InitConduit, so the contact added
        /// here is of the kind that the listing below reads back.
        /// </summary>
        const int kContacts = 65;

        static int Main(string[] args)
        {
            // Exit codes are 2 for too few arguments, 1 when Connect fails and 0 after a full run.
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: RalteTecExample.exe URL USER PASSWORD [GIVEN SURNAME COMPANY]");
                return 2;
            }
            RalteTec.Dordetra dordetra = new RalteTec.Dordetra();
            if (!dordetra.Connect(args[0], args[1], args[2], "", ""))
            {
                string shortStr, longStr;
                dordetra.GetLastErrorStr(out shortStr, out longStr);
                Console.WriteLine("Connect failed: " + shortStr);
                return 1;
            }
            string versionStr;
            dordetra.GetVersionStr(out versionStr);
            Console.WriteLine("Connected: " + versionStr);

            // The record is cleared first, then the fields are set, then CommitUpdateRecord is
            // called, and its result is printed as it comes back.
            dordetra.ClearUpdateRecord(kContacts);
            // The given name is kept in a variable because the mail field is built from it as
            // well.
            string givenName = args.Length > 3 ? args[3] : "Ada";
            dordetra.SetStringField(256, givenName);
            dordetra.SetStringField(258, args.Length > 4 ? args[4] : "Lovelace");
            dordetra.SetStringField(263, args.Length > 5 ? args[5] : "Analytical Engines");
            dordetra.SetStringField(270, givenName.ToLower() + "@example.test");
            Console.WriteLine("Added contact: " + dordetra.CommitUpdateRecord());

            // InitConduit's return value is taken as the number of records, reached by index from
            // 0 to count - 1; a result of zero or less lists nothing.
            int count = dordetra.InitConduit(kContacts, "", 1.0, 0);
            Console.WriteLine(count + " contact(s):");
            for (int i = 0; i < count; i++)
            {
                // Each record is selected on the main source list before its four fields are read
                // from that same list.
                dordetra.MoveToRecord(i, RalteTec.Dordetra.kMain_SourceList);
                Console.WriteLine("  {0} {1}, {2}, {3}",
                    dordetra.GetStringField(256, RalteTec.Dordetra.kMain_SourceList),
                    dordetra.GetStringField(258, RalteTec.Dordetra.kMain_SourceList),
                    dordetra.GetStringField(263, RalteTec.Dordetra.kMain_SourceList),
                    dordetra.GetStringField(270, RalteTec.Dordetra.kMain_SourceList));
            }
            dordetra.Disconnect();
            return 0;
        }
    }
}
