/*
 * Declares sending one log entry, which returns a bool, and reading all logs as strings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Service.Interface
{
    public interface ILogService
    {
        Task<bool> SendLog(string message, string username, string stack);
        Task<IEnumerable<string>> GetAllLogs();
    }
}
