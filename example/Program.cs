/*
 * Saves credentials when given exactly three arguments, then prints what loads back.
 */
using SecureShare;

if (args.Length == 3) CredentialStore.Save(new(args[0], args[1], args[2]));
Console.WriteLine(CredentialStore.Load()?.ToString() ?? "No credentials stored.");
