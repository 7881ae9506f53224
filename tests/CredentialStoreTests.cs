/*
 * Tests that a second save replaces the first file without plaintext secrets, and that loading
 * yields null when the file is missing or plain JSON.
 */
using System.Reflection;
using SecureShare;
using Xunit;

public class CredentialStoreTests
{
    /// <summary>
    /// Reflection reads the store's private static path so the tests touch the same file.
    /// </summary>
    static readonly string FilePath = (string)typeof(CredentialStore)
        .GetField("FilePath", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;

    [Fact]
    public void SaveReplacesEarlierFileEncrypted()
    {
        CredentialStore.Save(new("https://one.example", "ann", "first-secret"));
        var second = new StoredCredentials("https://two.example", "bob", "second-secret", "saml");
        CredentialStore.Save(second);
        Assert.DoesNotContain("second-secret", File.ReadAllText(FilePath));
        Assert.Equal(second, CredentialStore.Load());
    }

    [Fact]
    public void LoadReturnsNullWithoutReadableFile()
    {
        // Ensures the directory exists, so the delete and write cannot fail.
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath)!);
        File.Delete(FilePath);
        Assert.Null(CredentialStore.Load());
        // JSON written directly rather than through Save must still load as null.
        File.WriteAllText(FilePath, "{\"NcUrl\":\"u\",\"NcUser\":\"ann\",\"NcPass\":\"p\"}");
        Assert.Null(CredentialStore.Load());
    }
}
