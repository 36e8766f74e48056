/*
 * Contract for ring profile images: fetch the default creation settings and create an image from a
 * request.
 */
using Api.Core.Models.Ringprofil;
using Api.Core.Models.RestRequests.Ringprofil;
using Api.Core.Models.RestResponse.Ringprofil;

namespace Api.Ag.Client.Services
{
    public interface IProfilImageService
    {
        Task<ProfilImageCreateSettings> GetDefaultSettingsAsync();
        Task<ProfilImageResponse> CreateImageAsync(ProfilImageRequest request);
    }
}
