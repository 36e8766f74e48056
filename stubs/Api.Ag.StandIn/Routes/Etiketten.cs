using System.Text.Json.Nodes;

/// <summary>Etiketten: /api/v1/etiketten/...</summary>
public static class EtikettenRoutes
{
    public static void MapEtiketten(this WebApplication app, Store store)
    {
    }
}
