namespace SecureShare;

/// <summary>
/// Credentials the app persists to disk. The NC password here is the same
/// app password (or SAML-exchanged password) used for server access.
/// </summary>
public record StoredCredentials(string NcUrl, string NcUser, string NcPass, string AuthMode = "app_password");
