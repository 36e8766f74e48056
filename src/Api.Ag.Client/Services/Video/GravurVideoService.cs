/*
 * Streams and uploads the video for one aufnr and pos pair through an injected HttpClient. The
 * download returns the response stream, which the caller then owns. The upload sends a local file
 * as multipart form data and reports success as a bool.
 */
using Api.Core.Models.RestResponse;
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;

namespace Api.Ag.Client.Services.Video;

public class GravurVideoService : IGravurVideoService
{
    private readonly ILogger<GravurVideoService> _logger;
    private readonly HttpClient _client;

    public GravurVideoService(ILogger<GravurVideoService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("GravurVideoService created.");
    }

    public async Task<Stream?> GetVideoAsync(int aufnr, int pos)
    {
        // GetStreamAsync throws on a non-success status, so a failed download surfaces as
        // HttpRequestException rather than null.
        return await _client.GetStreamAsync($"/api/v1/video/stream/{aufnr}/{pos}");
    }

    public async Task<bool> SaveVideoAsync(int aufnr, int pos, string filename)
    {
        using var content = new MultipartFormDataContent();
        // File.OpenRead throws if the file is missing, and the stream stays open until the post
        // completes.
        await using var fileStream = File.OpenRead(filename);
        var streamContent = new StreamContent(fileStream);
        // The part is labelled video/mp4 whatever the file's extension, and it is sent under the
        // form field "file" with the bare file name.
        streamContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("video/mp4");
        content.Add(streamContent, "file", Path.GetFileName(filename));
        var response = await _client.PostAsync($"/api/v1/video/upload/{aufnr}/{pos}", content);
        return response.IsSuccessStatusCode;
    }
}
