/*
 * Carries a single bool Succeeded, which is false unless set or deserialized.
 */
namespace Api.Core.Models.Wrapper;

public class Result
{
    public bool Succeeded { get; set; }
}
