using System.Collections.Generic;
using System.Threading.Tasks;
using ValvoZo.Shared.Service.Interface;

namespace ValvoZo.Shared.Service
{
    /// <summary>
    /// The backend has no log endpoint, so logs are kept on the device for the session.
    /// </summary>
    public class LogService : ILogService
    {
        private readonly List<string> _logs = new List<string>();

        public Task<bool> SendLog(string message, string username, string stack)
        {
            lock (_logs)
            {
                _logs.Add(username + ": " + message + "\n" + stack);
            }
            return Task.FromResult(true);
        }

        public Task<IEnumerable<string>> GetAllLogs()
        {
            lock (_logs)
            {
                return Task.FromResult<IEnumerable<string>>(_logs.ToArray());
            }
        }
    }
}
