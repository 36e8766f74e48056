/*
 * Declares two asynchronous loads of StuecklistenTeil lists, one filtered by a StuecklistenRequest
 * and one taking no arguments.
 */
using Api.Ag.Client.Auth;
using Api.Core.Models.RestRequests;
using Api.Core.Models.Stammdaten;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Ag.Client.Services.Stammdaten.Stuecklisten
{
    public interface IStuecklistenService
    {
        Task<List<StuecklistenTeil>> LoadStuecklisteAsync(StuecklistenRequest request);
        Task<List<StuecklistenTeil>> LoadStuecklistenAsync();
    }
}
