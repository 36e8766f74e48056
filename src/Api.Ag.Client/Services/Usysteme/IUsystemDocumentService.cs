/*
 * Declares asynchronous document generation for Usysteme, covering Photokarten PDFs and images,
 * Usystem PDFs and Excel files, Wellendisplay and HappyLove PDFs, and Gravurliste PDFs, plus a
 * lookup of layout names. Every method returns a nullable result, so each caller must handle null.
 */
using Api.Ag.Client.Auth;
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestRequests.Documents;
using Api.Core.Models.RestResponse;
using Duende.AccessTokenManagement;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Ag.Client.Services.Usysteme
{
    public interface IUsystemDocumentService
    {
        Task<PhotokartenPdfResponse?> CreatePhotokartenPdfAsync(UsystemPreislistenDocumentRequest data);
        /// <summary>
        /// The single and multi variants share PhotokartenPdfResponse, so their results can be
        /// handled alike.
        /// </summary>
        Task<PhotokartenPdfResponse?> CreatePhotokartenPdfMultiAsync(MultiPhotokartenRequest data);
        /// <summary>
        /// Takes the same request type as CreatePhotokartenPdfAsync but returns an image response
        /// instead of a PDF.
        /// </summary>
        Task<PhotokarteImageResponse?> CreatePhotokartenImageAsync(UsystemPreislistenDocumentRequest request);
        Task<UsystemPdfResponse?> CreateUsystemPdfAsync(UsystemPdfPreislisteRestRequest request);
        Task<UsystemPdfResponse?> CreateUsystemPdfMuliAsync(MultiUsystemPdfRequest request);
        Task<UsystemPdfResponse?> CreateUsystemPdfParametrisiertAsync(UsystemPdfParameterRequest request);
        /// <summary>
        /// The list itself is nullable, so null and an empty list may both need handling.
        /// </summary>
        Task<List<string>?> LoadLayoutsAsync();
        /// <summary>
        /// This is the only Excel producer here, and it returns an ExcelResponse rather than a PDF
        /// type.
        /// </summary>
        Task<ExcelResponse?> CreateUsystemExcelParametrisiertAsync(UsystemExcelRequest request);
        Task<UsystemPdfResponse?> CreateWellendisplayPdfAsync(WellendisplayPdfRequest request);
        /// <summary>
        /// Both HappyLove methods take the same request type, so the method called decides which
        /// variant is produced.
        /// </summary>
        Task<UsystemPdfResponse?> CreateHappyLove13PdfAsync(HappyLovePdfRequest request);
        Task<UsystemPdfResponse?> CreateHappyLove15PdfAsync(HappyLovePdfRequest request);
        /// <summary>
        /// Returns the general PdfResponse rather than UsystemPdfResponse.
        /// </summary>
        Task<PdfResponse?> CreateGravurlisteParametrisiertAsync(GravurlisteParameterRequest request);
    }
}
