/*
 * Exposes OData functions over analyses, folders and files. Each function resolves an entity by
 * key through the shared EntModel context and passes it to EntApi, which builds the path, options,
 * PMML, Java, C#, WSDL or inputs that are returned. Text results go through TextResponse as UTF-8
 * with a fixed media type. Uploads arrive as multipart parts named data, meta and folder. The new
 * file takes its ID from the CSDOCRN counter inside a transaction and is linked to the target
 * folder and the calling user.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Formatting;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.OData;
using System.Web.OData.Extensions;
using System.Web.OData.Routing;
using EntLite.Api;
using EntLite.Authentication.Filters;
using EntLite.Models;
using File = EntLite.Models.File;

namespace EntLite.Controllers
{
  /// <summary>
  /// Every action requires an authenticated caller, and PostFile relies on User.Identity.Name to
  /// find the uploading user.
  /// </summary>
  [System.Web.Http.Authorize]
  public class EntController : ODataController
  {
    /// <summary>
    /// Created on first use, so a request that never touches Api or DbContext allocates nothing,
    /// and Dispose only has work when this is set.
    /// </summary>
    EntApi api;
    EntApi Api { 
      get { 
        if (api == null)
          api = new EntApi(); 
        return api;
      }
    }
    /// <summary>
    /// All queries go through the EntApi's own context, so entities loaded here are tracked by the
    /// same context EntApi works with.
    /// </summary>
    EntModel DbContext { get { return Api.Context; } }

    [HttpGet]
    [ODataRoute("Analyses({key})/EntLite.Models.Path")]
    [ODataRoute("BoomiModels({key})/EntLite.Models.Path")]
    public IHttpActionResult Path([FromODataUri] int key)
    {
      // Folders are loaded eagerly so Api.Path has the folder links of the analysis to build its
      // path from.
      var target = DbContext.Analyses.Include("Folders").
        SingleOrDefault(t => t.ID == key);
      if (target == null)
        return NotFound();
      return Ok(Api.Path(target));
    }

    [HttpGet]
    [ODataRoute("Folders({key})/EntLite.Models.Path")]
    public IHttpActionResult FolderPath([FromODataUri] int key)
    {
      var target = DbContext.Folders.SingleOrDefault(t => t.FolderID == key);
      return Ok(Api.Path(target));
    }

    /// <summary>
    /// The parameterless HttpResponseMessage constructor gives status 200, so callers only supply
    /// the body and its media type.
    /// </summary>
    protected HttpResponseMessage TextResponse(string s, string mediaType="text/plain")
    {
      HttpResponseMessage r = new HttpResponseMessage();
      r.Content = new StringContent(s, System.Text.Encoding.UTF8, mediaType);
      return r;
    }

    [HttpGet]
    [ODataRoute("Analyses({key})/EntLite.Models.Options")]
    [ODataRoute("BoomiModels({key})/EntLite.Models.Options")]
    public HttpResponseMessage Options([FromODataUri] int key)
    {
      // Option is loaded eagerly because Api.Options builds its XML from it.
      var target = DbContext.Analyses.Include("Option").
        SingleOrDefault(t => t.ID == key);
      if (target == null)
        return new HttpResponseMessage(HttpStatusCode.NotFound);
      string file = Api.Options(target);
      return TextResponse(file, "text/xml");
    }

    /// <summary>
    /// PMML, Java, Csharp and WSDL share one pattern: 404 when no analysis has the key, otherwise
    /// the text EntApi generates, with a fixed media type.
    /// </summary>
    [HttpGet]
    [ODataRoute("Analyses({key})/EntLite.Models.PMML")]
    [ODataRoute("BoomiModels({key})/EntLite.Models.PMML")]
    public HttpResponseMessage PMML([FromODataUri] int key)
    {
      var target = DbContext.Analyses.SingleOrDefault(t => t.ID == key);
      if (target == null)
        return new HttpResponseMessage(HttpStatusCode.NotFound);
      string file = Api.PMML(target);
      return TextResponse(file, "text/xml");
    }

    [HttpGet]
    [ODataRoute("Analyses({key})/EntLite.Models.Java")]
    [ODataRoute("BoomiModels({key})/EntLite.Models.Java")]
    public HttpResponseMessage Java([FromODataUri] int key)
    {
      var target = DbContext.Analyses.SingleOrDefault(t => t.ID == key);
      if (target == null)
        return new HttpResponseMessage(HttpStatusCode.NotFound);
      string file = Api.Java(target);
      return TextResponse(file, "text/plain");
    }

    [HttpGet]
    [ODataRoute("Analyses({key})/EntLite.Models.Csharp")]
    [ODataRoute("BoomiModels({key})/EntLite.Models.Csharp")]
    public HttpResponseMessage Csharp([FromODataUri] int key)
    {
      Analysis target = DbContext.Analyses.SingleOrDefault(t => t.ID == key);
      if (target == null)
        return new HttpResponseMessage(HttpStatusCode.NotFound);
      string file = Api.Csharp(target);
      return TextResponse(file, "text/plain");
    }

    [HttpGet]
    [ODataRoute("Analyses({key})/EntLite.Models.WSDL")]
    [ODataRoute("BoomiModels({key})/EntLite.Models.WSDL")]
    public HttpResponseMessage WSDL([FromODataUri] int key)
    {
      var target = DbContext.Analyses.SingleOrDefault(t => t.ID == key);
      if (target == null)
        return new HttpResponseMessage(HttpStatusCode.NotFound);
      return TextResponse(Api.WSDL(target), "text/plain");
    }

    [HttpGet]
    [ODataRoute("Analyses({key})/EntLite.Models.Inputs")]
    [ODataRoute("BoomiModels({key})/EntLite.Models.Inputs")]
    public HttpResponseMessage Inputs([FromODataUri] int key)
    {
      // Content is loaded eagerly because Api.Inputs builds its XML from it.
      Analysis target = DbContext.Analyses.Include("Content").SingleOrDefault(t => t.ID == key);
      if (target == null)
        return new HttpResponseMessage(HttpStatusCode.NotFound);
      string file = Api.Inputs(target);
      return TextResponse(file, "text/xml");
    }

    [HttpGet]
    [ODataRoute("Analyses/EntLite.Models.FilteredByFunction")]
    [ODataRoute("BoomiModels/EntLite.Models.FilteredByFunction")]
    public IHttpActionResult FilteredByFunction()
    {
      // The whole Analyses set is handed over, and EntApi decides which analyses are returned.
      var analyses = Api.FilteredByFunction(DbContext.Analyses);
      return Ok(analyses);
    }

    [HttpGet]
    [ODataRoute("Files/EntLite.Models.FindFile(path={path})")]
    public IHttpActionResult FindFile([FromODataUri] string path)
    {
      // The path is resolved by EntApi against the Files set; null maps to 404.
      var file = Api.FindFile(DbContext.Files, path);
      if (file == null)
        return this.NotFound();
      return this.Ok(file);
    }

    [HttpGet]
    [ODataRoute("Files({key})/$value")]
    public HttpResponseMessage GetFileData([FromODataUri] int key)
    {
      // Data is the related blob row, and its Data property holds the bytes streamed back.
      var file = DbContext.Files.Include("Data").SingleOrDefault(t => t.ID == key);
      if (file == null)
        return new HttpResponseMessage(HttpStatusCode.NotFound);
      var result = new HttpResponseMessage(HttpStatusCode.OK);
      result.Content = new StreamContent(new MemoryStream(file.Data.Data));
      result.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
      result.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment");
      // For example, Name "report" and Type "pdf" give the download name "report.pdf".
      result.Content.Headers.ContentDisposition.FileName = file.Name + "." + file.Type;
      return result;
    }

    [HttpGet]
    [ODataRoute("Analyses/EntLite.Models.InFolder(n = {n})")]
    public IHttpActionResult InFolder(int n)
    {
      var analyses = Api.InFolder(DbContext.Analyses, n);
      return this.Ok(analyses);
    }

    [HttpPost]
    [ODataRoute("Files")]
    public IHttpActionResult PostFile()
    {
      // Reads the multipart body on a thread-pool task and blocks on Result until every part is
      // buffered.
      var task = Task.Run(async () => await Request.Content.ReadAsMultipartAsync());
      var provider = task.Result;

      // Parts are matched by their Content-Disposition name with quotes removed, because the names
      // arrive quoted.
      HttpContent data = provider.Contents.FirstOrDefault(c =>
        c.Headers.ContentDisposition.Name.Replace("\"", "") == "data");
      // A data part without a file name counts as missing data.
      if (data == null || data.Headers.ContentDisposition.FileName.Length == 0)
        throw new Exception("No binary data in the data payload");

      // The modification date comes from the part header when present, otherwise from the current
      // time.
      DateTimeOffset modified = data.Headers.ContentDisposition.ModificationDate 
        ?? DateTimeOffset.Now;
      string fileName = data.Headers.ContentDisposition.FileName.Replace("\"", "");
      // For example, "\"model.xml\"" becomes fileName "model.xml", name "model" and type "xml",
      // because Trim removes the leading dot of the extension.
      string name = System.IO.Path.GetFileNameWithoutExtension(fileName);
      string type = System.IO.Path.GetExtension(fileName).Trim(new char[] { '.' });

      File file = new File { 
        Name = name,
        Type = type,
        Modified = modified.DateTime
      };

      // An optional meta part is read as a File. Its non-null Description, Name and Type override
      // the values taken from the file name.
      HttpContent meta = provider.Contents.FirstOrDefault(c =>
        c.Headers.ContentDisposition.Name.Replace("\"", "") == "meta");
      if (meta != null)
      {
        File m = meta.ReadAsAsync<File>().Result;
        if (m.Description != null)
          file.Description = m.Description;
        if (m.Name != null)
          file.Name = m.Name;
        if (m.Type != null)
          file.Type = m.Type;
        // Only the first folder ID in the meta part is used; Single throws if no folder has that
        // ID.
        if (m.Folders.Count > 0)
        {
          int folderID = m.Folders.First().FolderID;
          var folder = DbContext.Folders.Where(fo => fo.FolderID == folderID).Single();
          file.Folders.Add(folder);
        }
      }

      // The folder part carries a path string, which Api.FindFolder resolves; an unknown path
      // throws before any database change.
      HttpContent folderData = provider.Contents.FirstOrDefault(c =>
        c.Headers.ContentDisposition.Name.Replace("\"", "") == "folder");
      string path = folderData.ReadAsStringAsync().Result;
      Folder f = Api.FindFolder(path);
      if (f == null)
        throw new Exception("No such folder: " + path);
      // The counter bump and the insert share one transaction, so an exception before Commit rolls
      // both back when the transaction is disposed.
      using (var tx = DbContext.Database.BeginTransaction())
      {
        // The counter is incremented and then read back, so the file gets the new value: MAXNO 41
        // becomes 42 and file.ID is 42, and a NULL MAXNO becomes 1.
        DbContext.Database.ExecuteSqlCommand("UPDATE CSDOCRN SET MAXNO = COALESCE(MAXNO, 0) + 1");
        int? maxno = DbContext.Database.
            SqlQuery<int?>("SELECT MAXNO FROM CSDOCRN").
            SingleOrDefault();
        int n = maxno ?? 1;
        file.ID = n;
        file.FLG1 = 0;
        file.FLG2 = 0;
        file.Folders.Add(f);
        // The uploader is the user whose name equals the identity name exactly; Single throws if
        // there is no such user.
        file.Users.Add(
          DbContext.Users.
            Where(u => u.Name == User.Identity.Name).Single());
        // The blob row shares the file's ID, which ties it to the file.
        file.Data = new FileData { 
          FileID = file.ID,
          Data = data.ReadAsByteArrayAsync().Result
        };
        // An empty body throws inside the transaction, so the counter increment above is rolled
        // back too.
        if (file.Data.Data.Length == 0)
          throw new Exception("Empty binary data in the data payload");
        DbContext.Files.Add(file);
        DbContext.SaveChanges();
        tx.Commit();
      }
      return Ok(file);
    }

    /// <summary>
    /// The EntApi is disposed only if some action created it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (api != null)
        {
          api.Dispose();
        }
      }

      base.Dispose(disposing);
    }

  }
}
