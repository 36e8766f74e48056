using System.Text.Json.Nodes;

/// <summary>DSGVO, profile images and Gravur videos: /api/v1/...</summary>
public static class WeitereRoutes
{
    public static void MapWeitere(this WebApplication app, Store store)
    {
    }
}
