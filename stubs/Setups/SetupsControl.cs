// Stand-in for the maker's Setups control, which is not part of this suite. The Player only holds
// one and passes it around; nothing calls a member of it, so it is a plain UserControl.
namespace Setups
{
    public class SetupsControl : System.Windows.Forms.UserControl
    {
    }
}
