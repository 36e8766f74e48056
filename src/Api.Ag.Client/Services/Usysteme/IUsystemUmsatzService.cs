/*
 * Declares asynchronous turnover queries for a customer number kdnr. They cover the Usysteme
 * linked to a customer, the names of all Usysteme, and turnover for one year, for a date range or
 * cumulated. A detail can also be fetched from a request model. Every result is nullable.
 */
using Api.Ag.Client.Auth;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Core.Models.RestResponse.Preisliste;
using Api.Core.Models.Usysteme;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Ag.Client.Services.Usysteme
{
    public interface IUsystemUmsatzService
    {
        Task<List<Usystem>?> LoadUsystemeFromKundeAsync(int kdnr);

        Task<List<string>?> LoadUsystemeAsync();
        Task<List<UsystemUmsatzResponse>?> LoadUmsatzKundeAsync(int kdnr, int year);
        /// <summary>
        /// Takes the range as separate year, month and day parts, while the DateTime overload below
        /// carries it as two values.
        /// </summary>
        Task<List<UsystemUmsatzResponse>?> LoadUmsatzKundeDateRangeAsync(int kdnr, int startYear, int startMonth, int startDay, int endYear, int endMonth, int endDay);
        Task<List<UsystemUmsatzResponse>?> LoadUmsatzKundeDateRangeAsync(int kdnr, DateTime startDate, DateTime endDate);
        Task<List<UsystemUmsatzResponse>?> LoadUmsatzKundeKumuliertAsync(int kdnr);
        /// <summary>
        /// This overload adds a years count to the cumulative query.
        /// </summary>
        Task<List<UsystemUmsatzResponse>?> LoadUmsatzKundeKumuliertAsync(int kdnr, int years);

        Task<UsystemUmsatzResponseDetail?> LoadUmsatzKundeSystemAsync(UsystemUmsatzRequest usystemUmsatzRequest);
    }
}
