using System.Net;
using System.Net.Http;
using System.Text;
using Xunit;

namespace EntLite.Tests
{
    [Collection("server")]
    public class ApiTests
    {
        readonly Server server;
        public ApiTests(Server server) { this.server = server; }

        HttpResponseMessage Send(string method, string path, string json = null, string user = "alice", string password = "secret")
        {
            var request = new HttpRequestMessage(new HttpMethod(method), server.Url + path);
            if (json != null) request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            return Server.Client(user, password).SendAsync(request).Result;
        }

        string Get(string path)
        {
            var response = Send("GET", path);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void RequestWithoutCredentialsIsRefused()
        {
            var response = Send("GET", "Users", user: null);
            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
            Assert.Equal("Basic", Assert.Single(response.Headers.WwwAuthenticate).Scheme);
        }

        [Fact]
        public void RequestWithWrongPasswordIsRefused()
        {
            Assert.Equal(HttpStatusCode.Unauthorized, Send("GET", "Users", user: "alice", password: "wrong").StatusCode);
        }

        [Fact]
        public void UsersCreateUpdateReadDelete()
        {
            Assert.Equal(HttpStatusCode.Created, Send("POST", "Users", "{\"ID\":3,\"Name\":\"carol\",\"Description\":\"Carol C\"}").StatusCode);
            Assert.Equal(HttpStatusCode.NoContent, Send("PATCH", "Users(3)", "{\"Description\":\"Carol D\"}").StatusCode);
            Assert.Contains("\"Description\":\"Carol D\"", Get("Users(3)"));
            Assert.Equal(HttpStatusCode.NoContent, Send("DELETE", "Users(3)").StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, Send("GET", "Users(3)").StatusCode);
        }

        [Fact]
        public void FoldersCreateRenameAndFolderPath()
        {
            Assert.Equal(HttpStatusCode.Created, Send("POST", "Folders", "{\"FolderID\":10,\"Name\":\"New\",\"ParentID\":2}").StatusCode);
            Assert.Equal(HttpStatusCode.NoContent, Send("PATCH", "Folders(10)", "{\"Name\":\"Renamed\"}").StatusCode);
            Assert.Contains("\"value\":\"/Docs/Renamed\"", Get("Folders(10)/EntLite.Models.Path"));
            // A slash inside a name is doubled.
            Assert.Contains("\"value\":\"/Models/a//b\"", Get("Folders(3)/EntLite.Models.Path"));
            Assert.Equal(HttpStatusCode.NoContent, Send("DELETE", "Folders(10)").StatusCode);
        }

        [Fact]
        public void AnalysesShowOnlyTheCallersAnalysesInFolders()
        {
            var list = Get("Analyses");
            Assert.Contains("\"Name\":\"Tree model\"", list);
            Assert.Contains("\"Name\":\"GLZ model\"", list);      // through alice's group
            Assert.DoesNotContain("Bob only", list);
            Assert.DoesNotContain("Loose", list);                 // in no folder
            Assert.Equal(HttpStatusCode.NotFound, Send("GET", "Analyses(4)").StatusCode);
            Assert.Equal(HttpStatusCode.Created, Send("POST", "Analyses", "{\"ID\":7,\"Name\":\"Posted\",\"Type\":\"SVB\"}").StatusCode);
            Assert.Equal(HttpStatusCode.NoContent, Send("PATCH", "Analyses(2)", "{\"Description\":\"changed\"}").StatusCode);
            Assert.Equal(HttpStatusCode.NoContent, Send("DELETE", "Analyses(6)").StatusCode);
        }

        [Fact]
        public void SettingsCreateUpdateFilterDelete()
        {
            const string key = "Settings(Group='Server',Section='General',Name='Port',SEQNO=1)";
            Assert.Equal(HttpStatusCode.Created, Send("POST", "Settings", "{\"Group\":\"Server\",\"Section\":\"General\",\"Name\":\"Port\",\"SEQNO\":1,\"Value\":\"8081\"}").StatusCode);
            Assert.Equal(HttpStatusCode.NoContent, Send("PATCH", key, "{\"Value\":\"9090\"}").StatusCode);
            Assert.Contains("\"Value\":\"9090\"", Get("Settings?$filter=Name eq 'Port'"));
            Assert.Equal(HttpStatusCode.NoContent, Send("DELETE", key).StatusCode);
        }

        [Fact]
        public void FilesUpdateAndContent()
        {
            Assert.Equal(HttpStatusCode.NoContent, Send("PATCH", "Files(1)", "{\"Description\":\"Patched\"}").StatusCode);
            Assert.Contains("\"Description\":\"Patched\"", Get("Files(1)"));
            var value = Send("GET", "Files(1)/$value");
            Assert.Equal("readme.txt", value.Content.Headers.ContentDisposition.FileName);
            Assert.Equal("hello enterprise", value.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void AnalysisPath()
        {
            Assert.Contains("\"value\":\"/Models/Tree model\"", Get("Analyses(1)/EntLite.Models.Path"));
        }

        [Fact]
        public void AnalysisOptions()
        {
            Assert.Equal("<options><sub_type>2</sub_type></options>", Get("Analyses(1)/EntLite.Models.Options"));
        }

        [Fact]
        public void AnalysisPmml()
        {
            Assert.Contains("<TreeModel modelName=\"IrisTree\"", Get("Analyses(1)/EntLite.Models.PMML"));
        }

        [Fact]
        public void JavaFromTreeGlmAndGlz()
        {
            var tree = Get("Analyses(1)/EntLite.Models.Java");
            Assert.Contains("if (vars.petal_length < 2.45)", tree);
            Assert.Contains("\"red\".equals(vars.color)", tree);
            Assert.Contains("eta += 2 * vars.x;", Get("Analyses(2)/EntLite.Models.Java"));
            Assert.Contains("o.Prediction = 1 / (1 + Math.exp(-eta));", Get("Analyses(3)/EntLite.Models.Java"));
        }

        [Fact]
        public void JavaFromTreeWithPmmlNamespace()
        {
            Assert.Contains("if (vars.petal_length < 2.45)", Get("Analyses(8)/EntLite.Models.Java"));
        }

        [Fact]
        public void CsharpFromTree()
        {
            Assert.Contains("\"red\" == vars.color", Get("Analyses(1)/EntLite.Models.Csharp"));
        }

        [Fact]
        public void WsdlFromPmml()
        {
            var wsdl = Get("Analyses(1)/EntLite.Models.WSDL");
            Assert.Contains("<soap:address location=\"http://localhost:8081/score\" />", wsdl);
            Assert.Contains("Model enterprise:/Models/Tree model", wsdl);
            Assert.Contains("<xs:element name=\"petal_length\" minOccurs=\"0\" type=\"xs:double\" />", wsdl);
        }

        [Fact]
        public void Inputs()
        {
            var inputs = Get("Analyses(1)/EntLite.Models.Inputs");
            Assert.Contains("<Input name=\"petal length\" dataType=\"double\" optype=\"continuous\" />", inputs);
            Assert.DoesNotContain("\"class\"", inputs);
        }

        [Fact]
        public void FilteredByFunctionAndInFolder()
        {
            Assert.Contains("\"ID\":1,", Get("Analyses/EntLite.Models.FilteredByFunction"));
            var two = Get("Analyses/EntLite.Models.InFolder(n=2)");
            Assert.Contains("\"ID\":2,", two);
            Assert.DoesNotContain("\"ID\":3,", two);
        }

        [Fact]
        public void FindFileByPath()
        {
            Assert.Contains("\"Name\":\"readme\"", Get("Files/EntLite.Models.FindFile(path=@p)?@p='/Docs/readme.txt'"));
            Assert.Equal(HttpStatusCode.NotFound, Send("GET", "Files/EntLite.Models.FindFile(path=@p)?@p='/Docs/none.txt'").StatusCode);
        }

        [Fact]
        public void UploadFile()
        {
            var form = new MultipartFormDataContent();
            form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes("uploaded content")), "data", "notes.txt");
            form.Add(new StringContent("/Docs"), "folder");
            var response = Server.Client().PostAsync(server.Url + "Files", form).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("\"Name\":\"notes\"", response.Content.ReadAsStringAsync().Result);
            Assert.Contains("\"Type\":\"txt\"", Get("Files/EntLite.Models.FindFile(path=@p)?@p='/Docs/notes.txt'"));
        }
    }
}
