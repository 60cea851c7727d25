// Stand-in for the VISA COM library (Ivi.Visa.Interop): only the types this code base names.
// The resources this machine offers are the TCP socket resources ("TCPIP0::host::port::SOCKET")
// that the visa32 stand-in and the chamber driver stand-in open; VISA discovery never lists
// socket resources, and no serial (ASRL) or GPIB interface exists here, so FindRsrc finds none.
namespace Ivi.Visa.Interop
{
    public interface IResourceManager3
    {
        // The resource names that match the VISA search expression.
        string[] FindRsrc(string expr);
    }

    public interface IMessage
    {
    }

    public class ResourceManagerClass : IResourceManager3
    {
        public string[] FindRsrc(string expr)
        {
            return new string[0];
        }
    }
}
