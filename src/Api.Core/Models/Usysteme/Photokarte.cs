namespace Api.Core.Models.Usysteme;

public class Photokarte
{
    public int Id { get; set; }
}
