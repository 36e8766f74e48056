using System.Text.Json.Nodes;

/// <summary>Modifikator: /api/v1/modifikator/...</summary>
public static class ModifikatorRoutes
{
    public static void MapModifikator(this WebApplication app, Store store)
    {
    }
}
