/*
 * Serves an Entity Framework model through a Restier OData API, limits which analyses the calling
 * user can see, and adds bound operations that turn a stored analysis into PMML, Java, C#, WSDL or
 * an input listing. Most exports start from PMML(), which loads the analysis content and, for
 * rules models, converts it with an embedded stylesheet. The result then goes through XslTransform
 * with another embedded stylesheet. Path helpers build slash-separated folder paths by walking
 * parent links one query at a time, and FindFolder and FindFile resolve such paths back to
 * entities through the shared Context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Security.Authentication;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.OData.Query;
using System.Web.Script.Serialization;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using EntLite.Models;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Restier.Core.Submit;
using Microsoft.Restier.Providers.EntityFramework;
using Microsoft.Restier.Publishers.OData.Model;
using PMMLTranslator;
using EntLite.Utils;


namespace EntLite.Api
{
	public class EntApi : EntityFrameworkApi<EntModel>
	{
		List<Folder> tests;
		public EntModel Context
		{
			get { return DbContext; }
		}

		protected override IServiceCollection ConfigureApi(IServiceCollection services)
		{
            // MaxExpansionDepth 0 turns the $expand depth check off in Web API OData, while
            // MaxAnyAllExpressionDepth caps nested any/all lambdas at three.
            Func<IServiceProvider, ODataValidationSettings> validationSettingsConfigurator =
            sp => new ODataValidationSettings
            {
                MaxAnyAllExpressionDepth = 3,
                MaxExpansionDepth = 0
            };
            // The settings are registered as a singleton on top of the base services, so every
            // request is validated with the same limits.
            return base.ConfigureApi(services).AddSingleton(validationSettingsConfigurator);
        }

	    /// <summary>
	    /// Restier picks this method by its OnFilter name and applies it to every query on the
	    /// Analysis set. It keeps only analyses that sit in at least one folder, have a null VFLG,
	    /// and list the user directly or through one of their groups.
	    /// </summary>
	    protected IQueryable<Analysis> OnFilterAnalysis(IQueryable<Analysis> @set)
	    {
	        var identity = Thread.CurrentPrincipal.Identity;
	        var uname = identity.Name;
	        Debug.Write(string.Concat("AuthenticationType:", identity.AuthenticationType));
	        Debug.Write(string.Concat("IsAuthenticated:", identity.IsAuthenticated));
	        Debug.Write(string.Concat("Name:", uname));
	        // In debug builds the assert fires before the exception below would be thrown.
	        Debug.Assert(identity.IsAuthenticated);

	        if (false == identity.IsAuthenticated)
	            throw new AuthenticationException("This endpoint requires authentication");


	        // NOTE: The ERP database connection currently doesn't support LINQ operators such as Any() :-( Hence the weird code below.
	        if (Context.Database.Connection.ToString().Contains("Oracle"))
	        {
	            // This branch merges direct and group membership with Union and one Any, and trims
	            // stored names before comparing. The other branch uses two Any calls joined by ||.
	            var q = from a in @set
	                where a.Folders.Count() != 0
	                where a.VFLG == null
	                where (from u in a.Users
	                        where u.Name.Trim().Equals(uname, StringComparison.InvariantCultureIgnoreCase)
	                        select u)
	                    .Union(from g in a.Groups
	                        from u in g.Users
	                        where u.Name.Trim().Equals(uname, StringComparison.InvariantCultureIgnoreCase)
	                        select u).Any()
	                orderby a.ID
	                select a;
	            return q;
	        }
	        else
	        {
	            var q = @set
	                .Where(s => s.Folders.Count() != 0)
	                .Where(s => s.VFLG == null)
	                .Where(s => s.Users.Any(u => u.Name.Equals(uname, StringComparison.InvariantCultureIgnoreCase)) ||
	                            s.Groups.Any(
	                                g => g.Users.Any(u => u.Name.Equals(uname, StringComparison.InvariantCultureIgnoreCase))));
	            return q;
	        }
	    }
        [Operation(Namespace = "EntLite.Models", IsBound = true)]
		public string Path(Analysis a)
		{
			// An analysis without folders has no path. For example, analysis "m/1" in folder "/a"
			// yields "/a/m//1", because slashes inside names are doubled.
			return a.Folders.Count() == 0 ? null : (Path(a.Folders.First())+'/'+a.Name.Replace("/","//"));
		}

		[Operation(Namespace = "EntLite.Models", IsBound = true)]
		public string Path(Folder f)
		{
			if (f == null) return null;
			var folders = new List<Folder>();
			// Each step runs one query for the parent, and the loop stops at the root (FolderID 0)
			// or a missing parent. The root itself is never added.
			for (; f != null && f.FolderID != 0; f=(from p in Context.Folders where p.FolderID == f.ParentID select p).FirstOrDefault())
			{
				folders.Add(f);
			}
			// The list was built child first, so it is reversed. For example, b under a under root
			// gives "/a/b", and the root folder alone gives "/".
			return '/' + string.Join("/",folders.AsEnumerable().Reverse().Select(d => d.Name.Replace("/","//")));
		}

		[Operation(Namespace = "EntLite.Models", IsBound = true)]
		public string Options(Analysis a)
		{
			return a.Option.Text;
		}

		[Operation(Namespace = "EntLite.Models", IsBound = true)]
		public string PMML(Analysis a)
		{
			// Content and Option are loaded explicitly before their Text is read. Java() relies on
			// Content being loaded by this call.
			Context.Entry(a).Reference(i => i.Content).Load();
            var s = a.Content.Text;

			Context.Entry(a).Reference(i => i.Option).Load();
            // Only an option text containing sub_type 6 gets the rules-to-PMML conversion. Any
            // other content is returned unchanged.
            var isRules = a.Option.Text.Contains("<sub_type>6</sub_type>");

            if (isRules)
                s = this.XslTransform(s, "EntLite.Resources.Rules2PMML.xsl");
            return s;
		}

		[Operation(Namespace = "EntLite.Models", IsBound = true)]
		public string Java(Analysis a)
		{
			// The call runs first because it loads a.Content, which is read below for rules
			// models.
			var s = this.PMML(a);

			Context.Entry(a).Reference(i => i.Option).Load();
            var isRules = a.Option.Text.Contains("<sub_type>6</sub_type>");
            if (isRules)
			{
				var ca = a.Content.Text;
				// The Java source is taken from between the first <JavaCode> and the first
				// </JavaCode>. If either tag is missing, an exception is thrown.
				var i1 = ca.IndexOf("<JavaCode>");
				var i2 = ca.IndexOf("</JavaCode>");
				if (i1 < 0 || i2 < 0)
					throw new Exception("Java code was not deployed along with this Rules model");
				i1 += "<JavaCode>".Length;
				var jcode = ca.Substring(i1, i2 - i1);
				// The start offset skips the 9-character CDATA opener, and the length also drops
				// the 3-character closer at the end.
				if (jcode.StartsWith("<![CDATA[")) jcode = jcode.Substring("<![CDATA[".Length, jcode.Length - "<![CDATA[".Length - "]]>".Length); // strip CDATA info
				// The appended class wraps the rules in an Input type and a Predict method.
				// Predict reports only the last output variable.
				jcode +=
					@"

// --- Boomi-oriented wrapper

// NOTE:
// In this version of the connector Boomi expects:
// * public class Model
// * Input with input variable fields
// * [Classification/Regression/Tree]Output with Prediction field
// * Predict() method
// Info about in/out variables is extracted from PMML:
// * variable names in 'MiningSchema' section will be converted to Java variables by replacing e.g. spaces with underscores
// * variable marked with [usageType=predicted] is treated as an output variable (in this version only a single one is expected)

public class Model extends Rules
{
	public static class Input extends Variables {} // NOTE: also holds output variables

	public static class ClassificationOutput
	{
		public String Prediction;
	}

	public static ClassificationOutput Predict(Input vars)
	{
        vars.SetInputVars( vars.GetInputVars() ); // preprocess to convert inputs that might have been set as strings to numeric type where applicable

		ExecuteRules(vars);

		Object[] outputs = vars.GetOutputVariables();

		ClassificationOutput o = new ClassificationOutput();
		o.Prediction = outputs[outputs.length-1].toString(); // NOTE: in this version can only expose one Rules output to Boomi -> taking the last one
		return o;
	}
}
                ";
                return jcode;
            }
			// For non-rules models, the stylesheet is chosen from the PMML content, and a null
			// choice means no translator exists for this model type.
			var translatorType = XSLTChooser.GetXSLTResourceNameFromPMML(s);
			if (translatorType == null)
			{
				throw new Exception("Java code translation is not available for the selected model type");
			}
            // The resource resolver lets the chosen stylesheet pull in its includes from embedded
            // resources.
            return XslTransform(s, translatorType, new XSLTChooser.ResourceXmlResolver());
        }

		[Operation(Namespace = "EntLite.Models", IsBound = true)]
		public string Csharp(Analysis a)
		{
			var pmml = PMML(a);
            return XslTransform(pmml, "EntLite.Resources.Trees_CSharp.xslt");
		}

		[Operation(Namespace = "EntLite.Models", IsBound = true)]
		public string WSDL(Analysis a)
		{
            var pmml = PMML(a);
			var content = XslTransform(pmml, "EntLite.Resources.PMML2WSDL.xsl");
			var path = "enterprise:"+Path(a);
			// The placeholders are filled with a fixed host, port and operation name, and with the
			// model's folder path prefixed by "enterprise:".
			content = content.Replace("_[HOST]_", "localhost").Replace("_[PORT]_", "8081").Replace("_[OPERATION]_", "Score").Replace("_[MODEL_ID]_", path);
			return content;
		}

        /// <summary>
        /// Overriding Encoding makes the XML declaration written by the transform say UTF-8 instead
        /// of the StringWriter default, UTF-16.
        /// </summary>
        public sealed class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding { get { return Encoding.UTF8; } }
        }

        /// <summary>
        /// Loads the stylesheet from a manifest resource of this assembly and applies it to the XML
        /// string. The result is returned as a string.
        /// </summary>
        protected string XslTransform(string xmlSourceContent, string xslResourcePath, XmlResolver resolver = null)
	    {
            var transform = new XslCompiledTransform();
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(xslResourcePath))
            {
                using (var xslReader = XmlReader.Create(stream))
                {
                    // Null settings mean default XsltSettings, so embedded script and document()
                    // stay disabled. The resolver only serves xsl:import and xsl:include.
                    transform.Load(xslReader, null, resolver);
                }
            }
            using (var readerS = new StringReader(xmlSourceContent))
            {
                using (var readerXml = XmlReader.Create(readerS))
                {
                    using (var writer = new Utf8StringWriter())
                    {
                        transform.Transform(readerXml, null, writer);
                        return writer.ToString();
                    }
                }
            }
        }

        [Operation(Namespace = "EntLite.Models", IsBound = true)]
	    public string Inputs(Analysis a)
	    {
            var pmml = PMML(a);
            return XslTransform(pmml, "EntLite.Resources.PMML-inputs.xsl");
	    }

        [Operation(Namespace = "EntLite.Models", IsBound = true)]
		public IEnumerable<Analysis> FilteredByFunction(IEnumerable<Analysis> ain)
		{
			// Passes on the first five analyses of the incoming set.
			return ain.Take(5);
		}

		[Operation(Namespace = "EntLite.Models", IsBound = true)]
        public IEnumerable<Analysis> InFolder(IEnumerable<Analysis> ain, int n)
		{
			// A zero or negative n yields an empty sequence.
			return ain.Take(n);
		}


		public Folder Root
		{
			// Single throws unless exactly one folder has FolderID 0.
			get { return (from p in DbContext.Folders.Include("Children") where p.FolderID == 0 select p).Single(); }
		}

		public Folder FindFolder(string path)
		{
			// Outer slashes are trimmed before splitting, so "/a/b/" becomes ["a","b"].
			var names = path.Trim('/').Split('/');
			var root = (from p in Context.Folders.Include("Files") where p.FolderID == 0 select p);
			// SingleOrDefault returns null when no folder matches and throws if several do.
			return (from q in root.Traverse(Context.Folders.Include("Files"), names) select q).Include(q => q.Files).SingleOrDefault();
		}

		[Operation(Namespace = "EntLite.Models", IsBound = true)]
		public EntLite.Models.File FindFile(IEnumerable<EntLite.Models.File> entities, string path)
		{
			// "/a/b/m.xml" searches folder "/a/b". A path without '/' makes LastIndexOf return -1,
			// and Substring then throws.
			var folder = FindFolder(path.Substring(0, path.LastIndexOf('/')));
			if (folder == null) return null;
			var name = path.Split('/').Last();
			// A file matches on its bare name or on name plus type. For example, Name "m" and Type
			// "xml" match "m.xml". Only the file's first folder is compared.
			return (
				from f in Context.Files
				where f.Folders.FirstOrDefault().FolderID == folder.FolderID 
				where f.Name == name || f.Name + "." + f.Type == name
				select f).SingleOrDefault();
		}

		// returns Analysis entities that are to be exposed in the Boomi connector
		public IQueryable<Analysis> BoomiModels
		{
			get
			{
				// Keeps analyses of type SVB whose option text holds sub_type 2 or 6.
				var q = from s in Context.Analyses // NOTE: could do '.Query()' here (to use query explorer to get model list) but user-sepcific filter would be circumvented -> no REST API endpoints (ie 'contexts') would be available
						where s.Type == "SVB"
						where s.Option.Text.Contains("<sub_type>2</sub_type>") || s.Option.Text.Contains("<sub_type>6</sub_type>") // Trees and Rules
						select s;
				return q;
			}
		}

		/// <summary>
		/// Each read rebuilds the dictionary and replaces the tests field with a single folder
		/// whose Name is the JSON text of that dictionary. The nested skill dictionary serializes
		/// as a JSON object.
		/// </summary>
		IQueryable<Folder> Tests  {get{
			Dictionary<string,object> d = new Dictionary<string,object>();
			d.Add("Method",1);
			d.Add("User",2d);
			d.Add("Pass","str"); 
			d.Add("Type","User_Type");
			
			Dictionary<string,object> _skill = new Dictionary<string,object>();
			_skill.Add("1","SKILL-1"); _skill.Add("2","SKILL-2");_skill.Add("3","SKILL-3");
			
			d.Add("Skill",_skill);
			
			JavaScriptSerializer js = new JavaScriptSerializer();
			var t=js.Serialize(d);
			
			tests = new List<Folder> {new Folder {FolderID = 1, Name = t}};
			return tests.AsQueryable();
		}}
	}
}
