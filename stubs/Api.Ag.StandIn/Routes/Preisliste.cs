using System.Text.Json.Nodes;

/// <summary>Preisliste and Photokarten: /api/v1/...</summary>
public static class PreislisteRoutes
{
    public static void MapPreisliste(this WebApplication app, Store store)
    {
    }
}
