/*
 * Wraps one nullable string, Value, which is null until it is set.
 */
namespace Api.Core.Models.Modifikator.RestRequests;

public class SimpleStringRequest
{
    public string? Value { get; set; }
}
