using System;
using System.IO;
using Statistica.Scripting;
using DICTIONARYLib;
using wb9ent;
using System.Collections.Generic;
using System.Linq;

namespace WinWrapEngine
   {
   public partial class WinWrapEngine : IScriptEngine
      {
      #region Member Variables
      private readonly dynamic Host;
      private string m_languageName;
      private Dictionary<string, object> m_Globals;
      #endregion

      #region Construction
      public WinWrapEngine(string name, Object _Host)
         {
         // Only "SVB" and "R" are accepted, so Execute and SampleScript always find one of these
         // two names.
         if ((name != "SVB") && (name != "R"))
            {
            throw new ArgumentException("WinWrapEngine class only supports SVB & R languages.");
            }

         m_languageName = name;
         this.Host = _Host;
         m_Globals = new Dictionary<string, object>();
         }

      #endregion

      #region IActiveScript Implementation

      public void Execute(string Code)
         {
         // This lookup throws KeyNotFoundException when ScriptLanguage has not been set in
         // Globals, even though the value is not used afterwards.
         string scriptLanguage = (string)(Globals["ScriptLanguage"]);
         if (m_languageName == "R")
            {
            Execute_R(Code);
            return;
            }
         else if (m_languageName == "SVB")
            {
            Execute_SVB(Code);
            return;
            }
         }

      protected DICTIONARYLib.Dictionary CreateDictionaryVariableObject(Dictionary<string, object> inputDictionary)
         {
         DICTIONARYLib.Dictionary retVal = new DICTIONARYLib.Dictionary();
         foreach (var item in inputDictionary)
            {
            // Each value gets a companion key, e.g. "Alpha" gets "_Alpha_TYPE", so the macro can
            // tell the value's type; any type not matched below, including decimal and short, is
            // labelled "STRING".
            string addItemType = "_" + item.Key + "_TYPE";
            string addItemTypeString = "STRING";
            if (item.Value is int || item.Value is long)
               {
               addItemTypeString = "LONG";
               }
            else if (item.Value is Boolean)
               {
               addItemTypeString = "BOOLEAN";
               }
            else if (item.Value is double || item.Value is float)
               {
               addItemTypeString = "DOUBLE";
               }

            retVal.Set(item.Key, item.Value);
            retVal.Set(addItemType, addItemTypeString);
            }
         return retVal;
         }

      /// <summary>
      /// Runs an R script by embedding it in the SVB analysis node wrapper macro.
      /// </summary>
      public void Execute_R(string sCode)
         {
         string tempScriptPath = null;
         dynamic app = Globals["Application"];
         try
            {
            string strWrapperFull;
            using (StreamReader sr = new StreamReader(app.Path + "\\RNode.svx"))
               {
               strWrapperFull = sr.ReadToEnd();
               }

            string strExtraFunctionHolder;
            using (StreamReader sr = new StreamReader(app.Path + "\\GCNAddendum.svx"))
               {
               strExtraFunctionHolder = sr.ReadToEnd();
               }

            // The R code is written to a temporary file and the wrapper only receives a line that
            // loads that path; the finally block deletes the file even when the wrapper throws.
            tempScriptPath = Path.GetTempFileName();
            using (StreamWriter sw = new StreamWriter(tempScriptPath))
               {
               sw.WriteLine(sCode);
               sw.Flush();
               }

            string LoadRCodeLine = Properties.Resources.ReplaceLine;
            LoadRCodeLine = LoadRCodeLine.Replace(Properties.Resources.FileNamePlaceHolder, tempScriptPath);

            // The search line is replaced by the load line before the addendum is inserted, so any
            // occurrence of the search line inside the addendum text is left untouched.
            strWrapperFull = strWrapperFull.Replace(Properties.Resources.SearchLine, LoadRCodeLine);
            strWrapperFull = strWrapperFull.Replace(Properties.Resources.ExtraFunctionPlaceHolder, strExtraFunctionHolder);


            BasicNoUIObj SVBNoUIObj = app.CreateSVBNoUIObject;
            SVBNoUIObj.ReadMacro += BasicNoUIObj_ReadMacro;

            Dictionary<string, object> extraDictionaryVariables = (Dictionary<string, object>)(Globals["NodeParameters"]);

            /// Statistica does not intent to set the node parameting as arguments
            /// while extra dictionary variables are created, but later this could
            /// be a convenient way to communitcate with external application.
            /// ** External application here include Workspace/Data file/SVB macro
            ///    library.
            DICTIONARYLib.Dictionary ArgumentsDictionary;
            if (extraDictionaryVariables != null && extraDictionaryVariables.Count > 0)
               {
               ArgumentsDictionary = CreateDictionaryVariableObject(extraDictionaryVariables);
               }
            else
               {
               ArgumentsDictionary = new DICTIONARYLib.Dictionary();
               }

            // This flag is set after the node parameters are copied, so it overrides a node
            // parameter of the same name.
            ArgumentsDictionary.Set("RunningInGCNMode", true);

            // The extensions must be registered before the code is compiled, since the macro
            // refers to them by these names.
            SVBNoUIObj.AddExtension(".Dictionary.", ArgumentsDictionary);
            SVBNoUIObj.AddExtension(".thisNode.", Globals["Host"]);

            // Handlers for the wrapper and both error functions are created before the code is
            // assigned and loaded; they are invoked only after LoadModule.
            wb9ent.Handler RwrapperFullHandler = SVBNoUIObj.CreateHandler(Properties.Resources.SVBAnalysisNodeWrapperSignature);
            wb9ent.Handler ErrorOccuredReturnFalse = SVBNoUIObj.CreateHandler(Properties.Resources.RRuntimeErrorOccurredFuncSignature);
            wb9ent.Handler ErrorOccuredMessage = SVBNoUIObj.CreateHandler(Properties.Resources.RRuntimeErrorMessageFuncSignature);


            /// By this point, the strWrapperFull string has been set to be a full SVB 
            /// macro. We need to first ask the interpreter to create and compile this
            /// macro, then we can use its routine to run.
            SVBNoUIObj.Code = strWrapperFull;
            /// A "SyntaxCheck" requires the entire macro to be valid, not containing 
            /// syntax error.
            if (!SVBNoUIObj.SyntaxCheck)
               {
               /// This means some static error still exist, meaning R scripts and other
               /// downstream part of this macro, I will not analysis either of those, 
               /// I'll let R to run to and throw out whatever error it will throw 
               /// along side with the error message in the wrapper.
               throw new Exception(Properties.Resources.SVBInvalidSyntax);
               }

            SVBNoUIObj.LoadModule(string.Empty);

            STATISTICA.StaDocCollection outputCollection = ((STATISTICA.StaDocCollection)(Globals["OutputContainer"]));
            // A one-element array is passed so the macro can replace element 0 by reference; it is
            // read back after the call.
            STATISTICA.InputDescriptor[] DownstreamDataSource = new STATISTICA.InputDescriptor[1];
            DownstreamDataSource[0] = new STATISTICA.InputDescriptor();

            object inputCollection = Globals["InputContainer"];

            /// The return value of this wapper, when execute, will be DownstreamDataSource
            /// by reference. 
            ///
            /// If it's not a null, we assume the documente was updated (i.g. through R code
            /// running from an external file where this wrapper is not entirely aware of),
            /// then it is handed on as the downstream document.
            object[] args = new object[]{ inputCollection, outputCollection, DownstreamDataSource }; //byref DownstreamDataSource

            RwrapperFullHandler.Call(ref args);
            Exception innerException = null;
            object[] noArguments = null;
            // Each Evaluate call gets a null argument array, reset before the second call because
            // the first one may have changed it.
            bool RRunTimeError = ErrorOccuredReturnFalse.Evaluate(ref noArguments);
            if (RRunTimeError)
               {
               noArguments = null;
               string msgString = ErrorOccuredMessage.Evaluate(ref noArguments);
               (Globals["Host"] as STATISTICADataMiner.DataMinerNode).RouteOutput(outputCollection);
               innerException = new Exception(msgString);
               }

            // The downstream document is published only when the macro left a document with a data
            // source; otherwise DownstreamDocument keeps whatever value it had.
            if ((DownstreamDataSource[0] != null) && (DownstreamDataSource[0].DataSource != null))
               {
               Globals["DownstreamDocument"] = DownstreamDataSource[0];
               }

            /// Keep the interpreter object alive until the wrapper has finished running.
            System.GC.KeepAlive(SVBNoUIObj);
            if (innerException != null)
               {
               throw innerException;
               }
            }
         finally
            {
            if (tempScriptPath != null)
               {
               File.Delete(tempScriptPath);
               }
            }
         }

      /// <summary>
      /// Supplies the code of a macro file requested by the running macro. The file
      /// is searched for in the directory of the host's script file and in the
      /// application directory.
      /// </summary>
      public void BasicNoUIObj_ReadMacro(ref string FileName, ref string Code, ref short Cancel)
         {
         // Code already supplied with Cancel at zero means the host resolved the file; otherwise
         // Cancel is set to 1 and only cleared when a file is found below.
         if (!string.IsNullOrEmpty(Code) && (Cancel == 0))
            {
            return;
            }
         else
            {
            Cancel = 1;
            }

         // Leading asterisks are stripped before the name is joined to a directory, so "**Lib.svx"
         // is looked up as "Lib.svx".
         string trimmedFileName = FileName.TrimStart(new char[] { '*' });
         List<string> fileSearchDirList = new List<string>();
         /// Workspace or Data file

         if (Host != null)
            {
            try
               {
               // Host is dynamic, so a host without UseScriptFile or ScriptFile raises
               // RuntimeBinderException here; that and bad paths are ignored and only the
               // application directory is searched.
               if (Host.UseScriptFile)
                  {
                  string scriptFileDir = Path.GetDirectoryName(Host.ScriptFile);
                  fileSearchDirList.Add(scriptFileDir);
                  }
               }
            catch (System.ArgumentException) { }
            catch (System.IO.PathTooLongException) { }
            catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException)
               {
               // This exception is thrown if the host—the node object, for instance,
               // do not have this property exposed through, unlike the exceptions
               // mentioned above which can occured at run time, this one 
               // likely occured at compile/macro loading time.
               }

            }

         dynamic app = Globals["Application"];
         if (app != null)
            {
            string homeDcirectoryPath = app.Path;
            fileSearchDirList.Add(homeDcirectoryPath);
            }

         // The script file's directory is added before the application directory, so a macro
         // beside the script takes precedence over one with the same name in the application
         // folder.
         foreach (string dirCandidate in fileSearchDirList)
            {
            string fileFullyQualifiedNameCandidate = Path.Combine(dirCandidate, trimmedFileName);
            if (File.Exists(fileFullyQualifiedNameCandidate))
               {
               using (StreamReader sr = new StreamReader(fileFullyQualifiedNameCandidate))
                  {
                  string readCode = sr.ReadToEnd();
                  Code = readCode;
                  Cancel = 0;
                  /// We return right after we find the fist file.
                  return;
                  }
               }
            }
         }
      #endregion

      #region IActiveScript Properties
      public string Name
         {
         get { return m_languageName; }
         }

      public string SampleScript
         {
         get {
            if (m_languageName == "R")
               {
               return Properties.Resources.DefaultScript_R;
               }
            else
               {
               return Properties.Resources.DefaultScript_SVB;
               }
            }
         }

      public IDictionary<string, object> Globals
         {
         get { return m_Globals; }
         }
      #endregion
      }
   }
