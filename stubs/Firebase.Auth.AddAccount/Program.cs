// Stand-in tool for the Firebase.Auth stand-in (in place of creating users in the Firebase
// console): adds an e-mail/password account, or replaces the one with that e-mail, in
// auth_accounts.json (env FIRESTORE_STUB_DIR, else %APPDATA%/CloudStub/firestore). With a name and a
// user type (garage, appraiser, mekhonaot, rental, supplier, insurance) it also writes the user's
// document users/<uid> (name, email, type, carpoolEnabled) into the Firestore stand-in.
// Usage: mono AddAccount.exe <email> <password> <uid> [<name> <type> [carpool]]
using System;
using Firebase.Auth;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length != 3 && args.Length != 5 && args.Length != 6)
        {
            Console.Error.WriteLine("usage: mono AddAccount.exe <email> <password> <uid> [<name> <type> [carpool]]");
            return 2;
        }
        try
        {
            bool replaced = AccountStore.Add(args[0], args[1], args[2]);
            Console.WriteLine((replaced ? "replaced" : "added") + " account " + args[0].Trim().ToLowerInvariant()
                + " (uid " + args[2] + ") in " + AccountStore.FilePath);
            if (args.Length >= 5)
            {
                Google.Cloud.Firestore.FirestoreDb.Create("your-project-id").Document("users/" + args[2]).SetAsync(
                    new System.Collections.Generic.Dictionary<string, object>
                    {
                        { "name", args[3] }, { "email", args[0].Trim().ToLowerInvariant() }, { "type", args[4] },
                        { "carpoolEnabled", args.Length == 6 && args[5] == "carpool" },
                    }).Wait();
                Console.WriteLine("wrote users/" + args[2]);
            }
            return 0;
        }
        catch (ArgumentException e)
        {
            Console.Error.WriteLine("AddAccount: " + e.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None)[0]);
            return 1;
        }
    }
}
