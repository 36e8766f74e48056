namespace Api.Core.Models.Preisliste;

public class ArtikelFilter
{
    public int Id { get; set; }
}
