// Stand-in for the POS front's plug-in API: only the members that RoundingEEPlugin calls.
namespace Resto.Front.Api.Devices
{
    public interface IChequeTaskProcessor
    {
        /// <summary>
        /// The host calls this before it prints a cheque.
        /// </summary>
        BeforeDoCheckActionResult BeforeDoCheckAction(ChequeTask chequeTask);
    }
}
