/*
 * Defines a plain model class whose only data is a settable integer ID.
 */
namespace Api.Core.Models.Etiketten;

public class EtikettenConfig
{
    public int ID { get; set; }
}
