/*
 * Holds a single bool Success, which is false unless set or deserialized.
 */
namespace Api.Core.Models;

public class SuccessModel
{
    public bool Success { get; set; }
}
