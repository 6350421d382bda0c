// Stand-in for the SafeCanResearch CAN device library (outside code that can't be had):
// CanDrvInterface only creates a CanDevManager; the CAN link issue adds what its device layer calls.
namespace SafeCanResearch
{
    public partial class CanDevManager
    {
    }
}
