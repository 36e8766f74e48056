using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.Modifikator.Dto;
using Api.Core.Models.Modifikator.Dto.Artikel;
using Api.Core.Models.Modifikator.Dto.Varianten;
using Api.Core.Models.Modifikator.RestRequests;
using Api.Core.Models.Modifikator.RestResponse;

namespace Api.Ag.Client.Services.Modifikator
{
    /// <summary>
    /// The modifikator service interface.
    /// </summary>
    public interface IModifikatorService
    {

        /// <summary>
        /// Loads the artikel asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;ArtikelDto&gt;.</returns>
        Task<ArtikelDto> LoadArtikelAsync(int id);



        /// <summary>
        /// Loads the artikel simple asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;ArtikelDto&gt;.</returns>
        Task<ArtikelDto> LoadArtikelSimpleAsync(int id);


        /// <summary>
        /// Loads the artikel for price list asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;ArtikelDto&gt;.</returns>
        Task<ArtikelDto> LoadArtikelForPreislisteAsync(int id);



        /// <summary>
        /// Loads the artikel from artnr asynchronous.
        /// </summary>
        /// <param name="artikelnummer">The artikelnummer.</param>
        /// <returns>Task&lt;ArtikelDto&gt;.</returns>
        Task<ArtikelDto> LoadArtikelFromArtnrAsync(string artikelnummer);



        /// <summary>
        /// Loads the artikel from artnr simple asynchronous.
        /// </summary>
        /// <param name="artikelnummer">The artikelnummer.</param>
        /// <returns>Task&lt;ArtikelDto&gt;.</returns>
        Task<ArtikelDto> LoadArtikelFromArtnrSimpleAsync(string artikelnummer);


        /// <summary>
        /// Loads the artikel from file identifier asynchronous.
        /// </summary>
        /// <param name="fileId">The file identifier.</param>
        /// <returns>Task&lt;ArtikelDto&gt;.</returns>
        Task<ArtikelDto> LoadArtikelFromFileIdAsync(int fileId);



        /// <summary>
        /// Checks if artikel exists asynchronous.
        /// </summary>
        /// <param name="artikelnummer">The artikelnummer.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> CheckIfArtikelExistsAsync(string artikelnummer);



        /// <summary>
        /// Lists the artikel asynchronous.
        /// </summary>
        /// <returns>Task&lt;List&lt;ModifizierbareArtikelResponse&gt;&gt;.</returns>
        Task<List<ModifizierbareArtikelResponse>> ListArtikelAsync();


        /// <summary>
        /// Lists the artikel active asynchronous.
        /// </summary>
        /// <returns>Task&lt;List&lt;ModifizierbareArtikelResponse&gt;&gt;.</returns>
        Task<List<ModifizierbareArtikelResponse>> ListArtikelActiveAsync();



        /// <summary>
        /// Creates the confi artikel asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;CreateConfiArtikelRequest&gt;.</returns>
        Task<CreateConfiArtikelRequest> CreateConfiArtikelAsync(CreateConfiArtikelRequest request);


        /// <summary>
        /// Saves the artikel asynchronous.
        /// </summary>
        /// <param name="artikel">The artikel.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> SaveArtikelAsync(ArtikelDto artikel);




        /// <summary>
        /// Deletes the artikel asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteArtikelAsync(int id);



        /// <summary>
        /// Loads the variante asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;VarianteDto&gt;.</returns>
        Task<VarianteDto> LoadVarianteAsync(int id);



        /// <summary>
        /// Determines whether [is file in use asynchronous] [the specified fileid].
        /// </summary>
        /// <param name="fileid">The fileid.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> IsFileInUseAsync(int fileid);


        /// <summary>
        /// Creates the variante asynchronous.
        /// </summary>
        /// <param name="variante">The variante.</param>
        /// <returns>Task&lt;VarianteDto&gt;.</returns>
        Task<VarianteDto> CreateVarianteAsync(VarianteDto variante);



        /// <summary>
        /// Updates the variante asynchronous.
        /// </summary>
        /// <param name="variante">The variante.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> UpdateVarianteAsync(VarianteDto variante);



        /// <summary>
        /// Deletes the variante asynchronous.
        /// </summary>
        /// <param name="variantid">The variantid.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteVarianteAsync(int variantid);



