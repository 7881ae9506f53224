/*
 * Stores credentials as JSON encrypted with DPAPI for the current user in a fixed file under local
 * application data, and reads them back; Load returns null if the file is missing, cannot be
 * decrypted or cannot be parsed.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace SecureShare;

public static class CredentialStore
{
    private static readonly string FilePath = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "ValvaNo", "SecureShare", "credentials.dat");

    public static void Save(StoredCredentials creds)
    {
        // WriteAllBytes fails if the folder is missing, so the folder chain is created first.
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath)!);
        string json = JsonSerializer.Serialize(creds);
        // Only the same user account can decrypt this file.
        byte[] enc = ProtectedData.Protect(Encoding.UTF8.GetBytes(json), null, DataProtectionScope.CurrentUser);
        File.WriteAllBytes(FilePath, enc);
    }

    public static StoredCredentials? Load()
    {
        // A corrupt file or one written by another user yields null, not an exception.
        try
        {
            if (!File.Exists(FilePath)) return null;
            byte[] enc = File.ReadAllBytes(FilePath);
            byte[] dec = ProtectedData.Unprotect(enc, null, DataProtectionScope.CurrentUser);
            return JsonSerializer.Deserialize<StoredCredentials>(Encoding.UTF8.GetString(dec));
        }
        catch { return null; }
    }
}
