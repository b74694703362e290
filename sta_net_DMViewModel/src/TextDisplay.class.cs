using System;
using System.Linq;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// This class allows multiple texts to be displayed from status bar 
    ///  only one string will be displayed at any given time.
    ///  If the text has been deselected and the ShortText is null then the LongText will be used
    ///  unless then the LongText is zero length. If the LongText is also zero length then "None"
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("c9e2a0cc-3d45-11e4-9ff4-00c04fa0d540")]
	public class TextDisplay
	{

        /// <summary>
        /// Can be used to denote whether the DisplayText is Valid or not. 
        /// For use with support for the validation of page compenent.
        /// </summary>
        [XmlIgnore()]
        public bool Valid { get; set; }

		public TextDisplay()
		{
			Valid = true;
		}

		public TextDisplay(string shorttext, string longtext, string defualttext)
		{
			ShortText = shorttext;
			LongText = longtext;
			DefaultText = defualttext;
            Valid = true;
		}

        public TextDisplay(TextDisplay td) : this(td.ShortText, td.LongText, td.DefaultText)
        {
            DisplayShortText = td.DisplayShortText;
            Valid = td.Valid;
        }

		public bool DisplayShortText { get; set; }
		public string ShortText { get; set; }
		public string LongText { get; set; }
		public string DefaultText { get; set; }
        public string EmptyText { get; set; } 

		[XmlIgnore()]
		public string DisplayText
		{
			// Order of precedence: Invalid text, then the chosen short or long text, then
			// EmptyText, then the "none" resource. DefaultText is used only when that resource is
			// itself empty.
			get
			{
                if (!Valid)
                {
                    return Support.Resource.INVALID;
                }

				string displaytext = LongText;
				if (this.DisplayShortText)
					displaytext = ShortText;

                if (displaytext == null || displaytext.Length == 0)
                {
                    displaytext = EmptyText;
                    if (EmptyText == null || EmptyText.Length == 0)
                    {
                        displaytext = Support.Resource.RESOURCE_DISPLAY_NONE;
                    }
                }

                if (displaytext == null || displaytext == string.Empty)
                    displaytext = DefaultText;

				return displaytext;

			}
        }

        [XmlIgnore()]
        public string ShortMacroText
        {
            get
            {
                string s = ShortText;
                // The all-variables label is recorded as "*" in macros.
                if (s == Support.Resource.ID_ALL_VARIABLES)
                {
                    s = "*";
                }

                return s;
            }
        }


        /// <summary>
        /// This is for feature support for Test sample.
        /// </summary>
        [XmlIgnore()]
        public string DisplayTextTestSample
        {
            get
            {
                string displaytext = LongText;
                if (this.DisplayShortText)
                    displaytext = ShortText;

                if (displaytext == null || displaytext.Length == 0)
                {
                    displaytext = EmptyText;
                    if (EmptyText == null || EmptyText.Length == 0)
                    {
                        // Same fallback as DisplayText, but with the test-sample "off" text and
                        // without the Valid and DefaultText steps.
                        displaytext = Support.Resource.ID_TESTSAMPLE_OFF;
                    }
                }

                return displaytext;

            }
        }

        /// <summary>
        /// Concatenates the texts piece by piece; the result shows short text only if both operands
        /// do, and is valid only if both are. A null operand throws.
        /// </summary>
        public static TextDisplay operator +(TextDisplay a, TextDisplay b)
        {
            string shorttext = a.ShortText + b.ShortText;
            string longtext = a.LongText + b.LongText;
            string defaulttext = a.DefaultText + b.DefaultText;

            TextDisplay td = new TextDisplay(shorttext, longtext, defaulttext);
            td.DisplayShortText = (a.DisplayShortText & b.DisplayShortText);
            td.Valid = a.Valid && b.Valid;

            return td;
        }
    }
}
