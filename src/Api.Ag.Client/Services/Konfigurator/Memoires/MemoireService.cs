/*
 * Wraps the v4 konfigurator memoire endpoints for a customer, covering listing, adding and
 * deleting over an injected HttpClient. Every path is relative, so the client's BaseAddress must
 * be set. Listing reads the body as a bare list. Add and delete first throw on any non-success
 * status and then read a Result wrapper, returning its Data or Succeeded.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Wrapper;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
namespace Api.Ag.Client.Services.Konfigurator.Memoires
{
    public class MemoireService : IMemoireService
    {

        private readonly ILogger<MemoireService> _logger;
        private readonly HttpClient _client;

        public MemoireService(ILogger<MemoireService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace($"{nameof(MemoireService)} created.");
        }

        public async Task<List<KonfiguratorMemoireDto>?> LoadMemoiresForKundeAsync(int kundeid)
        {
            // GetFromJsonAsync throws on a non-success status and returns null when the body is
            // JSON null, which is why the list is nullable.
            return await _client.GetFromJsonAsync<List<KonfiguratorMemoireDto>>($"/api/v4/konfigurator/kunde/memoires/{kundeid}");
        }

        public async Task<KonfiguratorMemoireDto?> AddMemoireAsync(KonfiguratorMemoireDto memoire, int kundeid)
        {
            var content = new StringContent(JsonSerializer.Serialize(memoire), Encoding.UTF8, "application/json");
            HttpResponseMessage response = await _client.PostAsync($"/api/v4/konfigurator/kunde/memoires/add?kundeid={kundeid}", content);
            response.EnsureSuccessStatusCode();
            // The null-forgiving operator assumes the body is a wrapper object. The request is
            // written with default serializer options, but the reply is read with
            // JsonSettings.Options.
            Result<KonfiguratorMemoireDto>? result = await JsonSerializer.DeserializeAsync<Result<KonfiguratorMemoireDto>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
            return result!.Data;
        }

        public async Task<bool> DeleteMemoireAsync(int id)
        {
            HttpResponseMessage response = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/memoires/delete/{id}");
            response.EnsureSuccessStatusCode();
            Result? result = await JsonSerializer.DeserializeAsync<Result>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
            return result!.Succeeded;
        }
    }
}
