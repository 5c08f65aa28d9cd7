namespace KellermanSoftware.Licensing
{
    /// <summary>
    /// The encryption provider to use
    /// </summary>
    internal enum EncryptionProvider
    {
        /// <summary>
        /// The member chosen here selects which cipher the licensing code applies.
        /// </summary>
        DES,
        RC2,
        Rijndael,
        TripleDES,
        RC4
    }
}
