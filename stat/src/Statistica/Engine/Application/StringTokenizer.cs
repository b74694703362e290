using System;
using System.IO;
using System.Text;

namespace Statistica.Engine.Application
{
	/// <summary>
	/// Splits on whitespace. Quoted tokens keep their spaces, and a doubled quote inside becomes
	/// one, so 'it''s' gives it's.
	/// </summary>
	class StringTokenizer
	{
		private StringReader _reader;
		private bool         _preserve_quotes;
		private StringBuilder _builder;

		public StringTokenizer(string s, bool preserve_quotes)
		{
			_reader = new StringReader(s);
			_preserve_quotes = preserve_quotes;
			_builder = new StringBuilder();
		}

		protected static bool IsQuote(int c)
		{
			// Peek returns -1 at the end of input, and the c > 0 test excludes it.
			return (c > 0 && (c == '\'' || c == '\"'));
		}

		public string NextToken()
		{
			// skip whites
			SkipWhites();

			// if reached end of string then return null
			if (_reader.Peek() < 0)
				return null;

			// collect chars of a quoted string or until white space is found
			_builder.Clear(); // reset builder
			if (IsQuote(_reader.Peek()))
			{
				var q = (char) _reader.Read(); // remove quote

				if (_preserve_quotes)
					_builder.Append(q);

				char c = (char)0;
				
				while (_reader.Peek() >= 0)
				{
					// read next character
					c = (char)_reader.Read();

					// close quote found
					if (c == q)
					{
						// if doubled quote then append 'q' and continue
						if (_reader.Peek() > 0 && _reader.Peek() == q)
						{
							_builder.Append((char)_reader.Read());
							// After an escaped quote, input that ends here still fails the
							// unterminated check below.
							c = (char)0; // reset terminating condition on q
						}
						else
						{
							// otherwise exit loop
							if (_preserve_quotes)
								_builder.Append(c);
							break;
						}
					}
					else
					{
						// accumulate char until close quote found
						_builder.Append(c);
					}
				}

				// The loop ran out of input before a lone closing quote.
				if (c != q) // quote check
					throw new EndOfStreamException("Unterminated quoted string");
			}
			else
			{
				// accumulate any char until white space is found
				while (_reader.Peek() >= 0 && !Char.IsWhiteSpace((char) _reader.Peek()))
				{
					_builder.Append((char) _reader.Read());
				}
			}

			// Quotes with nothing between them give an empty string, while null only means end of
			// input.
			return _builder.ToString();
		}

		protected void SkipWhites()
		{
			while (_reader.Peek() >= 0 && Char.IsWhiteSpace((char) _reader.Peek()))
				_reader.Read();
		}

	}
}
