using System;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models.Interfaces
{
    // Implemented by the calling program, which hands it to DataService.RunGQLQueryAsync.
    public interface ILoggingService
    {
        /// <summary>
        /// Called only from a caught exception; exCoreInfo arrives as passed.
        /// </summary>
        void LogException(Exception ex, ExCoreInfo exCoreInfo);
    }
}
