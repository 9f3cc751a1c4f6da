/*
 * A link kind (URI or PAGE) and a float rectangle given by its four edges.
 */
namespace CalleTec.Utility.FPDF
{
    public enum FPDFLinkType
    {
        URI,
        PAGE
    }

    public struct FPDFRect
    {
        public float Left;
        public float Top;
        public float Right;
        public float Bottom;
    }
}