        /// <summary>
        /// Imports the artikel asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;ArtikelDto&gt;.</returns>
        Task<ArtikelDto> ImportArtikelAsync(ImportArtikelDataRequest request);


        /// <summary>
        /// Loads the oberflaechen configs asynchronous.
        /// </summary>
        /// <returns>Task&lt;List&lt;OberflaechenConfigDto&gt;&gt;.</returns>
        Task<List<OberflaechenConfigDto>> LoadOberflaechenConfigsAsync();



        /// <summary>
        /// Loads the oberflaechen configuration by identifier asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;OberflaechenConfigDto&gt;.</returns>
        Task<OberflaechenConfigDto> LoadOberflaechenConfigByIdAsync(int id);



        /// <summary>
        /// Saves the oberflaechen configuration.
        /// </summary>
        /// <param name="cfg">The CFG.</param>
        /// <returns>Task&lt;OberflaechenConfigDto&gt;.</returns>
        Task<OberflaechenConfigDto> SaveOberflaechenConfig(OberflaechenConfigDto cfg);


        /// <summary>
        /// Loads the profile groups asynchronous.
        /// </summary>
        /// <returns>Task&lt;List&lt;ProfileGroupDto&gt;&gt;.</returns>
        Task<List<ProfileGroupDto>> LoadProfileGroupsAsync();



        /// <summary>
        /// Creates the profile group asynchronous.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>Task&lt;ProfileGroupDto&gt;.</returns>
        Task<ProfileGroupDto> CreateProfileGroupAsync(ProfileGroupDto dto);



        /// <summary>
        /// Deletes the profile group asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteProfileGroupAsync(int id);



        /// <summary>
        /// Loads the profile group items asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;List&lt;ProfileGroupItemDto&gt;&gt;.</returns>
        Task<List<ProfileGroupItemDto>> LoadProfileGroupItemsAsync(int id);



        /// <summary>
        /// Saves the profile group item asynchronous.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>Task&lt;ProfileGroupItemDto&gt;.</returns>
        Task<ProfileGroupItemDto> SaveProfileGroupItemAsync(ProfileGroupItemDto dto);



        /// <summary>
        /// Deletes the profile group item asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteProfileGroupItemAsync(int id);


        /// <summary>
        /// Exists the profile group asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> ExistProfileGroupAsync(SimpleStringRequest request);



        /// <summary>
        /// Adds the fassung to artikel asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;ArtikelFassungDto&gt;.</returns>
        Task<ArtikelFassungDto> AddFassungToArtikelAsync(ArtikelFassungDto request);



        /// <summary>
        /// Deletes the artikel fassung asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteArtikelFassungAsync(int id);



        /// <summary>
        /// Saves the artikel fassung asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;ArtikelFassungDto&gt;.</returns>
        Task<ArtikelFassungDto> SaveArtikelFassungAsync(ArtikelFassungDto request);


        /// <summary>
        /// Adds the stein to fassung asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;ArtikelSteinDto&gt;.</returns>
        Task<ArtikelSteinDto> AddSteinToFassungAsync(ArtikelSteinDto request);


        /// <summary>
        /// Saves the artikel stein asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;ArtikelSteinDto&gt;.</returns>
        Task<ArtikelSteinDto> SaveArtikelSteinAsync(ArtikelSteinDto request);


        /// <summary>
        /// Deletes the artikel stein asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteArtikelSteinAsync(int id);



        /// <summary>
        /// Adds the fassung to variante asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;VariantFassungDto&gt;.</returns>
        Task<VariantFassungDto> AddFassungToVarianteAsync(VariantFassungDto request);



        /// <summary>
        /// Deletes the variant fassung asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteVariantFassungAsync(int id);



        /// <summary>
        /// Saves the variant fassung asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;VariantFassungDto&gt;.</returns>
        Task<VariantFassungDto> SaveVariantFassungAsync(VariantFassungDto request);



        /// <summary>
        /// Adds the stein to variant fassung asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;VariantSteinDto&gt;.</returns>
        Task<VariantSteinDto> AddSteinToVariantFassungAsync(VariantSteinDto request);



        /// <summary>
        /// Saves the variant stein asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;VariantSteinDto&gt;.</returns>
        Task<VariantSteinDto> SaveVariantSteinAsync(VariantSteinDto request);


        /// <summary>
        /// Deletes the variant stein asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteVariantSteinAsync(int id);



