/*
 * Requests generated documents from the server through one injected HttpClient: photo card PDFs
 * and images, Usystem PDFs and Excel files, and Wellendisplay, HappyLove and Gravurliste PDFs. The
 * first five methods serialize the request with default options, call EnsureSuccessStatusCode and
 * deserialize with JsonSettings.Options, so their result can be null. The parameterised methods
 * post with JsonSettings.Options and route failures through EnsureSuccessWithDetailAsync, so the
 * server's error text reaches the caller. They throw InvalidOperationException on a null body. The
 * calls share no state beyond the client.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestRequests.Documents;
using Api.Core.Models.RestResponse;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Ag.Client.Services.Usysteme;

public class UsystemDocumentService : IUsystemDocumentService
{
    private readonly ILogger<UsystemDocumentService> _logger;
    private readonly HttpClient _client;

    public UsystemDocumentService(ILogger<UsystemDocumentService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("UsystemDocumentService created.");
    }

    public async Task<PhotokartenPdfResponse> CreatePhotokartenPdfAsync(UsystemPreislistenDocumentRequest data)
    {
        // The body uses default serializer options here, unlike the PostAsJsonAsync methods below,
        // which pass JsonSettings.Options.
        var json = JsonSerializer.Serialize(data);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync($"/api/v1/usysteme/photokarte", content);
        // Throws HttpRequestException on a non-2xx status, without the server's response text.
        response.EnsureSuccessStatusCode();
        return (await JsonSerializer.DeserializeAsync<PhotokartenPdfResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options));
    }

    /// <summary>
    /// Same flow as CreatePhotokartenPdfAsync, but it posts a MultiPhotokartenRequest to the multi
    /// route and returns the same response type.
    /// </summary>
    public async Task<PhotokartenPdfResponse> CreatePhotokartenPdfMultiAsync(MultiPhotokartenRequest data)
    {
        var json = JsonSerializer.Serialize(data);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync($"/api/v1/usysteme/photokarten/multi", content);
        response.EnsureSuccessStatusCode();
        return (await JsonSerializer.DeserializeAsync<PhotokartenPdfResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options));
    }

    public async Task<PhotokarteImageResponse> CreatePhotokartenImageAsync(UsystemPreislistenDocumentRequest request)
    {
        var json = JsonSerializer.Serialize(request);
        var data = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync($"/api/v1/usysteme/photokarte/image", data);
        response.EnsureSuccessStatusCode();
        return (await JsonSerializer.DeserializeAsync<PhotokarteImageResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options));
    }

    public async Task<UsystemPdfResponse> CreateUsystemPdfAsync(UsystemPdfPreislisteRestRequest request)
    {
        var json = JsonSerializer.Serialize(request);
        var data = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync($"/api/v1/usysteme/usystempdf", data);
        response.EnsureSuccessStatusCode();
        return (await JsonSerializer.DeserializeAsync<UsystemPdfResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options));
    }

    /// <summary>
    /// Multi variant of CreateUsystemPdfAsync, posting to the usystempdf/multi route.
    /// </summary>
    public async Task<UsystemPdfResponse> CreateUsystemPdfMuliAsync(MultiUsystemPdfRequest request)
    {
        var json = JsonSerializer.Serialize(request);
        var data = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync($"/api/v1/usysteme/usystempdf/multi", data);
        response.EnsureSuccessStatusCode();
        return (await JsonSerializer.DeserializeAsync<UsystemPdfResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options));
    }

    public async Task<UsystemPdfResponse> CreateUsystemPdfParametrisiertAsync(UsystemPdfParameterRequest request)
    {
        // PostAsJsonAsync serializes the request with JsonSettings.Options, so names go out
        // camelCase and indented.
        var response = await _client.PostAsJsonAsync($"/api/v1/usysteme/usystempdf/parametrisiert", request, JsonSettings.Options);
        // Checked before the body is read, so an error reply is never parsed as
        // UsystemPdfResponse; the thrown message carries up to 500 characters of that reply.
        await EnsureSuccessWithDetailAsync(response);
        // A JSON null body becomes an InvalidOperationException instead of a null result.
        return await response.Content.ReadFromJsonAsync<UsystemPdfResponse>(JsonSettings.Options)
            ?? throw new InvalidOperationException("Die Antwort des Servers war leer.");
    }

    public async Task<List<string>> LoadLayoutsAsync()
    {
        // A null list from the server becomes an empty list, so callers can enumerate it without a
        // null check.
        return await _client.GetFromJsonAsync<List<string>>($"/api/v1/usysteme/usystempdf/layouts", JsonSettings.Options) ?? new List<string>();
    }

    public async Task<ExcelResponse> CreateUsystemExcelParametrisiertAsync(UsystemExcelRequest request)
    {
        var response = await _client.PostAsJsonAsync($"/api/v1/usysteme/usystemexcel/parametrisiert", request, JsonSettings.Options);
        await EnsureSuccessWithDetailAsync(response);
        return await response.Content.ReadFromJsonAsync<ExcelResponse>(JsonSettings.Options)
            ?? throw new InvalidOperationException("Die Antwort des Servers war leer.");
    }

    public async Task<UsystemPdfResponse> CreateWellendisplayPdfAsync(WellendisplayPdfRequest request)
    {
        var response = await _client.PostAsJsonAsync($"/api/v1/usysteme/wellendisplay", request, JsonSettings.Options);
        await EnsureSuccessWithDetailAsync(response);
        return await response.Content.ReadFromJsonAsync<UsystemPdfResponse>(JsonSettings.Options)
            ?? throw new InvalidOperationException("Die Antwort des Servers war leer.");
    }

    /// <summary>
    /// The gt13 and gt15 routes share HappyLovePdfRequest; only the path differs.
    /// </summary>
    public async Task<UsystemPdfResponse> CreateHappyLove13PdfAsync(HappyLovePdfRequest request)
    {
        var response = await _client.PostAsJsonAsync($"/api/v1/usysteme/happylove/gt13", request, JsonSettings.Options);
        await EnsureSuccessWithDetailAsync(response);
        return await response.Content.ReadFromJsonAsync<UsystemPdfResponse>(JsonSettings.Options)
            ?? throw new InvalidOperationException("Die Antwort des Servers war leer.");
    }

    public async Task<UsystemPdfResponse> CreateHappyLove15PdfAsync(HappyLovePdfRequest request)
    {
        var response = await _client.PostAsJsonAsync($"/api/v1/usysteme/happylove/gt15", request, JsonSettings.Options);
        await EnsureSuccessWithDetailAsync(response);
        return await response.Content.ReadFromJsonAsync<UsystemPdfResponse>(JsonSettings.Options)
            ?? throw new InvalidOperationException("Die Antwort des Servers war leer.");
    }

    /// <summary>
    /// Unlike its neighbours, it posts to the preisliste route and returns a PdfResponse.
    /// </summary>
    public async Task<PdfResponse> CreateGravurlisteParametrisiertAsync(GravurlisteParameterRequest request)
    {
        var response = await _client.PostAsJsonAsync($"/api/v1/preisliste/documents/gravurpreise/parametrisiert", request, JsonSettings.Options);
        await EnsureSuccessWithDetailAsync(response);
        return await response.Content.ReadFromJsonAsync<PdfResponse>(JsonSettings.Options)
            ?? throw new InvalidOperationException("Die Antwort des Servers war leer.");
    }

    /// <summary>
    /// Turns a failed response into an HttpRequestException carrying the status code and the start
    /// of the body. A successful response passes through untouched, with its content left unread
    /// for the caller.
    /// </summary>
    private static async Task EnsureSuccessWithDetailAsync(HttpResponseMessage response)
    {
        if (response.IsSuccessStatusCode)
        {
            return;
        }

        var detail = await response.Content.ReadAsStringAsync();
        // For example, a 1,200-character error page keeps its first 500 characters plus " ...",
        // while a 300-character body is kept whole.
        if (detail.Length > 500)
        {
            detail = detail.Substring(0, 500) + " ...";
        }

        // The status code is also set as the exception's StatusCode, so callers can branch on it
        // without parsing the German message.
        throw new HttpRequestException(
            $"Der Server antwortete mit {(int)response.StatusCode} ({response.ReasonPhrase}): {detail}",
            null,
            response.StatusCode);
    }
}
