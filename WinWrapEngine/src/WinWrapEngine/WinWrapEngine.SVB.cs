using System;
using System.Collections.Generic;
using wb9ent;

namespace WinWrapEngine
   {
   public partial class WinWrapEngine
      {
      /// <summary>
      /// Runs an SVB script: the node's code is the macro itself, and its analysis node routine is
      /// called the way Execute_R calls the R wrapper's.
      /// </summary>
      public void Execute_SVB(string sCode)
         {
         dynamic app = Globals["Application"];
         BasicNoUIObj SVBNoUIObj = app.CreateSVBNoUIObject;
         SVBNoUIObj.ReadMacro += BasicNoUIObj_ReadMacro;

         Dictionary<string, object> extraDictionaryVariables = (Dictionary<string, object>)(Globals["NodeParameters"]);
         DICTIONARYLib.Dictionary ArgumentsDictionary;
         if (extraDictionaryVariables != null && extraDictionaryVariables.Count > 0)
            {
            ArgumentsDictionary = CreateDictionaryVariableObject(extraDictionaryVariables);
            }
         else
            {
            ArgumentsDictionary = new DICTIONARYLib.Dictionary();
            }
         ArgumentsDictionary.Set("RunningInGCNMode", true);

         SVBNoUIObj.AddExtension(".Dictionary.", ArgumentsDictionary);
         SVBNoUIObj.AddExtension(".thisNode.", Globals["Host"]);

         wb9ent.Handler SVBWrapperHandler = SVBNoUIObj.CreateHandler(Properties.Resources.SVBAnalysisNodeWrapperSignature);

         SVBNoUIObj.Code = sCode;
         if (!SVBNoUIObj.SyntaxCheck)
            {
            throw new Exception(Properties.Resources.SVBInvalidSyntax);
            }

         SVBNoUIObj.LoadModule(string.Empty);

         STATISTICA.StaDocCollection outputCollection = ((STATISTICA.StaDocCollection)(Globals["OutputContainer"]));
         STATISTICA.InputDescriptor[] DownstreamDataSource = new STATISTICA.InputDescriptor[1];
         DownstreamDataSource[0] = new STATISTICA.InputDescriptor();

         object[] args = new object[] { Globals["InputContainer"], outputCollection, DownstreamDataSource };
         SVBWrapperHandler.Call(ref args);

         if ((DownstreamDataSource[0] != null) && (DownstreamDataSource[0].DataSource != null))
            {
            Globals["DownstreamDocument"] = DownstreamDataSource[0];
            }

         System.GC.KeepAlive(SVBNoUIObj);
         }
      }
   }
