using System.Text.Json.Nodes;

/// <summary>Stammdaten: /api/v1/...</summary>
public static class StammdatenRoutes
{
    public static void MapStammdaten(this WebApplication app, Store store)
    {
    }
}
