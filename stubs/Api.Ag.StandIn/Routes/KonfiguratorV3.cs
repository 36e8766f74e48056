using System.Text.Json.Nodes;

/// <summary>Konfigurator V3: /api/v3/konfigurator/...</summary>
public static class KonfiguratorV3Routes
{
    public static void MapKonfiguratorV3(this WebApplication app, Store store)
    {
    }
}
