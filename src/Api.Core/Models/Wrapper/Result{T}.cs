/*
 * Pairs a bool Succeeded with nullable Data of type T.
 */
namespace Api.Core.Models.Wrapper;

public class Result<T>
{
    public bool Succeeded { get; set; }
    public T? Data { get; set; }
}
