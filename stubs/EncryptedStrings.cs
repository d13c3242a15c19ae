// Stand-in for the store of hidden strings that this project does not hold. The strings stay
// hidden: every id gives an empty string, and nothing here decodes anything.
internal static class EncryptedStrings
{
    public static string Decrypt(int id)
    {
        return string.Empty;
    }
}
