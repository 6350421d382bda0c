// Stand-in for the SafeCanResearch CAN device library (outside code that can't be had):
// CanDrvInterface only creates a CanDevManager, and nothing calls it, so it has no members.
namespace SafeCanResearch
{
    public partial class CanDevManager
    {
    }
}
