// Stand-in for the POS front's plug-in API: only the members that RoundingEEPlugin calls.
namespace Resto.Front.Api
{
    public interface ILog
    {
        void Info(string message);
        void Warn(string message);
        void Error(string message);
    }
}
