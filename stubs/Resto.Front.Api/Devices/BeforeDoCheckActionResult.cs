// Stand-in for the POS front's plug-in API: only the members that RoundingEEPlugin calls.
namespace Resto.Front.Api.Devices
{
    public class BeforeDoCheckActionResult
    {
        public bool CancelOperation { get; set; }
        public string Message { get; set; }
    }
}
