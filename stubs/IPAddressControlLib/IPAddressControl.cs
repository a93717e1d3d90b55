// Stand-in for the outside IP address edit control (IPAddressControlLib), which no package
// registry serves. Matrix only declares fields of this type for its Ethernet settings, which this
// build leaves out, so the stand-in is a plain UserControl with nothing more.
namespace IPAddressControlLib
{
    public class IPAddressControl : System.Windows.Forms.UserControl
    {
    }
}
