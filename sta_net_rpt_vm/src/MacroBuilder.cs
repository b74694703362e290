using System;
using System.Globalization;
using System.Text;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// Collects the lines of an SVB macro (ISVBSerialization.Macro). Indent gives a builder that
    /// writes into the same text one tab further in; the format helpers write values as SVB
    /// literals. m_model is the host model whose format cache names the formats the macro uses.
    /// </summary>
    public class MacroBuilder
    {
        public readonly IModel m_model;
        private readonly StringBuilder m_text;
        private readonly int m_indent;

        public MacroBuilder(IModel model, int indent)
            : this(model, indent, new StringBuilder())
        {
        }

        private MacroBuilder(IModel model, int indent, StringBuilder text)
        {
            m_model = model;
            m_indent = indent;
            m_text = text;
        }

        public MacroBuilder Indent()
        {
            return new MacroBuilder(m_model, m_indent + 1, m_text);
        }

        public void AddLine()
        {
            m_text.Append("\r\n");
        }

        /// <summary>One line at this builder's indent; the arguments are formatted invariantly.</summary>
        public void AddLine(string format, params object[] argList)
        {
            m_text.Append('\t', m_indent).Append(string.Format(CultureInfo.InvariantCulture, format, argList)).Append("\r\n");
        }

        /// <summary>A string literal: quotes doubled, line breaks as vbCrLf; null gives "".</summary>
        public string fmtstring(string s)
        {
            s = (s ?? "").Replace("\"", "\"\"").Replace("\r\n", "\n").Replace("\n", "\" & vbCrLf & \"");
            return "\"" + s + "\"";
        }

        /// <summary>A color (0x00BBGGRR) as RGB(r, g, b).</summary>
        public string fmtcolor(int color)
        {
            return string.Format(CultureInfo.InvariantCulture, "RGB({0}, {1}, {2})", color & 0xFF, (color >> 8) & 0xFF, (color >> 16) & 0xFF);
        }

        /// <summary>
        /// A serialized format as the name of the macro's format variable (the format the model
        /// caches for it; the macro declares it before the axes); no format gives Nothing.
        /// </summary>
        public string formatformat(string format)
        {
            return format == null ? "Nothing" : m_model.GetFormat(format).DisplayName();
        }

        /// <summary>Replaces the whole text.</summary>
        public void Reset(string text)
        {
            m_text.Clear().Append(text);
        }

        public override string ToString()
        {
            return m_text.ToString();
        }
    }
}
