/*
 * Five union choices numbered one to five, from File to Cert.
 */
namespace CalleTec.Utility.Escort
{
    internal enum UnionChoice
    {
        File = 1,
        Catalog,
        Blob,
        Signer,
        Cert
    }
}
