/*
 * Shared serializer options: camelCase names on write, case-insensitive matching on read, and
 * indented output.
 */
using System.Text.Json;

namespace Api.Ag.Client.Settings;

public static class JsonSettings
{
    public static readonly JsonSerializerOptions Options = new JsonSerializerOptions
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        PropertyNameCaseInsensitive = true,
        WriteIndented = true,
    };
}
