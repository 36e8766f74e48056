/*
 * Declares reading and saving of a Gravur video identified by aufnr and pos.
 */
using Api.Ag.Client.Auth;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Ag.Client.Services.Video
{
    public interface IGravurVideoService
    {
        Task<Stream?> GetVideoAsync(int aufnr, int pos);
        /// <summary>
        /// Saving passes a filename string and reports success as a bool.
        /// </summary>
        Task<bool> SaveVideoAsync(int aufnr, int pos, string filename);
    }
}
