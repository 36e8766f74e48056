using System.Text.Json.Nodes;

/// <summary>Portal and Usysteme: /api/v1/...</summary>
public static class UsystemeRoutes
{
    public static void MapUsysteme(this WebApplication app, Store store)
    {
    }
}
