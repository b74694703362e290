// Stands in for WinWrap Basic's language engine: a plain Basic subset, enough for the engines' wrapper macros.
// Modules hold Sub and Function routines and module variables; '#Uses "file" brings in another module's code.
// Statements: Dim/Const, (Set) assignment, Call or calls without parentheses, If/ElseIf/Else (block and one
// line), For/Next, For Each, Do/Loop with While/Until, While/Wend, Exit Sub/Function/For/Do; ':' separates
// statements, ' and Rem start comments, " _" continues a line. Expressions: numbers, strings, True/False,
// Nothing, + - * / \ Mod ^ &, comparisons, Is, And/Or/Xor/Not, calls and member access on .NET objects
// (properties, methods, indexers, found by name ignoring case), and a few built-in functions and constants;
// CreateObject makes the class a ProgId names (WshShell.cs stands in for WScript.Shell).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace wb9ent
{
    enum TokKind { Num, Str, Ident, Op }

    class Tok
    {
        public TokKind Kind;
        public string Text;
        public object Value;
        public bool Is(string s) => (Kind == TokKind.Ident || Kind == TokKind.Op) && string.Equals(Text, s, StringComparison.OrdinalIgnoreCase);
    }

    class Line
    {
        public int No;
        public List<Tok> Toks;
    }

    /// <summary>A variable's storage; a ByRef argument shares its caller's.</summary>
    class Ref
    {
        public object Value;
        public Ref(object value) { Value = value; }
    }

    enum Flow { Normal, ExitSub, ExitFor, ExitDo }

    class Param
    {
        public string Name;
        public bool ByVal, Optional;
        public Expr Default;
    }

    class Routine
    {
        public string Name;
        public bool IsFunction;
        public List<Param> Params = new List<Param>();
        public List<Stmt> Body;
    }

    class Frame
    {
        public Module Module;
        public Routine Routine;
        public object ReturnValue;
        public Dictionary<string, Ref> Locals = new Dictionary<string, Ref>(StringComparer.OrdinalIgnoreCase);

        public bool TryGetVar(string name, out Ref r)
        {
            return Locals.TryGetValue(name, out r) || Module.Globals.TryGetValue(name, out r);
        }
    }

    class Module
    {
        public readonly Dictionary<string, Ref> Globals = new Dictionary<string, Ref>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Routine> routines = new Dictionary<string, Routine>(StringComparer.OrdinalIgnoreCase);
        readonly List<Stmt> declarations = new List<Stmt>();
        readonly Dictionary<string, object> extensions;
        readonly Func<string, string> readUses;
        readonly HashSet<string> used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public Module(string code, Dictionary<string, object> extensions, Func<string, string> readUses)
        {
            this.extensions = extensions;
            this.readUses = readUses;
            Add(code);
        }

        void Add(string code)
        {
            var lines = Lines(code, out List<string> uses);
            foreach (var file in uses)
                if (used.Add(file))
                    Add(readUses(file));
            new Parser(lines, this).ParseModule();
        }

        public void AddRoutine(Routine r, int line)
        {
            if (routines.ContainsKey(r.Name))
                throw new BasicException(string.Format("line {0}: {1} is defined twice", line, r.Name));
            routines.Add(r.Name, r);
        }

        public void AddDeclaration(Stmt s) { declarations.Add(s); }

        public Routine Find(string name)
        {
            routines.TryGetValue(name, out Routine r);
            return r;
        }

        public bool TryGetExtension(string name, out object o) => extensions.TryGetValue(name, out o);

        /// <summary>Sets up the module variables.</summary>
        public void Initialize()
        {
            var f = new Frame { Module = this };
            foreach (var s in declarations)
                s.Run(f);
            foreach (var v in f.Locals)
                Globals[v.Key] = v.Value;
        }

        /// <summary>Calls a routine from the host; the arguments are ByRef, so the array gets their values back.</summary>
        public object Call(string name, object[] args)
        {
            var refs = args.Select(a => new Ref(a)).ToList();
            var result = Call(Find(name), refs);
            for (int i = 0; i < args.Length; i++)
                args[i] = refs[i].Value;
            return result;
        }

        public object Call(Routine r, List<Ref> args)
        {
            if (args.Count > r.Params.Count)
                throw new BasicException(string.Format("{0}: too many arguments", r.Name));
            var f = new Frame { Module = this, Routine = r };
            for (int i = 0; i < r.Params.Count; i++)
            {
                var p = r.Params[i];
                if (i < args.Count && args[i] != null)
                    f.Locals[p.Name] = p.ByVal ? new Ref(args[i].Value) : args[i];
                else if (p.Optional)
                    f.Locals[p.Name] = new Ref(p.Default?.Eval(f));
                else
                    throw new BasicException(string.Format("{0}: argument {1} is not optional", r.Name, p.Name));
            }
            Stmt.RunBlock(r.Body, f);
            return f.ReturnValue;
        }

        // Logical lines: comments dropped, " _" continuations joined, ':' separated statements split.
        static List<Line> Lines(string code, out List<string> uses)
        {
            uses = new List<string>();
            var result = new List<Line>();
            var phys = code.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            var text = new StringBuilder();
            int start = 0;
            for (int i = 0; i < phys.Length; i++)
            {
                string raw = phys[i].Trim();
                if (raw.StartsWith("'#Uses", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (var part in raw.Substring(6).Split(','))
                        uses.Add(part.Trim().Trim('"'));
                    continue;
                }
                string s = StripComment(phys[i]).TrimEnd();
                if (text.Length == 0)
                    start = i + 1;
                if (s == "_" || s.EndsWith(" _") || s.EndsWith("\t_"))
                {
                    text.Append(s.Substring(0, s.Length - 1)).Append(' ');
                    continue;
                }
                text.Append(s);
                var toks = Lex(text.ToString(), start);
                text.Clear();
                var stmt = new List<Tok>();
                foreach (var t in toks.Concat(new[] { new Tok { Kind = TokKind.Op, Text = ":" } }))
                {
                    if (t.Kind == TokKind.Op && t.Text == ":")
                    {
                        if (stmt.Count > 0 && !stmt[0].Is("Rem"))
                            result.Add(new Line { No = start, Toks = stmt });
                        stmt = new List<Tok>();
                    }
                    else
                        stmt.Add(t);
                }
            }
            return result;
        }

        static string StripComment(string s)
        {
            bool str = false;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '"')
                    str = !str;
                else if (s[i] == '\'' && !str)
                    return s.Substring(0, i);
            }
            return s;
        }

        static List<Tok> Lex(string s, int line)
        {
            var toks = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '"')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= s.Length)
                            throw new BasicException(string.Format("line {0}: string not closed", line));
                        if (s[i] == '"')
                        {
                            if (i + 1 < s.Length && s[i + 1] == '"') { sb.Append('"'); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(s[i++]);
                    }
                    toks.Add(new Tok { Kind = TokKind.Str, Text = sb.ToString(), Value = sb.ToString() });
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1]) && (toks.Count == 0 || toks.Last().Kind == TokKind.Op && toks.Last().Text != ")")))
                {
                    int b = i;
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && i + 1 < s.Length && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < s.Length && char.IsDigit(s[i])) i++;
                    }
                    string n = s.Substring(b, i - b);
                    double d = double.Parse(n, CultureInfo.InvariantCulture);
                    object v = d == Math.Floor(d) && Math.Abs(d) <= int.MaxValue && n.IndexOfAny(new[] { '.', 'e', 'E' }) < 0 ? (object)(int)d : d;
                    if (i < s.Length && "%&!#".IndexOf(s[i]) >= 0) i++;
                    toks.Add(new Tok { Kind = TokKind.Num, Text = n, Value = v });
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int b = i;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_')) i++;
                    string name = s.Substring(b, i - b);
                    if (i < s.Length && "$%&!#@".IndexOf(s[i]) >= 0 && (i + 1 >= s.Length || !char.IsLetterOrDigit(s[i + 1]))) i++;
                    toks.Add(new Tok { Kind = TokKind.Ident, Text = name });
                }
                else
                {
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : null;
                    if (two == "<>" || two == "<=" || two == ">=")
                    {
                        toks.Add(new Tok { Kind = TokKind.Op, Text = two });
                        i += 2;
                    }
                    else if ("=<>+-*/\\^&(),.:".IndexOf(c) >= 0)
                    {
                        toks.Add(new Tok { Kind = TokKind.Op, Text = c.ToString() });
                        i++;
                    }
                    else
                        throw new BasicException(string.Format("line {0}: unexpected '{1}'", line, c));
                }
            }
            return toks;
        }
    }

    class Parser
    {
        readonly List<Line> lines;
        readonly Module module;
        int pos;

        public Parser(List<Line> lines, Module module)
        {
            this.lines = lines;
            this.module = module;
        }

        static bool Starts(Line l, params string[] words)
        {
            if (l.Toks.Count < words.Length)
                return false;
            for (int i = 0; i < words.Length; i++)
                if (!l.Toks[i].Is(words[i]))
                    return false;
            return true;
        }

        static BasicException Error(Line l, string message) => new BasicException(string.Format("line {0}: {1}", l.No, message));

        public void ParseModule()
        {
            while (pos < lines.Count)
            {
                var l = lines[pos];
                int skip = (Starts(l, "Private") || Starts(l, "Public")) && l.Toks.Count > 1 && (l.Toks[1].Is("Sub") || l.Toks[1].Is("Function")) ? 1 : 0;
                if (Starts(l, "Option") || Starts(l, "Attribute"))
                    pos++;
                else if (l.Toks[skip].Is("Sub") || l.Toks[skip].Is("Function"))
                    ParseRoutine(l, skip);
                else if (Starts(l, "Dim") || Starts(l, "Private") || Starts(l, "Public") || Starts(l, "Global") || Starts(l, "Const"))
                {
                    pos++;
                    module.AddDeclaration(ParseDim(l));
                }
                else
                    throw Error(l, "statement outside a Sub or Function");
            }
        }

        void ParseRoutine(Line l, int at)
        {
            pos++;
            var r = new Routine { IsFunction = l.Toks[at].Is("Function") };
            var e = new ExprParser(l, at + 1);
            r.Name = e.Name();
            if (e.Accept("("))
            {
                while (!e.Accept(")"))
                {
                    var p = new Param();
                    if (e.Accept("Optional")) p.Optional = true;
                    if (e.Accept("ByVal")) p.ByVal = true;
                    else e.Accept("ByRef");
                    p.Name = e.Name();
                    if (e.Accept("(")) e.Expect(")");
                    if (e.Accept("As")) e.Name();
                    if (e.Accept("=")) { p.Default = e.Parse(); p.Optional = true; }
                    r.Params.Add(p);
                    if (!e.Accept(",")) { e.Expect(")"); break; }
                }
            }
            if (e.Accept("As")) e.Name();
            string end = r.IsFunction ? "Function" : "Sub";
            r.Body = ParseBlock(x => Starts(x, "End", end), "End " + end);
            pos++;
            module.AddRoutine(r, l.No);
        }

        List<Stmt> ParseBlock(Func<Line, bool> isEnd, string missing)
        {
            var body = new List<Stmt>();
            while (true)
            {
                if (pos >= lines.Count)
                    throw new BasicException(string.Format("line {0}: {1} missing", lines.Count > 0 ? lines[lines.Count - 1].No : 0, missing));
                if (isEnd(lines[pos]))
                    return body;
                if (Starts(lines[pos], "End", "Sub") || Starts(lines[pos], "End", "Function"))
                    throw Error(lines[pos], missing + " missing");
                body.Add(ParseStatement());
            }
        }

        Stmt ParseStatement()
        {
            var l = lines[pos++];
            if (Starts(l, "If"))
                return ParseIf(l);
            if (Starts(l, "For", "Each"))
            {
                var e = new ExprParser(l, 2);
                var s = new ForEachStmt { Line = l.No, Var = e.Name() };
                e.Expect("In");
                s.Collection = e.Parse();
                e.End();
                s.Body = ParseBlock(x => Starts(x, "Next"), "Next");
                pos++;
                return s;
            }
            if (Starts(l, "For"))
            {
                var e = new ExprParser(l, 1);
                var s = new ForStmt { Line = l.No, Var = e.Name() };
                e.Expect("=");
                s.From = e.Parse();
                e.Expect("To");
                s.To = e.Parse();
                if (e.Accept("Step")) s.Step = e.Parse();
                e.End();
                s.Body = ParseBlock(x => Starts(x, "Next"), "Next");
                pos++;
                return s;
            }
            if (Starts(l, "Do"))
            {
                var s = new LoopStmt { Line = l.No };
                var e = new ExprParser(l, 1);
                if (e.Accept("While")) s.While = e.Parse();
                else if (e.Accept("Until")) s.Until = e.Parse();
                e.End();
                s.Body = ParseBlock(x => Starts(x, "Loop"), "Loop");
                var end = new ExprParser(lines[pos++], 1);
                if (end.Accept("While")) s.LoopWhile = end.Parse();
                else if (end.Accept("Until")) s.LoopUntil = end.Parse();
                end.End();
                return s;
            }
            if (Starts(l, "While"))
            {
                var e = new ExprParser(l, 1);
                var s = new LoopStmt { Line = l.No, While = e.Parse() };
                e.End();
                s.Body = ParseBlock(x => Starts(x, "Wend"), "Wend");
                pos++;
                return s;
            }
            return ParseSimple(l, l.Toks);
        }

        Stmt ParseIf(Line l)
        {
            int then = l.Toks.FindIndex(t => t.Is("Then"));
            if (then < 0)
                throw Error(l, "Then missing");
            var s = new IfStmt { Line = l.No };
            var cond = new ExprParser(new Line { No = l.No, Toks = l.Toks.GetRange(1, then - 1) }, 0);
            Expr c = cond.Parse();
            cond.End();
            if (then < l.Toks.Count - 1)
            {
                // one-line If: If c Then a [Else b]
                var rest = l.Toks.GetRange(then + 1, l.Toks.Count - then - 1);
                int els = rest.FindIndex(t => t.Is("Else"));
                var a = els < 0 ? rest : rest.GetRange(0, els);
                s.Branches.Add(Tuple.Create(c, new List<Stmt> { ParseSimple(l, a) }));
                if (els >= 0)
                    s.Else = new List<Stmt> { ParseSimple(l, rest.GetRange(els + 1, rest.Count - els - 1)) };
                return s;
            }
            Func<Line, bool> isEnd = x => Starts(x, "ElseIf") || Starts(x, "Else") || Starts(x, "End", "If");
            s.Branches.Add(Tuple.Create(c, ParseBlock(isEnd, "End If")));
            while (true)
            {
                var x = lines[pos++];
                if (Starts(x, "End", "If"))
                    return s;
                if (Starts(x, "ElseIf"))
                {
                    int t = x.Toks.FindIndex(k => k.Is("Then"));
                    if (t < 0 || t != x.Toks.Count - 1)
                        throw Error(x, "Then missing");
                    var e = new ExprParser(new Line { No = x.No, Toks = x.Toks.GetRange(1, t - 1) }, 0);
                    var ec = e.Parse();
                    e.End();
                    s.Branches.Add(Tuple.Create(ec, ParseBlock(isEnd, "End If")));
                }
                else
                {
                    s.Else = ParseBlock(y => Starts(y, "End", "If"), "End If");
                }
            }
        }

        Stmt ParseDim(Line l)
        {
            var e = new ExprParser(l, 1);
            if (l.Toks[0].Is("Private") || l.Toks[0].Is("Public") || l.Toks[0].Is("Global") || l.Toks[0].Is("Static"))
                e.Accept("Const");
            var s = new DimStmt { Line = l.No };
            do
            {
                var v = new DimStmt.Var { Name = e.Name() };
                if (e.Accept("("))
                {
                    v.Array = true;
                    if (!e.Accept(")")) { v.Size = e.Parse(); e.Expect(")"); }
                }
                if (e.Accept("As"))
                {
                    if (e.Accept("New")) v.New = true;
                    v.Type = e.Name();
                    while (e.Accept(".")) v.Type += "." + e.Name();
                }
                if (e.Accept("=")) v.Init = e.Parse();
                s.Vars.Add(v);
            } while (e.Accept(","));
            e.End();
            return s;
        }

        Stmt ParseSimple(Line l, List<Tok> toks)
        {
            var line = new Line { No = l.No, Toks = toks };
            if (toks.Count == 0)
                throw Error(l, "statement missing");
            var first = toks[0];
            if (first.Is("Dim") || first.Is("Static") || first.Is("Const"))
                return ParseDim(line);
            if (first.Is("Exit"))
            {
                var e = new ExprParser(line, 1);
                string what = e.Name();
                e.End();
                Flow f = what.Equals("For", StringComparison.OrdinalIgnoreCase) ? Flow.ExitFor
                       : what.Equals("Do", StringComparison.OrdinalIgnoreCase) ? Flow.ExitDo : Flow.ExitSub;
                return new ExitStmt { Line = l.No, Flow = f };
            }
            int at = first.Is("Set") || first.Is("Let") || first.Is("Call") ? 1 : 0;
            var p = new ExprParser(line, at);
            var target = p.Postfix();
            if (p.Accept("="))
            {
                var value = p.Parse();
                p.End();
                return new AssignStmt { Line = l.No, Target = target, Value = value };
            }
            var args = new List<Expr>();
            if (!p.AtEnd)
            {
                do args.Add(p.Parse()); while (p.Accept(","));
                p.End();
                target = new InvokeExpr { Target = target, Args = args };
            }
            return new CallStmt { Line = l.No, Call = target };
        }
    }

    class ExprParser
    {
        readonly Line line;
        int p;

        public ExprParser(Line line, int start)
        {
            this.line = line;
            p = start;
        }

        public bool AtEnd => p >= line.Toks.Count;
        Tok Peek => AtEnd ? null : line.Toks[p];

        BasicException Error(string message) => new BasicException(string.Format("line {0}: {1}", line.No, message));

        public bool Accept(string s)
        {
            if (!AtEnd && Peek.Is(s)) { p++; return true; }
            return false;
        }

        public void Expect(string s)
        {
            if (!Accept(s))
                throw Error(string.Format("'{0}' expected{1}", s, AtEnd ? "" : " before '" + Peek.Text + "'"));
        }

        public void End()
        {
            if (!AtEnd)
                throw Error(string.Format("unexpected '{0}'", Peek.Text));
        }

        public string Name()
        {
            if (AtEnd || Peek.Kind != TokKind.Ident)
                throw Error("name expected" + (AtEnd ? "" : " before '" + Peek.Text + "'"));
            return line.Toks[p++].Text;
        }

        public Expr Parse() => Binary(0);

        static readonly string[][] levels =
        {
            new[] { "Or", "Xor" }, new[] { "And" }, null /* Not */, new[] { "=", "<>", "<", ">", "<=", ">=", "Is" },
            new[] { "&" }, new[] { "+", "-" }, new[] { "Mod" }, new[] { "\\" }, new[] { "*", "/" },
        };

        Expr Binary(int level)
        {
            if (level == levels.Length)
                return Unary();
            if (levels[level] == null)
                return Accept("Not") ? new UnaryExpr { Line = line.No, Op = "Not", Operand = Binary(level) } : Binary(level + 1);
            var left = Binary(level + 1);
            while (!AtEnd && levels[level].Any(o => Peek.Is(o)))
            {
                string op = line.Toks[p++].Text;
                left = new BinaryExpr { Line = line.No, Op = op, Left = left, Right = Binary(level + 1) };
            }
            return left;
        }

        Expr Unary()
        {
            if (Accept("-")) return new UnaryExpr { Line = line.No, Op = "-", Operand = Unary() };
            if (Accept("+")) return Unary();
            var e = Postfix();
            if (Accept("^")) return new BinaryExpr { Line = line.No, Op = "^", Left = e, Right = Unary() };
            return e;
        }

        public Expr Postfix()
        {
            Expr e = Primary();
            while (true)
            {
                if (Accept("."))
                    e = new MemberExpr { Line = line.No, Target = e, Name = Name() };
                else if (Accept("("))
                {
                    var args = new List<Expr>();
                    if (!Accept(")"))
                    {
                        do args.Add(Parse()); while (Accept(","));
                        Expect(")");
                    }
                    e = new InvokeExpr { Line = line.No, Target = e, Args = args };
                }
                else
                    return e;
            }
        }

        Expr Primary()
        {
            if (AtEnd)
                throw Error("expression expected");
            var t = line.Toks[p];
            if (t.Kind == TokKind.Num || t.Kind == TokKind.Str) { p++; return new ConstExpr { Value = t.Value }; }
            if (Accept("True")) return new ConstExpr { Value = true };
            if (Accept("False")) return new ConstExpr { Value = false };
            if (Accept("Nothing") || Accept("Empty") || Accept("Null")) return new ConstExpr { Value = null };
            if (Accept("("))
            {
                var e = Parse();
                Expect(")");
                return e;
            }
            if (t.Kind == TokKind.Ident) { p++; return new NameExpr { Line = line.No, Name = t.Text }; }
            throw Error(string.Format("unexpected '{0}'", t.Text));
        }
    }

    abstract class Stmt
    {
        public int Line;

        protected abstract Flow Exec(Frame f);

        public Flow Run(Frame f)
        {
            try
            {
                return Exec(f);
            }
            catch (BasicException)
            {
                throw;
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null)
                    e = e.InnerException;
                throw new BasicException(string.Format("line {0}: {1}", Line, e.Message), e);
            }
        }

        public static Flow RunBlock(List<Stmt> body, Frame f)
        {
            foreach (var s in body)
            {
                var flow = s.Run(f);
                if (flow != Flow.Normal)
                    return flow;
            }
            return Flow.Normal;
        }
    }

    class DimStmt : Stmt
    {
        public class Var
        {
            public string Name, Type;
            public bool Array, New;
            public Expr Size, Init;
        }

        public List<Var> Vars = new List<Var>();

        protected override Flow Exec(Frame f)
        {
            foreach (var v in Vars)
            {
                object value;
                if (v.Init != null)
                    value = v.Init.Eval(f);
                else if (v.Array)
                    value = v.Size == null ? new object[0] : new object[Values.ToInt(v.Size.Eval(f)) + 1];
                else
                    value = Values.Default(v.Type);
                f.Locals[v.Name] = new Ref(value);
            }
            return Flow.Normal;
        }
    }

    class AssignStmt : Stmt
    {
        public Expr Target, Value;

        protected override Flow Exec(Frame f)
        {
            Target.Assign(f, Value.Eval(f));
            return Flow.Normal;
        }
    }

    class CallStmt : Stmt
    {
        public Expr Call;

        protected override Flow Exec(Frame f)
        {
            Call.Eval(f);
            return Flow.Normal;
        }
    }

    class ExitStmt : Stmt
    {
        public Flow Flow;
        protected override Flow Exec(Frame f) => Flow;
    }

    class IfStmt : Stmt
    {
        public List<Tuple<Expr, List<Stmt>>> Branches = new List<Tuple<Expr, List<Stmt>>>();
        public List<Stmt> Else;

        protected override Flow Exec(Frame f)
        {
            foreach (var b in Branches)
                if (Values.ToBool(b.Item1.Eval(f)))
                    return RunBlock(b.Item2, f);
            return Else != null ? RunBlock(Else, f) : Flow.Normal;
        }
    }

    class ForStmt : Stmt
    {
        public string Var;
        public Expr From, To, Step;
        public List<Stmt> Body;

        protected override Flow Exec(Frame f)
        {
            double to = Values.ToDouble(To.Eval(f));
            double step = Step == null ? 1 : Values.ToDouble(Step.Eval(f));
            var v = new NameExpr { Line = Line, Name = Var };
            v.Assign(f, From.Eval(f));
            while (step >= 0 ? Values.ToDouble(v.Eval(f)) <= to : Values.ToDouble(v.Eval(f)) >= to)
            {
                var flow = RunBlock(Body, f);
                if (flow == Flow.ExitFor) break;
                if (flow != Flow.Normal) return flow;
                v.Assign(f, Values.Arith("+", v.Eval(f), Step == null ? 1 : Step.Eval(f)));
            }
            return Flow.Normal;
        }
    }

    class ForEachStmt : Stmt
    {
        public string Var;
        public Expr Collection;
        public List<Stmt> Body;

        protected override Flow Exec(Frame f)
        {
            var items = Values.Unwrap(Collection.Eval(f)) as IEnumerable;
            if (items == null)
                throw new BasicException(string.Format("line {0}: For Each needs a collection", Line));
            var v = new NameExpr { Line = Line, Name = Var };
            foreach (var item in items)
            {
                v.Assign(f, item);
                var flow = RunBlock(Body, f);
                if (flow == Flow.ExitFor) break;
                if (flow != Flow.Normal) return flow;
            }
            return Flow.Normal;
        }
    }

    class LoopStmt : Stmt
    {
        public Expr While, Until, LoopWhile, LoopUntil;
        public List<Stmt> Body;

        protected override Flow Exec(Frame f)
        {
            while (true)
            {
                if (While != null && !Values.ToBool(While.Eval(f))) break;
                if (Until != null && Values.ToBool(Until.Eval(f))) break;
                var flow = RunBlock(Body, f);
                if (flow == Flow.ExitDo) break;
                if (flow != Flow.Normal) return flow;
                if (LoopWhile != null && !Values.ToBool(LoopWhile.Eval(f))) break;
                if (LoopUntil != null && Values.ToBool(LoopUntil.Eval(f))) break;
            }
            return Flow.Normal;
        }
    }

    abstract class Expr
    {
        public int Line;
        public abstract object Eval(Frame f);

        public virtual void Assign(Frame f, object value)
        {
            throw new BasicException(string.Format("line {0}: cannot assign to this expression", Line));
        }

        protected BasicException Error(string message) => new BasicException(string.Format("line {0}: {1}", Line, message));
    }

    class ConstExpr : Expr
    {
        public object Value;
        public override object Eval(Frame f) => Value;
    }

    class NameExpr : Expr
    {
        public string Name;

        public override object Eval(Frame f)
        {
            if (f.TryGetVar(Name, out Ref r))
                return r.Value;
            if (f.Routine != null && f.Routine.IsFunction && f.Routine.Name.Equals(Name, StringComparison.OrdinalIgnoreCase) && f.Routine.Params.Count == 0)
                return f.ReturnValue;
            var routine = f.Module.Find(Name);
            if (routine != null)
                return f.Module.Call(routine, new List<Ref>());
            if (f.Module.TryGetExtension(Name, out object ext))
                return ext;
            if (Builtins.Constants.TryGetValue(Name, out object c))
                return c;
            throw Error("variable not defined: " + Name);
        }

        public override void Assign(Frame f, object value)
        {
            if (f.Routine != null && f.Routine.IsFunction && f.Routine.Name.Equals(Name, StringComparison.OrdinalIgnoreCase))
                f.ReturnValue = value;
            else if (f.TryGetVar(Name, out Ref r))
                r.Value = value;
            else
                f.Locals[Name] = new Ref(value);
        }
    }

    class MemberExpr : Expr
    {
        public Expr Target;
        public string Name;

        public override object Eval(Frame f) => Members.Get(Target.Eval(f), Name, new object[0]);

        public override void Assign(Frame f, object value) => Members.Set(Target.Eval(f), Name, new object[0], value);
    }

    class InvokeExpr : Expr
    {
        public Expr Target;
        public List<Expr> Args;

        object[] Values_(Frame f) => Args.Select(a => a.Eval(f)).ToArray();

        public override object Eval(Frame f)
        {
            if (Target is NameExpr n)
            {
                if (f.TryGetVar(n.Name, out Ref r))
                    return Members.Index(r.Value, Values_(f));
                var routine = f.Module.Find(n.Name);
                if (routine != null)
                {
                    // a variable passed as it is goes ByRef; anything else is a copy
                    var refs = Args.Select(a => a is NameExpr v && f.TryGetVar(v.Name, out Ref vr) ? vr : new Ref(a.Eval(f))).ToList();
                    return f.Module.Call(routine, refs);
                }
                if (f.Module.TryGetExtension(n.Name, out object ext))
                    return Members.Index(ext, Values_(f));
                if (Builtins.Functions.TryGetValue(n.Name, out Func<object[], object> fn))
                    return fn(Values_(f));
                throw Error("Sub or Function not defined: " + n.Name);
            }
            if (Target is MemberExpr m)
                return Members.Get(m.Target.Eval(f), m.Name, Values_(f));
            return Members.Index(Target.Eval(f), Values_(f));
        }

        public override void Assign(Frame f, object value)
        {
            if (Target is MemberExpr m)
                Members.Set(m.Target.Eval(f), m.Name, Values_(f), value);
            else
                Members.SetIndex(Target.Eval(f), Values_(f), value);
        }
    }

    class UnaryExpr : Expr
    {
        public string Op;
        public Expr Operand;

        public override object Eval(Frame f)
        {
            var v = Operand.Eval(f);
            if (Op == "-")
                return Values.Arith("-", 0, v);
            return v is bool b ? (object)!b : ~Values.ToLong(v);
        }
    }

    class BinaryExpr : Expr
    {
        public string Op;
        public Expr Left, Right;

        public override object Eval(Frame f)
        {
            var l = Left.Eval(f);
            var r = Right.Eval(f);
            switch (Op.ToUpperInvariant())
            {
                case "&": return Values.ToStr(l) + Values.ToStr(r);
                case "IS": return ReferenceEquals(Values.Unwrap(l), Values.Unwrap(r));
                case "AND": return l is bool && r is bool ? (object)((bool)l && (bool)r) : Values.ToLong(l) & Values.ToLong(r);
                case "OR": return l is bool && r is bool ? (object)((bool)l || (bool)r) : Values.ToLong(l) | Values.ToLong(r);
                case "XOR": return l is bool && r is bool ? (object)((bool)l ^ (bool)r) : Values.ToLong(l) ^ Values.ToLong(r);
                case "=": return Values.Compare(l, r) == 0;
                case "<>": return Values.Compare(l, r) != 0;
                case "<": return Values.Compare(l, r) < 0;
                case ">": return Values.Compare(l, r) > 0;
                case "<=": return Values.Compare(l, r) <= 0;
                case ">=": return Values.Compare(l, r) >= 0;
                default: return Values.Arith(Op, l, r);
            }
        }
    }

    static class Values
    {
        public static object Unwrap(object o)
        {
            // an object the host made through COM may be one of its own managed objects behind a wrapper
            if (o != null && Marshal.IsComObject(o))
            {
                IntPtr unk = Marshal.GetIUnknownForObject(o);
                try
                {
                    var m = Marshal.GetObjectForIUnknown(unk);
                    if (!Marshal.IsComObject(m))
                        return m;
                }
                finally
                {
                    Marshal.Release(unk);
                }
            }
            return o;
        }

        public static object Default(string type)
        {
            switch ((type ?? "").ToUpperInvariant())
            {
                case "STRING": return "";
                case "INTEGER": case "LONG": case "BYTE": return 0;
                case "DOUBLE": case "SINGLE": case "CURRENCY": return 0.0;
                case "BOOLEAN": return false;
                default: return null;
            }
        }

        static bool IsNumber(object o) => o is int || o is long || o is short || o is byte || o is double || o is float || o is decimal || o is bool;
        static bool IsWhole(object o) => o is int || o is long || o is short || o is byte || o is bool || o == null;

        public static double ToDouble(object o)
        {
            if (o == null) return 0;
            if (o is bool b) return b ? -1 : 0;
            if (o is string s) return double.Parse(s, CultureInfo.InvariantCulture);
            return Convert.ToDouble(o, CultureInfo.InvariantCulture);
        }

        public static long ToLong(object o) => o is bool b ? (b ? -1 : 0) : Convert.ToInt64(ToDouble(o));
        public static int ToInt(object o) => (int)ToLong(o);

        public static bool ToBool(object o)
        {
            if (o is bool b) return b;
            if (o is string s && bool.TryParse(s, out bool sb)) return sb;
            return ToDouble(o) != 0;
        }

        public static string ToStr(object o)
        {
            if (o == null) return "";
            if (o is bool b) return b ? "True" : "False";
            if (o is IFormattable x) return x.ToString(null, CultureInfo.InvariantCulture);
            return o.ToString();
        }

        public static object Arith(string op, object l, object r)
        {
            if (op == "+" && (l is string || r is string) && !(IsNumber(l) || IsNumber(r)))
                return ToStr(l) + ToStr(r);
            double a = ToDouble(l), b = ToDouble(r);
            double v;
            switch (op.ToUpperInvariant())
            {
                case "+": v = a + b; break;
                case "-": v = a - b; break;
                case "*": v = a * b; break;
                case "/": return a / b;
                case "\\": v = Math.Truncate(Math.Round(a) / Math.Round(b)); return (int)v;
                case "MOD": v = Math.Round(a) % Math.Round(b); return (int)v;
                case "^": return Math.Pow(a, b);
                default: throw new BasicException("unknown operator " + op);
            }
            return IsWhole(l) && IsWhole(r) && Math.Abs(v) <= int.MaxValue ? (object)(int)v : v;
        }

        public static int Compare(object l, object r)
        {
            if ((IsNumber(l) || l == null) && (IsNumber(r) || r == null))
                return ToDouble(l).CompareTo(ToDouble(r));
            if (IsNumber(l) && r is string rs && double.TryParse(rs, NumberStyles.Float, CultureInfo.InvariantCulture, out double rd))
                return ToDouble(l).CompareTo(rd);
            if (IsNumber(r) && l is string ls && double.TryParse(ls, NumberStyles.Float, CultureInfo.InvariantCulture, out double ld))
                return ld.CompareTo(ToDouble(r));
            return string.CompareOrdinal(ToStr(l), ToStr(r));
        }

        public static object To(object value, Type type)
        {
            if (type.IsByRef)
                type = type.GetElementType();
            if (value == null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value))
                return value;
            if (type.IsEnum)
                return Enum.ToObject(type, ToLong(value));
            if (type == typeof(string))
                return ToStr(value);
            if (type == typeof(bool))
                return ToBool(value);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            return value;
        }
    }

    /// <summary>Members of .NET objects by name, ignoring case, as Basic reaches them.</summary>
    static class Members
    {
        const BindingFlags Flags = BindingFlags.Public | BindingFlags.Instance;

        static IEnumerable<Type> Types(Type t) => new[] { t }.Concat(t.GetInterfaces());
        static bool Named(MemberInfo m, string name) => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase);

        static MethodInfo Method(Type t, string name, int argc)
        {
            return t.GetMethods(Flags).FirstOrDefault(m => Named(m, name) && !m.IsSpecialName && Fits(m.GetParameters(), argc))
                ?? t.GetMethods(Flags).FirstOrDefault(m => Named(m, name) && Fits(m.GetParameters(), argc));
        }

        static bool Fits(ParameterInfo[] ps, int argc) => ps.Length >= argc && ps.Skip(argc).All(p => p.IsOptional);

        static object Invoke(MethodInfo m, object obj, object[] args)
        {
            var ps = m.GetParameters();
            var a = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                a[i] = i < args.Length ? Values.To(args[i], ps[i].ParameterType) : (ps[i].DefaultValue is DBNull ? Type.Missing : ps[i].DefaultValue);
            return m.Invoke(obj, a);
        }

        static object[] To(object[] args, ParameterInfo[] ps) => args.Select((a, i) => Values.To(a, ps[i].ParameterType)).ToArray();

        static object Target(object obj, string name)
        {
            obj = Values.Unwrap(obj);
            if (obj == null)
                throw new BasicException("object variable not set (." + name + ")");
            return obj;
        }

        public static object Get(object obj, string name, object[] args)
        {
            obj = Target(obj, name);
            foreach (var t in Types(obj.GetType()))
            {
                var m = Method(t, name, args.Length);
                if (m != null && !m.IsSpecialName)
                    return Invoke(m, obj, args);
                foreach (var p in t.GetProperties(Flags).Where(x => Named(x, name) && x.CanRead))
                {
                    var ip = p.GetIndexParameters();
                    if (ip.Length == args.Length)
                        return p.GetValue(obj, To(args, ip));
                    if (ip.Length == 0)
                        return Index(p.GetValue(obj, null), args);
                }
                m = Method(t, "get_" + name, args.Length);
                if (m != null)
                    return Invoke(m, obj, args);
            }
            throw new BasicException(string.Format("{0} has no property or method {1}", obj.GetType().Name, name));
        }

        public static void Set(object obj, string name, object[] args, object value)
        {
            obj = Target(obj, name);
            foreach (var t in Types(obj.GetType()))
            {
                foreach (var p in t.GetProperties(Flags).Where(x => Named(x, name)))
                {
                    var ip = p.GetIndexParameters();
                    if (ip.Length == args.Length && p.CanWrite)
                    {
                        p.SetValue(obj, Values.To(value, p.PropertyType), To(args, ip));
                        return;
                    }
                    if (ip.Length == 0 && args.Length > 0 && p.CanRead)
                    {
                        SetIndex(p.GetValue(obj, null), args, value);
                        return;
                    }
                }
                var m = Method(t, "set_" + name, args.Length + 1) ?? Method(t, "let_" + name, args.Length + 1);
                if (m != null)
                {
                    Invoke(m, obj, args.Concat(new[] { value }).ToArray());
                    return;
                }
            }
            throw new BasicException(string.Format("{0} has no settable property {1}", obj.GetType().Name, name));
        }

        static string DefaultMember(Type t)
        {
            foreach (var x in Types(t))
            {
                var a = x.GetCustomAttribute<DefaultMemberAttribute>();
                if (a != null)
                    return a.MemberName;
            }
            return "Item";
        }

        public static object Index(object value, object[] args)
        {
            if (args.Length == 0)
                return value;
            value = Target(value, "(...)");
            if (value is Array a)
                return a.GetValue(args.Select(Values.ToInt).ToArray());
            return Get(value, DefaultMember(value.GetType()), args);
        }

        public static void SetIndex(object target, object[] args, object value)
        {
            target = Target(target, "(...)");
            if (target is Array a)
                a.SetValue(Values.To(value, a.GetType().GetElementType()), args.Select(Values.ToInt).ToArray());
            else
                Set(target, DefaultMember(target.GetType()), args, value);
        }
    }

    static class Builtins
    {
        public static readonly Dictionary<string, object> Constants = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            { "vbCrLf", "\r\n" }, { "vbNewLine", "\r\n" }, { "vbCr", "\r" }, { "vbLf", "\n" }, { "vbTab", "\t" },
        };

        static string S(object[] a, int i) => Values.ToStr(a[i]);

        public static readonly Dictionary<string, Func<object[], object>> Functions = new Dictionary<string, Func<object[], object>>(StringComparer.OrdinalIgnoreCase)
        {
            { "CStr", a => S(a, 0) },
            { "Str", a => (Values.ToDouble(a[0]) >= 0 ? " " : "") + S(a, 0) },
            { "CInt", a => (int)Math.Round(Values.ToDouble(a[0]), MidpointRounding.ToEven) },
            { "CLng", a => (int)Math.Round(Values.ToDouble(a[0]), MidpointRounding.ToEven) },
            { "CDbl", a => Values.ToDouble(a[0]) },
            { "CBool", a => Values.ToBool(a[0]) },
            { "Len", a => S(a, 0).Length },
            { "UCase", a => S(a, 0).ToUpperInvariant() },
            { "LCase", a => S(a, 0).ToLowerInvariant() },
            { "Trim", a => S(a, 0).Trim(' ') },
            { "Left", a => S(a, 0).Substring(0, Math.Min(Values.ToInt(a[1]), S(a, 0).Length)) },
            { "Right", a => S(a, 0).Substring(Math.Max(0, S(a, 0).Length - Values.ToInt(a[1]))) },
            { "Mid", a => { var s = S(a, 0); int b = Math.Min(Values.ToInt(a[1]) - 1, s.Length); return a.Length > 2 ? s.Substring(b, Math.Min(Values.ToInt(a[2]), s.Length - b)) : s.Substring(b); } },
            { "InStr", a => a.Length > 2 ? S(a, 1).IndexOf(S(a, 2), Values.ToInt(a[0]) - 1, StringComparison.Ordinal) + 1 : S(a, 0).IndexOf(S(a, 1), StringComparison.Ordinal) + 1 },
            { "Replace", a => S(a, 0).Replace(S(a, 1), S(a, 2)) },
            { "Chr", a => ((char)Values.ToInt(a[0])).ToString() },
            { "IsNull", a => a[0] == null },
            { "IsEmpty", a => a[0] == null },
            { "CreateObject", a => Activator.CreateInstance(ProgIdType(S(a, 0))) },
        };

        // the class registered for the ProgId, else a class of a loaded assembly that carries it
        static Type ProgIdType(string progId)
        {
            Type t = null;
            try { t = Type.GetTypeFromProgID(progId); } catch (NotImplementedException) { }
            return t ?? AppDomain.CurrentDomain.GetAssemblies().SelectMany(x => { try { return x.GetTypes(); } catch (ReflectionTypeLoadException) { return new Type[0]; } })
                .FirstOrDefault(x => x.GetCustomAttributes<ProgIdAttribute>(false).Any(p => string.Equals(p.Value, progId, StringComparison.OrdinalIgnoreCase)))
                ?? throw new BasicException("ActiveX component can't create object: " + progId);
        }
    }
}
