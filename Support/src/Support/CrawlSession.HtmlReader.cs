using System;
using System.Collections.Generic;
using System.Text;

namespace Support
{
	
	/// <summary> A basic HTML reader used while crawling a page. It reads tags, attributes,
	/// quoted values and element text from the server response.
	/// </summary>
	public partial class CrawlSession : DownloadJob2, IEntryCollection
	{
		
		/// <summary> Clears the shared text buffer and returns it.
		/// </summary>
		private StringBuilder GetTextBuffer()
		{
			requestBuilder.Length = 0;
			return requestBuilder;
		}
		
		/// <summary> Clears the second text buffer and returns it.
		/// </summary>
		private StringBuilder ActivateTextBuffer()
		{
			responseBuilder.Length = 0;
			return responseBuilder;
		}
		
		/// <summary> Reads the rest of a tag or token. The token ends at '&lt;', '&gt;' or the end
		/// of the response (second value true) or at white space or a quote (second value false).
		/// </summary>
		protected LinkInfo ReadTag()
		{
			StringBuilder text = GetTextBuffer();
			int ch;
			
			while ((ch = ReadResponseLoop()) != -1)
			{
				char nextChar = (char) ch;
				
				if (nextChar == '>' || nextChar == '<')
				{
					return new LinkInfo(text.ToString(), true);
				}
				
				if (nextChar == ' ' || nextChar == '"' || nextChar == '\'' || nextChar == '\r' || nextChar == '\n' || nextChar == '\t')
				{
					return new LinkInfo(text.ToString(), false);
				}
				
				text.Append(nextChar);
			}
			
			return new LinkInfo(text.ToString(), true);
		}
		
		/// <summary> Reads the name of the next attribute up to its '='.
		/// </summary>
		/// <returns> The trimmed attribute name, or null if the tag ends first.
		/// </returns>
		protected string ReadAttribute()
		{
			char nextChar = ReadNextChar();
			if (nextChar == ' ' || nextChar == '>')
			{
				return null;
			}
			
			StringBuilder text = GetTextBuffer();
			text.Append(nextChar);
			bool afterSpace = false;
			int ch;
			
			while ((ch = ReadResponseLoop()) != -1)
			{
				nextChar = (char) ch;
				
				// a new name after white space starts a new attribute
				if (afterSpace && char.IsLetterOrDigit(nextChar))
				{
					text = GetTextBuffer();
					afterSpace = false;
					text.Append(nextChar);
					continue;
				}
				
				if (nextChar == ' ')
				{
					afterSpace = true;
					continue;
				}
				
				if (nextChar == '=')
				{
					return text.ToString().Trim();
				}
				
				if (nextChar == '>')
				{
					return null;
				}
				
				text.Append(nextChar);
			}
			
			return null;
		}
		
		/// <summary> Reads an attribute value. A quoted value is read up to the matching quote;
		/// an unquoted one is read as a token.
		/// </summary>
		protected LinkInfo ReadQuotedValue()
		{
			char quote = ReadNextChar();
			
			if (quote != '\'' && quote != '"')
			{
				LinkInfo token = ReadTag();
				token.Url = quote + token.Url;
				return token;
			}
			
			StringBuilder text = GetTextBuffer();
			int ch;
			while ((ch = ReadResponseLoop()) != -1)
			{
				char nextChar = (char) ch;
				if (nextChar == quote)
				{
					return new LinkInfo(text.ToString(), false);
				}
				text.Append(nextChar);
			}
			
			return new LinkInfo(text.ToString(), true);
		}
		
		/// <summary> Reads the text of an element up to its closing tag, collapses white space,
		/// passes nested tags to the link parser and decodes HTML entities.
		/// </summary>
		/// <param name="b">Name of the element whose closing tag ends the text.
		/// </param>
		/// <returns> The decoded text, or null if there was none.
		/// </returns>
		protected string UnescapeHtml(string b)
		{
			int last = 0;
			List<byte> bytes = new List<byte>();
			bool tagOpen = false;
			int ch;
			
			while ((ch = ReadResponseLoop()) != -1)
			{
				char c = (char) ch;
				
				if (tagOpen)
				{
					if (c == ' ' || c == '\r' || c == '\n' || c == '\t')
					{
						// a '<' followed by white space is plain text
						bytes.Add((byte) 60);
						bytes.Add((byte) ch);
						tagOpen = false;
						continue;
					}
					
					LinkInfo token = ReadTag();
					if (c == '/' && UpdateChecker.MatchString(b, NullFrame.NormalizeDirectory(token.Url, 945, 1016), 90, 57))
					{
						break;
					}
					
					token.Url = c + token.Url;
					ParseLinks(ref token);
					tagOpen = false;
					continue;
				}
				
				if (c == '<')
				{
					tagOpen = true;
					last = ch;
					continue;
				}
				
				if (last == 32)
				{
					// skip repeated white space
					if (ch == 32 || ch == 9 || ch == 13 || ch == 10)
					{
						continue;
					}
				}
				else if (ch == 9 || ch == 13 || ch == 10)
				{
					ch = 32;
				}
				
				bytes.Add((byte) ch);
				last = ch;
			}
			
			if (bytes.Count == 0)
			{
				return null;
			}
			
			if (encoding == null)
			{
				encoding = EncodingResolver.ResolveEncoding(referer, contentType);
			}
			
			string text = encoding.GetString(bytes.ToArray());
			
			if (text.IndexOf('&') != -1)
			{
				text = System.Web.HttpUtility.HtmlDecode(text);
			}
			
			return text;
		}
		
