/*
 * Reports whether a newer application version can be obtained.
 */
namespace RensaFen.Infrastructure.ApplicationUpdate
{
    public interface IUpdateChecker
    {
        bool IsNewVersionAvailable();
    }
}
