/*
 * Contract for services that respond asynchronously to application start, sleep and resume.
 */
using System.Threading.Tasks;

namespace lantavik.Services
{
    public interface IAppStateAware
    {
        Task onResumeApplicationAsync();

        Task onSleepApplicationAsync();

        Task onStartApplicationAsync();
    }
}
