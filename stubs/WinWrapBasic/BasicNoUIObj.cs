// Stands in for WinWrap Basic's BasicNoUIObj (wb9ent), the commercial Basic interpreter without user interface
// that the host hands to its script engines. Only the members the engines call: Code, SyntaxCheck, LoadModule,
// AddExtension, CreateHandler and the ReadMacro event, which supplies the code of each '#Uses module.
// It runs a plain subset of the Basic language (see Interpreter.cs).
using System;
using System.Collections.Generic;
using System.IO;

namespace wb9ent
{
    /// <summary>
    /// Parameters are by reference so the handler can change the file name, code or set Cancel.
    /// </summary>
    public delegate void _DBasicNoUIObjEvents_ReadMacroEventHandler(ref string FileName, ref string Code, ref short Cancel);

    /// <summary>
    /// A routine of the loaded module, found by the signature given to CreateHandler.
    /// </summary>
    public interface Handler
    {
        /// <summary>Whether the loaded module has the routine.</summary>
        bool Exists { get; }

        /// <summary>Calls a Sub; arguments are passed by reference, so the array holds what the routine left in them.</summary>
        void Call(ref object[] ppsa);

        /// <summary>Calls a Function and returns its value.</summary>
        dynamic Evaluate(ref object[] ppsa);
    }

    public class BasicNoUIObj
    {
        readonly Dictionary<string, object> extensions = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        Module module;

        /// <summary>Raised for each '#Uses line: the handler sets Code, or Cancel to refuse the file.</summary>
        public event _DBasicNoUIObjEvents_ReadMacroEventHandler ReadMacro;

        /// <summary>The text of the macro that LoadModule("") loads.</summary>
        public string Code { get; set; }

        /// <summary>The error of the last SyntaxCheck or LoadModule that failed.</summary>
        public string ErrorText { get; private set; }

        /// <summary>Whether Code, with the modules it uses, parses.</summary>
        public bool SyntaxCheck
        {
            get
            {
                try
                {
                    Parse(Code);
                    return true;
                }
                catch (BasicException e)
                {
                    ErrorText = e.Message;
                    return false;
                }
            }
        }

        /// <summary>Makes the object known to the macros under the name, without its dots (".Dictionary." is Dictionary).</summary>
        public void AddExtension(string Name, object Obj)
        {
            extensions[Name.Trim('.')] = Obj;
        }

        /// <summary>Loads the module in the file named, or Code when the name is empty.</summary>
        public void LoadModule(string FileName)
        {
            try
            {
                module = Parse(string.IsNullOrEmpty(FileName) ? Code : File.ReadAllText(FileName));
                module.Initialize();
            }
            catch (BasicException e)
            {
                ErrorText = e.Message;
                throw;
            }
        }

        /// <summary>A handler for the routine the signature names, e.g. "Sub Main(A As Object)".</summary>
        public Handler CreateHandler(string Signature)
        {
            string s = Signature.Trim();
            foreach (var kw in new[] { "Sub ", "Function " })
                if (s.StartsWith(kw, StringComparison.OrdinalIgnoreCase))
                    s = s.Substring(kw.Length).TrimStart();
            int p = s.IndexOf('(');
            return new RoutineHandler(this, (p < 0 ? s : s.Substring(0, p)).Trim());
        }

        Module Parse(string code)
        {
            return new Module(code ?? string.Empty, extensions, ReadUses);
        }

        // A '#Uses module's code comes from the ReadMacro handlers; none, or a Cancel, refuses it.
        string ReadUses(string fileName)
        {
            string code = string.Empty;
            short cancel = 0;
            ReadMacro?.Invoke(ref fileName, ref code, ref cancel);
            if (cancel != 0 || string.IsNullOrEmpty(code))
                throw new BasicException(string.Format("'#Uses \"{0}\": module not found", fileName));
            return code;
        }

        class RoutineHandler : Handler
        {
            readonly BasicNoUIObj owner;
            readonly string name;

            public RoutineHandler(BasicNoUIObj owner, string name)
            {
                this.owner = owner;
                this.name = name;
            }

            public bool Exists => owner.module != null && owner.module.Find(name) != null;

            public void Call(ref object[] ppsa)
            {
                Run(ref ppsa);
            }

            public dynamic Evaluate(ref object[] ppsa)
            {
                return Run(ref ppsa);
            }

            object Run(ref object[] args)
            {
                if (!Exists)
                    throw new BasicException(string.Format("{0}: no such Sub or Function in the loaded module", name));
                if (args == null)
                    args = new object[0];
                return owner.module.Call(name, args);
            }
        }
    }

    /// <summary>A syntax or run-time error of a macro.</summary>
    public class BasicException : Exception
    {
        public BasicException(string message) : base(message) { }
        public BasicException(string message, Exception inner) : base(message, inner) { }
    }
}
