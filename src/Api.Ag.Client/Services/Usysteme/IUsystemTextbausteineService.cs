/*
 * Declares loading and saving of one UsystemTextbaustein per laenderId, where loading can yield
 * null and saving returns no value.
 */
using Api.Ag.Client.Auth;
using Api.Core.Models.Usysteme;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Ag.Client.Services.Usysteme
{
    public interface IUsystemTextbausteineService
    {
        Task<UsystemTextbaustein?> LoadAsync(int laenderId);
        Task SaveAsync(UsystemTextbaustein data);
    }
}
