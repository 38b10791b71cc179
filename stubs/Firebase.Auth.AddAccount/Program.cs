// Stand-in tool for the Firebase.Auth stand-in (in place of creating users in the Firebase
// console): adds an e-mail/password account, or replaces the one with that e-mail, in
// auth_accounts.json (env FIRESTORE_STUB_DIR, else %APPDATA%/CloudStub/firestore).
// Usage: mono AddAccount.exe <email> <password> <uid>
using System;
using Firebase.Auth;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length != 3)
        {
            Console.Error.WriteLine("usage: mono AddAccount.exe <email> <password> <uid>");
            return 2;
        }
        try
        {
            bool replaced = AccountStore.Add(args[0], args[1], args[2]);
            Console.WriteLine((replaced ? "replaced" : "added") + " account " + args[0].Trim().ToLowerInvariant()
                + " (uid " + args[2] + ") in " + AccountStore.FilePath);
            return 0;
        }
        catch (ArgumentException e)
        {
            Console.Error.WriteLine("AddAccount: " + e.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None)[0]);
            return 1;
        }
    }
}
