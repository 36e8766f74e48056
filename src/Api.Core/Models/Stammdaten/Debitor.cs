namespace Api.Core.Models.Stammdaten;

public class Debitor
{
    public int Kdnr { get; set; }
}