		/// <summary> Reads the raw content of an element up to its closing tag.
		/// </summary>
		/// <param name="b">Name of the element whose closing tag ends the content.
		/// </param>
		/// <returns> Text of the element.
		/// </returns>
		protected string ReadRawTag(string b)
		{
			StringBuilder text = new StringBuilder();
			bool tagOpen = false;
			int ch;
			
			while ((ch = ReadResponseLoop()) != -1)
			{
				char c = (char) ch;
				
				if (!tagOpen)
				{
					text.Append(c);
					if (c == '<')
					{
						tagOpen = true;
					}
					continue;
				}
				
				if (c == ' ' || c == '\r' || c == '\n' || c == '\t')
				{
					text.Append(c);
					tagOpen = false;
					continue;
				}
				
				LinkInfo token = ReadTag();
				
				if (c == '/' && UpdateChecker.MatchString(b, NullFrame.NormalizeDirectory(token.Url, 490, 419), 144, 243))
				{
					// drop the '<' of the closing tag
					int index = text.Length - 1;
					while (index > -1)
					{
						if (text[index] == '<')
						{
							text.Remove(index, 1);
							break;
						}
						index--;
					}
					break;
				}
				
				text.Append(c);
				text.Append(token.Url);
				if (token.IsFollow)
				{
					text.Append('>');
				}
				else
				{
					text.Append(' ');
				}
				tagOpen = false;
			}
			
			return text.ToString();
		}
		
		/// <summary> Reads the next character of the server response that is not white space.
		/// </summary>
		/// <returns> The character, or ' ' at the end of the response.
		/// </returns>
		protected char ReadNextChar()
		{
			int ch;
			while ((ch = ReadResponseLoop()) != -1)
			{
				if (ch != 32 && ch != 9 && ch != 13 && ch != 10)
				{
					return (char) ch;
				}
			}
			return ' ';
		}
		
		/// <summary> Downloads and processes the current job's page.
		/// </summary>
		/// <returns> False if there is no job or it lies deeper than allowed; true otherwise.
		/// </returns>
		public bool Crawl()
		{
			bool advanced = false;
			
			Owner.workAvailable.Reset();
			if (base.Kind == null)
			{
				return false;
			}
			
			if (State.Constraints.depth != -1 && base.Kind.level > State.Constraints.depth)
			{
				return false;
			}
			
			try
			{
				Owner.runningCount++;
				bool retry = true;
				while (retry)
				{
					retry = false;
					try
					{
						if (IsBinary)
						{
							ByteBuffer.Clear();
							CurrentDepth = -1;
							State.Label = null;
						}
						
						referer = null;
						contentType = null;
						encoding = null;
						ClearResults();
						
						ResetState2();
						Download(base.Kind.url);
						if (TryAdvanceJob(ref advanced))
						{
							retry = true;
							continue;
						}
						
						NotifyListeners((short) (base.Kind.level + 1));
						Project.AddCompletedParsingJob(base.Kind);
						Project.GetJobStatistics().n(base.totalBytes);
						
						if (IsBinary)
						{
							SavePage();
						}
					}
					catch (Exception)
					{
						CloseStreams();
						if (base.Kind != null && !CanRetry)
						{
							if (TryAdvanceJob(ref advanced))
							{
								retry = true;
							}
							else
							{
								Project.AddFailedParsingJob(base.Kind);
							}
						}
						else if (base.Kind != null)
						{
							// stopped while the page came in: it is read again in full at the next start, with the links found in it so far
							ReportAllItems();
						}
					}
				}
			}
			finally
			{
				Owner.runningCount--;
			}
			
			return true;
		}
	}
}