        /// <summary>
        /// Adds the kerbe to artikel asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;ArtikelKerbeDto&gt;.</returns>
        Task<ArtikelKerbeDto> AddKerbeToArtikelAsync(ArtikelKerbeDto request);


        /// <summary>
        /// Saves the artikel kerbe asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;ArtikelKerbeDto&gt;.</returns>
        Task<ArtikelKerbeDto> SaveArtikelKerbeAsync(ArtikelKerbeDto request);


        /// <summary>
        /// Deletes the artikel kerbe asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteArtikelKerbeAsync(int id);



        /// <summary>
        /// Adds the kerbe to variante asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;VariantKerbeDto&gt;.</returns>
        Task<VariantKerbeDto> AddKerbeToVarianteAsync(VariantKerbeDto request);



        /// <summary>
        /// Saves the variant kerbe asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;VariantKerbeDto&gt;.</returns>
        Task<VariantKerbeDto> SaveVariantKerbeAsync(VariantKerbeDto request);


        /// <summary>
        /// Deletes the variant kerbe asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteVariantKerbeAsync(int id);


        /// <summary>
        /// Deletes the file asynchronous.
        /// </summary>
        /// <param name="fileId">The file identifier.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteFileAsync(int fileId);



        /// <summary>
        /// Adds the file to artikel asynchronous.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="artikelId">The artikel identifier.</param>
        /// <returns>Task&lt;FileDto&gt;.</returns>
        Task<FileDto> AddFileToArtikelAsync(FileDto file, int artikelId);



        /// <summary>
        /// Adds the file to variante asynchronous.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="variantid">The variantid.</param>
        /// <returns>Task&lt;FileDto&gt;.</returns>
        Task<FileDto> AddFileToVarianteAsync(FileDto file, int variantid);



        /// <summary>
        /// Deletes the variant file asynchronous.
        /// </summary>
        /// <param name="fileid">The fileid.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteVariantFileAsync(int fileid);


        /// <summary>
        /// Adds the render file to artikel asynchronous.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="artikelid">The artikelid.</param>
        /// <returns>Task&lt;ArtikelRenderFileModelDto&gt;.</returns>
        Task<ArtikelRenderFileModelDto> AddRenderFileToArtikelAsync(ArtikelRenderFileModelDto file, int artikelid);



        /// <summary>
        /// Deletes the render file asynchronous.
        /// </summary>
        /// <param name="fileid">The fileid.</param>
        /// <param name="artikelid">The artikelid.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteRenderFileAsync(int fileid, int artikelid);


        /// <summary>
        /// Adds the scheibe to artikel asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;ArtikelScheibeDto&gt;.</returns>
        Task<ArtikelScheibeDto> AddScheibeToArtikelAsync(ArtikelScheibeDto request);


        /// <summary>
        /// Deletes the artikel scheibe asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteArtikelScheibeAsync(int id);


        /// <summary>
        /// Saves the artikel scheibe asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;ArtikelScheibeDto&gt;.</returns>
        Task<ArtikelScheibeDto> SaveArtikelScheibeAsync(ArtikelScheibeDto request);



        /// <summary>
        /// Adds the scheibe to variante asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;VariantScheibeDto&gt;.</returns>
        Task<VariantScheibeDto> AddScheibeToVarianteAsync(VariantScheibeDto request);



        /// <summary>
        /// Saves the variant scheibe asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;VariantScheibeDto&gt;.</returns>
        Task<VariantScheibeDto> SaveVariantScheibeAsync(VariantScheibeDto request);


        /// <summary>
        /// Deletes the variant scheibe asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteVariantScheibeAsync(int id);



        /// <summary>
        /// Loads the facon preise asynchronous.
        /// </summary>
        /// <returns>Task&lt;List&lt;VariantFaconDto&gt;&gt;.</returns>
        Task<List<VariantFaconDto>> LoadFaconPreiseAsync();



        /// <summary>
        /// Saves the facon preis asynchronous.
        /// </summary>
        /// <param name="facon">The facon.</param>
        /// <returns>Task&lt;VariantFaconDto&gt;.</returns>
        Task<VariantFaconDto> SaveFaconPreisAsync(VariantFaconDto facon);


        /// <summary>
        /// Deletes the facon preis asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        Task<bool> DeleteFaconPreisAsync(int id);




    }
}
