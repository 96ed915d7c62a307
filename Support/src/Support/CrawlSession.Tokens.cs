/*
 * Finds link references in page text, collects them as ImportToken lists and passes each list to
 * EmitTokens. EmitTokens resolves each token against the current URL, dispatches it as a job and,
 * for binary pages, adjusts it through ProcessLink at a running offset. ParseTokens reads url(...)
 * and @import forms, while ScanText sends quoted strings that IsFileLink accepts through the same
 * path with following turned off. ResetAttempts picks how a binary page is finished.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Support
{
	public partial class CrawlSession : DownloadJob2, IEntryCollection
	{
		protected void ParseTokens(string text, CrawlSession.ParseStage stage)
		{
			if (text == null)
			{
				return;
			}
			if (text.Length < 6)
			{
				return;
			}
			// quotech is the character that closes the current token: ')' for url( and '"' for a
			// quoted @import.
			char quotech = ')';
			bool inContent = false;
			List<CrawlSession.ImportToken> thisContent = null;
			int tempstart = 0;
			StringBuilder contentStringBuilder = (StringBuilder)this.GetTextBuffer();
			for (int j = 0; j < text.Length; j++)
			{
				char nextch = text[j];
				if (inContent)
				{
					// A closing character preceded by a backslash counts as escaped and is kept in
					// the content.
					if (nextch == quotech && text[j - 1] != '\\')
					{
						// tempstart is the index of the token's first content character; for
						// "url(a.png)" at index 0 it is 4.
						CrawlSession.ImportToken token = new CrawlSession.ImportToken(contentStringBuilder.ToString(), tempstart);
						CrawlSession.ImportToken.ParseLine(ref token);
						if (token.Text.Length > 0)
						{
							if (thisContent == null)
							{
								thisContent = new List<CrawlSession.ImportToken>();
							}
							thisContent.Add(token);
						}
						inContent = false;
						// Each token gets a fresh buffer so no content carries into the next one.
						contentStringBuilder = (StringBuilder)this.GetTextBuffer();
					}
					else
					{
						contentStringBuilder.Append(nextch);
					}
				}
				else if (nextch == '(' && j >= 3 && text[j - 3] == 'u' && text[j - 2] == 'r' && text[j - 1] == 'l')
				{
					inContent = true;
					tempstart = j + 1;
					quotech = ')';
				}
				else if (nextch == '@' && j + 10 < text.Length && text[j + 1] == 'i' && text[j + 2] == 'm' && text[j + 3] == 'p' && text[j + 4] == 'o' && text[j + 5] == 'r' && text[j + 6] == 't')
				{
					j += 7;
					// The post-increment leaves j one past the first non-space character, so
					// text[j-1] is that character. For @import "a.css" at 0, the quote is at 8 and
					// j becomes 9, then j-- and the for-loop step start content at 9.
					while (j < text.Length && char.IsWhiteSpace(text[j++]))
					{
					}
					if (text[j - 1] == '"')
					{
						inContent = true;
						tempstart = j;
						quotech = '"';
						j--;
					}
					else if (text[j - 1] == 'u' && j + 2 < text.Length && text[j] == 'r' && text[j + 1] == 'l' && text[j + 2] == '(')
					{
						// For "url(" after @import, this step plus the loop's j++ lands on '(',
						// which the url( branch then opens.
						j++;
					}
				}
			}
			if (thisContent != null && thisContent.Count != 0)
			{
				this.EmitTokens(thisContent, text.Length, stage, true);
			}
		}

		protected void ScanDefault()
		{
			this.ParseTokens(this.ReadRawTag(PreferencesPanel3.LookupString(1421701379, 2, 2L)), CrawlSession.ParseStage.Head);
		}

		protected void ResetAttempts()
		{
			if (!this.IsBinary)
			{
				return;
			}
			string c = NullFrame.NormalizeDirectory<string>(base.Kind.url, 57, 112) as string;
			// Matches on the first two lookups drain ReadResponseLoop until it returns -1 before
			// saving; a match on the third unescapes instead of saving.
			if (c.IndexOf(PreferencesPanel3.LookupString(1421697152, 1, 6L)) != -1 || c.IndexOf(BaseForm.LookupString(1330111106, null, 6)) != -1)
			{
				while (this.ReadResponseLoop() != -1)
				{
				}
				this.SavePage();
				return;
			}
			if (c.IndexOf(ResourceLookup.j(309491987, 8, null)) != -1)
			{
				this.UnescapeHtml(PreferencesPanel3.LookupString(1421701379, 2, 13L));
				return;
			}
			this.SavePage();
		}

		protected void EmitTokens(List<CrawlSession.ImportToken> tokens, int length, CrawlSession.ParseStage stage, bool follow)
		{
			if (tokens == null)
			{
				return;
			}
			int num = 0;
			if (this.IsBinary && this.FollowLinks)
			{
				// num starts as ByteBuffer.Count minus the text length minus the stage's numeric
				// value; each ProcessLink result is added so later tokens land on shifted offsets.
				num = this.ByteBuffer.Count - length - (int)stage;
			}
			bool found = false;
			foreach (CrawlSession.ImportToken q in tokens)
			{
				if (PathUtilities.IsWellFormedPath(q.Text))
				{
					continue;
				}
				object c2 = PathUtilities.ResolveRelativePath(this.CurrentUrl, base.address, q.Text);
				// The job starts as Completed only when both follow and FollowLinks are set,
				// otherwise Idle.
				PageDescriptor ch = new PageDescriptor(c2 as string, (string)null, (follow && this.FollowLinks) ? JobState.Completed : JobState.Idle);
				bool flag = this.CurrentEntry.DispatchJob(ref ch, this.ImportedSheets, this.ExcludeRules, ref found);
				if (flag)
				{
					continue;
				}
				if (this.IsBinary && !this.FollowLinks)
				{
					continue;
				}
				// flag is always false here, since a true result skipped the token.
				num += this.ProcessLink(q.Text, q.Length, found, flag, num + q.Offset, JobState.Paused);
			}
		}

		protected List<CrawlSession.ImportToken> TokenizeLinks(string text)
		{
			List<CrawlSession.ImportToken> tokens = null;
			int j = 0;
			while (j < text.Length)
			{
				char quotech = text[j];
				if (quotech != '\'' && quotech != '"')
				{
					j++;
					continue;
				}
				int tempstart = j + 1;
				int end = tempstart;
				// A backslash skips the next character, and a newline ends the search so a string
				// never spans lines.
				while (end < text.Length && text[end] != quotech && text[end] != '\n')
				{
					if (text[end] == '\\')
					{
						end++;
					}
					end++;
				}
				// An unterminated string resumes the scan at the newline or at the end, without
				// taking a token.
				if (end >= text.Length || text[end] != quotech)
				{
					j = end;
					continue;
				}
				string value = text.Substring(tempstart, end - tempstart);
				if (this.IsFileLink(value))
				{
					if (tokens == null)
					{
						tokens = new List<CrawlSession.ImportToken>();
					}
					tokens.Add(new CrawlSession.ImportToken(value, tempstart));
				}
				j = end + 1;
			}
			// Null is returned when no string passed IsFileLink.
			return tokens;
		}

		// A script string is taken for a link when it has no spaces or script punctuation and names a
		// folder (ends with '/') or a file whose extension starts with a letter.
		private bool IsFileLink(string value)
		{
			if (value.Length == 0 || value[0] == '#')
			{
				return false;
			}
			for (int i = 0; i < value.Length; i++)
			{
				char c = value[i];
				if (char.IsWhiteSpace(c) || c == '<' || c == '>' || c == '(' || c == ')' || c == '{' || c == '}' || c == '[' || c == ']' || c == ';' || c == ',' || c == '+' || c == '\\' || c == '\'' || c == '"')
				{
					return false;
				}
			}
			int query = value.IndexOfAny(new char[] { '?', '#' });
			string path = query == -1 ? value : value.Substring(0, query);
			if (path.Length == 0)
			{
				return false;
			}
			if (path[path.Length - 1] == '/')
			{
				return path.Length > 1;
			}
			int dot = path.LastIndexOf('.');
			int extensionLength = path.Length - dot - 1;
			// For "img/a.png" the dot is at 5 and the last slash at 3, so the extension "png"
			// passes; "v1.2/x" fails because its dot comes before the slash.
			return dot > path.LastIndexOf('/') && extensionLength > 0 && extensionLength <= CrawlSession.DefaultLimit && char.IsLetter(path[dot + 1]);
		}

		protected void ScanText(string text, CrawlSession.ParseStage stage)
		{
			if (text != null)
			{
				// Following is off for script strings, unlike ParseTokens.
				this.EmitTokens(this.TokenizeLinks(text), text.Length, stage, false);
			}
		}
	}
}
