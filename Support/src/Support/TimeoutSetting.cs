/*
 * Stores a URI, optional arguments and an optional timeout as one XML text value, plus a TimeSpan
 * threshold. Both live in the record's ExtraValues while no Source is attached, and in the
 * ValueProvider behind Source once one is. BuildValue composes the text and clears Options,
 * TryParseText reads the parts back through an XML reader and a regular expression, and Heading
 * turns them into a label. Options is created lazily and bound to the Source holder after loading.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Xml;

namespace Support
{
	[XmlType(IncludeInSchema = false)]
	public sealed class TimeoutSetting : RecordBase, ITimeoutProvider
	{
		public TimeoutSetting() : base(ItemKind.None)
		{
		}

		/// <summary>
		/// Chains to the parameterless constructor, so BuildValue writes into ExtraValues, and a
		/// blank uri makes construction throw.
		/// </summary>
		public TimeoutSetting(string uri, string args, int? timeout) : this()
		{
			BuildValue(uri, args, timeout);
		}

		internal TimeoutSetting(IItemBase item) : base(item)
		{
		}

		[DefaultValue(typeof(TimeSpan), "00:00:00")]
		public TimeSpan Timeout
		{
			// When detached, an absent "uriFreshThreshold" key yields TimeSpan.Zero, matching the
			// DefaultValue attribute. When attached, the value is converted from the provider's
			// Trail text.
			get
			{
				if (Source == null)
				{
					if (!ExtraValues.ContainsKey(("uriFreshThreshold")))
					{
						return TimeSpan.Zero;
					}

					else
					{
						return (TimeSpan)(ExtraValues["uriFreshThreshold"]);
					}
				}

				else
				{
					return DurationConverter.h(((ValueProvider)Source).Trail());
				}
			}

			set
			{
				if (Source == null)
				{
					ExtraValues["uriFreshThreshold"] = value;
				}

				else
				{
					((ValueProvider)Source).Trail(DurationConverter.q(value));
				}
			}
		}

		[DefaultValue((string)null)]
		public string Text
		{
			get
			{
				if (Source == null)
				{
					if (!ExtraValues.ContainsKey(SafeNativeHandle.DecodeString(994724933, null, 8)))
					{
						return null;
					}

					else
					{
						return (string)ExtraValues[SafeNativeHandle.DecodeString(994724943, null, 2)];
					}
				}

				else
				{
					return ((ValueProvider)Source).Snapshot();
				}
			}
			set
			{
				if (Source == null)
				{
					ExtraValues[SafeNativeHandle.DecodeString(994724936, value, 5)] = value;
				}

				else
				{
					((ValueProvider)Source).Snapshot(value);
				}
			}
		}

		public ConfigMap Options
		{
			// Cached in Context after first access. With a Source it is built over the provider's
			// Holder; otherwise it starts empty, and RestoreProperties binds it later.
			get
			{
				if (Context == null && Source != null)
				{
					Context = new ConfigMap(((ValueProvider)Source).Holder());
				}

				else if (Context == null)
				{
					Context = new ConfigMap();
				}

				return Context;
			}
		}

		// Copie un autre objet
		public override void CopyFrom(RecordBase source)
		{
			base.CopyFrom(source);
			// Text and Options are copied only when the source has the same type as this record.
			if (PersistenceHelper.GetObjectType<object>(source, 295, 281) == NotificationSettingsForm.GetTypeOf<object>(this, 'Ǩ', 449))
			{
				Text = ((TimeoutSetting)source).Text;
				((TimeoutSetting)source).Options.CopyTo(Options);
			}
		} // fcn

		/// <summary>
		/// Returns true only when Text reads as the expected XML and its content matches the
		/// pattern. Then target holds the value read from the URI element, while path and timeout
		/// are set only when their named groups matched. Any exception during reading is swallowed
		/// and yields false.
		/// </summary>
		public bool TryParseText(out string target, out string path, out int? timeout)
		{
			target = null;
			path = null;
			timeout = null;

			if (WizardDialog.IsBlank<string>(Text, 792, '̉'))
			{
				return false;
			}

			MemoryStream stream = null;

			try
			{
				stream = new System.IO.MemoryStream(ByteArrayHelper.PictureBoxHelper.P<System.Text.Encoding, string>(InteropHelpers.ResolveEncoding(348, 'ş'), Text, 670, 742));
				System.Xml.XmlTextReader reader = null;
				try
				{
					reader = new System.Xml.XmlTextReader(stream);
					// A null resolver keeps the reader from fetching external resources referenced
					// in the text.
					reader.XmlResolver = null;

					SettingsPanel5.ReadContentNodeType<XmlReader>(reader, 902, 899);
					PreferencesPanel3.ReadElement<string, XmlReader>(reader, SettingsXml.DecodeString(0, '\u0010', 86944150, null), 120, 'T');

					if (StateWrapper.AreStringsEqual<string, string>(SoapMessage.ReadNodeName<XmlReader>(reader, '³', 160), "URI", 308, 360)
						&& NamedReference.IsAttributeMoved<string, XmlReader>(reader, BaseForm.LookupString(1330114877, null, 8), 91, 77))
					{
						string value = (string)HardwareFingerprint.ReadXmlNodeText<XmlReader>(reader, 'ʇ', 731);

						// The attribute value must equal the earlier value, ignoring case, before
						// the element content is matched.
						if (ImageResources.TryReadFlag<XmlReader>(reader, 'Δ', 1015)
							&& NamedReference.IsAttributeMoved<string, XmlReader>(reader, ResourceLookup.j(309487983, 6, null), 961, 982)
							&& SoapMessage.StringsEqual<string, string>(value, LinkTagDialog.v<XmlReader, string>(reader, BaseForm.LookupString(1330114866, null, 7), 52, '@'), System.StringComparison.InvariantCultureIgnoreCase, 555, 613))
						{
							string content = (string)CrawlOptionsView.ReadElementText<XmlReader>(reader, 212, 'ý');
							System.Text.RegularExpressions.Match match = (System.Text.RegularExpressions.Match)TextProcessingException.MatchPattern<string, string>(content, BaseForm.LookupString(1330114872, null, 6), System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace, 327, 369);

							if (RequestHelper.GroupSucceeded<System.Text.RegularExpressions.Group>(match, 288, 'ĥ'))
							{
								target = value;

								if (RequestHelper.GroupSucceeded<System.Text.RegularExpressions.Group>(BaseForm.j<System.Text.RegularExpressions.GroupCollection, string>(DownloadJob.GetGroups<System.Text.RegularExpressions.Match>(match, 902, 923), "PATH", 'Ͱ', 834), 767, '˺'))
								{
									path = match.Groups["PATH"].Value;
								}

								if (match.Groups["TIMEOUT"].Success)
								{
									// A TIMEOUT value outside the Int32 range makes
									// Convert.ToInt32 throw, which the catch turns into a false
									// result.
									timeout = System.Convert.ToInt32(match.Groups["TIMEOUT"].Value);
								}

								return true;
							}
						}
					}
				}

				catch { }
				finally
				{
					if (reader != null)
					{
						((IDisposable)reader).Dispose();
					}
				}
			} finally
			{
				if (stream != null)
				{
					((IDisposable)stream).Dispose();
				}
			}
			return false;
		} // fcn

		// Initialisation de l'objet
		public void BuildValue(string uri, string args, int? timeout)
		{
			// The uri piece is always appended. A group for arguments and timeout follows only if
			// at least one of them is present, and a closing piece always ends the text.
			StringBuilder S = new StringBuilder();

			// Throws before Text or Options change.
			if (WizardDialog.IsBlank<string>(uri, 41, '8'))
			{
				throw new ArgumentNullException(ConfigStore.StringResolver.S(401907326, 2, typeof(ExceptionKey), 8));
			}

			HardwareFingerprint.M<object, string, StringBuilder>(S, SafeNativeHandle.DecodeString(994724977, uri, 3), uri, 403, 429);

			bool hasArgs = !WizardDialog.IsBlank<string>(args, 620, 'ɽ');
			bool hasTimeout = timeout.HasValue;

			if (hasArgs || hasTimeout)
			{
				// Example: args null and timeout 30 give hasArgs false and hasTimeout true. This
				// separator is appended, then the timeout piece with 30, then the group's closing
				// piece.
				if (!hasArgs)
				{
					DialogHost2.BuilderAppender.v<string, StringBuilder>(S, ParameterEncoder.P('\u009A', 1284315715, typeof(DownloadJob.DownloadStatus), 4), 885, '̖');
				}

				if (hasArgs)
				{
					HardwareFingerprint.M<object, string, StringBuilder>(S, BrowserControl.FeatureSettings.DecodeStringEntry('^', 1, 334940196, 1), args, 189, 131);

					if (hasTimeout)
					{
						DialogHost2.BuilderAppender.v<string, StringBuilder>(S, PreferencesPanel3.LookupString(1421701405, 8, 10L), 61, '^');
					}
				}

				if (hasTimeout)
				{
					HardwareFingerprint.M<object, string, StringBuilder>(S, RegistryAccess.DecodeString(605062486, 3, null), timeout.Value, 44, 18);
				}

				S.Append(SafeNativeHandle.DecodeString(994724919, args, 0));
			}

			S.Append(BrowserControl.FeatureSettings.DecodeStringEntry('M', 30, 334940184, 5));

			// Options are emptied whenever the value is rebuilt, before Text is replaced.
			Options.Clear();

			Text = S.ToString();
		} // fcn

		internal override void RestoreProperties(LoadContext d)
		{
			base.RestoreProperties(d);

			// A map created before loading is bound to the loaded Source's holder. If Options was
			// never read, it is built from the holder on first access instead.
			if (Context != null)
			{
				Context.Attach(((ValueProvider)Source).Holder());
			}
		}

		protected override string Heading()
		{
			string target, path;
			int? timeout;

			if (TryParseText(out target, out path, out timeout))
			{
				var sb = new StringBuilder();

				HardwareFingerprint.M<object, string, StringBuilder>(sb, StringResources.LookupText20(), target, 480, 478);
				if (!WizardDialog.IsBlank<string>(path, 468, 'ǅ'))
				{
					HardwareFingerprint.M<object, string, StringBuilder>(sb, StringResources.LookupText21(), path, 857, 871);
				}

				if (timeout.HasValue)
				{
					sb.AppendFormat(StringResources.LookupText22(), timeout.Value);
				}

				return sb.ToString();
			}

			else
			{
				return StringResources.LookupText19();
			}
		} // fcn

		/// <summary>
		/// Example: start 10:00 and end 10:05 give five minutes. A start later than end gives a
		/// negative span, and end is not modified.
		/// </summary>
		internal static TimeSpan GetElapsed(ref DateTime end, DateTime start, int key1, int key2)
		{
			return end.Subtract(start);
		}

		/// <summary>
		/// Random.Next includes the lower bound and excludes the upper bound, so 1 and 6 yield 1 to
		/// 5. A minValue greater than maxValue throws ArgumentOutOfRangeException.
		/// </summary>
		internal static int NextValue<T0>(T0 random, int minValue, int maxValue, int key1, char key2) where T0 : Random
		{
			return random.Next(minValue, maxValue);
		}
	} // cls
}
