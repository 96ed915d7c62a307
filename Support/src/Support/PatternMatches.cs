/*
 * Exposes a collection of DurationConverter entries drawn from one of two sources and optionally
 * filtered by a regular expression. GetEnumerator uses ObjectEnumerator while the shared state
 * holds a cookie jar, which the constructor copies from the resource. That enumerator pages names
 * out of the jar's native enumerator and opens each matching object. Without a jar,
 * FilteredEnumerator walks the request log and tests each item's full name. Count and the indexer
 * decide by whether a request log exists instead, and build a fresh enumerator on every call.
 * SetPattern normalizes the regex once, and every enumerator created afterwards receives that
 * normalized value.
 */
#region using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

#endregion using directives

namespace Support
{
    /// <summary>
    /// Enumerable set of entries, optionally filtered by a regular expression.
    /// </summary>
    public sealed partial class PatternMatches : IEnumerable<DurationConverter>, IEnumerable, IDisposable
    {
        /// <summary>
        /// Null means no filtering; it is only assigned by SetPattern, which turns an empty or
        /// anchor-only expression into null.
        /// </summary>
        private Regex pattern;
        /// <summary>
        /// Shared state holding the session key, cookie jar, request log and user profile that the
        /// members below read to choose their data source.
        /// </summary>
        private ConsentForm.SessionState state = new ConsentForm.SessionState();

        /// <summary>
        /// Runs once before the type is first used, so the resolver is registered before any
        /// instance exists; both nested enumerators do the same.
        /// </summary>
        static PatternMatches()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        /// <summary>
        /// The pattern is normalized before the jar is stored, so GetEnumerator never sees a jar
        /// paired with an unnormalized filter.
        /// </summary>
        internal PatternMatches(ResourceId resource, Regex filter)
        {
            state.sessionKey = resource;
            SetPattern(filter);
            state.cookieJar = resource.Jar;
        }

        public void Dispose()
        {
            // With the jar cleared, later GetEnumerator calls take the request-log path instead of
            // the jar path.
            state.cookieJar = null;
            if (state.requestLog != null)
            {
                BrowserControl.FeatureSettings.GetComObjectSize<object>(state.requestLog, 204, 213);
            }
        }

        /// <summary>
        /// The source is chosen by whether a cookie jar is present, while Count and the indexer
        /// test for a request log instead.
        /// </summary>
        public IEnumerator<DurationConverter> GetEnumerator()
        {
            if (state.cookieJar == null)
            {
                return new FilteredEnumerator(state.userProfile, state.requestLog, pattern);
            }
            return new ObjectEnumerator(state.sessionKey, pattern);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// With a request log and no pattern the log's own count is used. With a pattern, every
        /// item is walked and matches are counted, so the cost grows with the log size. Otherwise
        /// the jar's matching names are collected in one pass.
        /// </summary>
        public int Count
        {
            get
            {
                if (state.requestLog != null)
                {
                    if (pattern == null)
                    {
                        return state.requestLog.GetCount();
                    }
                    int count = 0;
                    FilteredEnumerator filtered = new FilteredEnumerator(state.userProfile, state.requestLog, pattern);
                    while (filtered.MoveNext())
                    {
                        count++;
                    }
                    return count;
                }
                ObjectEnumerator objects = new ObjectEnumerator(state.sessionKey, pattern);
                return objects.GetMatchingNames().Length;
            }
        }

        /// <summary>
        /// Strips a leading '^' and a trailing '$' from the regex text to decide whether the
        /// expression filters anything at all. It then either keeps the regex, drops it, or
        /// rebuilds it with one substring replaced.
        /// </summary>
        private void SetPattern(Regex value)
        {
            string text;
            if (value != null)
            {
                string raw = ObjectConverter.Coerce<object>(value, 710, 763);
                string trimmed = OptionsPanel.TrimText<string>(raw, new char[] { '^' }, 592, '\u0219');
                text = UpdateChecker.TrimTrailing<string>(trimmed, new char[] { '$' }, '\u001A', 92);
            }
            else
            {
                // A null regex becomes empty text, which the next check turns into "no pattern".
                text = string.Empty;
            }

            // Both an empty remainder and a match with a looked-up string clear the pattern, so
            // enumeration then returns every entry.
            if (StateWrapper.AreStringsEqual<string, string>(text, string.Empty, 209, 141)
                || StateWrapper.AreStringsEqual<string, string>(text, PreferencesPanel3.LookupString(1421702611, 0, 6L), 486, 442))
            {
                pattern = null;
                return;
            }

            // Only the trailing '$' is removed here, so the suffix test below runs against text
            // that still carries any leading '^'.
            string source = UpdateChecker.TrimTrailing<string>(ObjectConverter.Coerce<object>(value, 381, 320), new char[] { '$' }, '\u01B2', 500);
            if (MainForm5.EndsWithText<string, string>(source, FlatStyleApplier.DecryptCachedString(null, typeof(PatternRegex), 1198584087, 2), StringComparison.InvariantCultureIgnoreCase, '\u039B', 997))
            {
                // The rebuilt Regex uses default options, so options set on the passed regex are
                // not carried into the stored pattern.
                pattern = new Regex(value.ToString().Replace(FlatStyleApplier.DecryptCachedString(null, typeof(ResourceLookup), 1198584082, 7), PreferencesPanel3.LookupString(1421701378, 3, 4L)));
                return;
            }
            pattern = value;
        }

        /// <summary>
        /// Zero-based index. Without a pattern the log's GetItem is called with index + 1, so index
        /// 0 maps to log item 1. With a pattern or on the jar path the matches are walked in order,
        /// so index 2 returns the third match. An index past the last match, or a negative one,
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public DurationConverter this[int index]
        {
            get
            {
                int position = 0;
                if (state.requestLog != null)
                {
                    if (pattern == null)
                    {
                        return new DurationConverter(state.sessionKey, state.requestLog.GetItem(index + 1));
                    }
                    FilteredEnumerator filtered = new FilteredEnumerator(state.userProfile, state.requestLog, pattern);
                    while (filtered.MoveNext())
                    {
                        if (position++ == index)
                        {
                            return filtered.Current;
                        }
                    }
                    throw new ArgumentOutOfRangeException();
                }
                ObjectEnumerator objects = new ObjectEnumerator(state.sessionKey, pattern);
                while (objects.MoveNext())
                {
                    if (position++ == index)
                    {
                        return objects.Current;
                    }
                }
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Looks up by name without applying the pattern. The request-log path returns whatever
        /// GetItem yields, and the jar path throws ArgumentOutOfRangeException when FindEntry
        /// returns null.
        /// </summary>
        public DurationConverter FindByName(string name)
        {
            if (state.requestLog != null)
            {
                return new DurationConverter(state.sessionKey, state.requestLog.GetItem(name));
            }
            DurationConverter entry = (DurationConverter)state.sessionKey.FindEntry(name);
            if (entry == null)
            {
                throw new ArgumentOutOfRangeException();
            }
            return entry;
        }

        /// <summary>
        /// Both arguments are cast to string, so passing any other reference type fails the cast
        /// with InvalidCastException.
        /// </summary>
        internal static string ConcatStrings<T0, T1>(T0 first, T1 second, int key1, char key2) where T0 : class where T1 : class
        {
            return string.Concat((string)(object)first, (string)(object)second);
        }

        /// <summary>
        /// The XOR of the two keys selects the property: key1 = 82 with key2 = '\0' gives 82 - 82 =
        /// 0 and sets Divider, and any other combination sets DropDownArrows.
        /// </summary>
        internal static void ConfigureToolBar<T0>(T0 toolBar, bool value, int key1, char key2) where T0 : System.Windows.Forms.ToolBar
        {
            if ((key1 ^ key2) - 82 == 0)
            {
                toolBar.Divider = value;
            }
            else
            {
                toolBar.DropDownArrows = value;
            }
        }

        /// <summary>
        /// Walks object names from the jar's native enumerator. It filters the names with the
        /// session matcher and keeps only those whose object can actually be opened.
        /// </summary>
        internal sealed class ObjectEnumerator : IEnumerator<DurationConverter>, IEnumerator, IDisposable
        {
            private ResourceId resource;
            private CookieJar jar;
            private string currentName;
            /// <summary>
            /// Carries the identifier passed by reference to OpenObject, the native enumeration
            /// operation and the optional matcher.
            /// </summary>
            private NativeHelpers.SessionInfo session;

            static ObjectEnumerator()
            {
                PersistenceHelper.SerializationFailure.RegisterResolver();
            }

            /// <summary>
            /// The identifier is the GUID generated for the IPackageBackend type. Reset runs last
            /// so the native enumerator starts from a defined position.
            /// </summary>
            internal ObjectEnumerator(ResourceId owner, Regex filter)
            {
                session = new NativeHelpers.SessionInfo();
                session.Identifier = Marshal.GenerateGuidForType(typeof(IPackageBackend));
                resource = owner;
                session.Matcher = filter;
                jar = owner.Jar;
                session.Operation = (IStreamWrapper)jar.CreateEnumerator();
                Reset();
            }

            /// <summary>
            /// Same setup as the filtering constructor, but with no matcher, so every openable name
            /// is yielded.
            /// </summary>
            internal ObjectEnumerator(ResourceId owner)
            {
                session = new NativeHelpers.SessionInfo();
                session.Identifier = Marshal.GenerateGuidForType(typeof(IPackageBackend));
                resource = owner;
                session.Matcher = null;
                jar = owner.Jar;
                session.Operation = (IStreamWrapper)jar.CreateEnumerator();
                Reset();
            }

            public DurationConverter Current
            {
                get
                {
                    // Each access reopens the current object and wraps it in a new
                    // DurationConverter.
                    return new DurationConverter(resource, GetCurrentObject());
                }
            }

            internal IPackageBackend GetCurrentObject()
            {
                // Opens the object named by currentName, so it is only meaningful after MoveNext
                // has returned true.
                return jar.OpenObject(currentName, ref session.Identifier);
            }

            public void Dispose()
            {
                if (session.Operation != null)
                {
                    BrowserControl.FeatureSettings.GetComObjectSize<object>(session.Operation, 242, 235);
                }
                jar = null;
            }

            object IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }

            /// <summary>
            /// Fetches one name per Lookup call and returns false once a call yields anything other
            /// than exactly one name, leaving currentName null. Names that fail the matcher, or
            /// whose object throws when opened, are skipped and the loop fetches the next one.
            /// </summary>
            public bool MoveNext()
            {
                IntPtr buffer = IntPtr.Zero;
                bool found = false;
                while (true)
                {
                    currentName = null;
                    uint fetched = 0u;
                    try
                    {
                        try
                        {
                            session.Operation.Lookup(1u, out buffer, out fetched);
                            if (fetched != 1u)
                            {
                                break;
                            }
                            using (SafeNativeHandle handle = new SafeNativeHandle(SettingItem.ReadPointer(buffer, 17, 101)))
                            {
                                currentName = ObjectConverter.Coerce<object>(handle, 795, 806);
                            }
                            // A name ending with the looked-up suffix (compared ignoring case)
                            // loses its last four characters before matching and opening.
                            if (MainForm5.EndsWithText<string, string>(currentName, ResourceLookup.GetString(309488567, 5, null), StringComparison.InvariantCultureIgnoreCase, '\u001D', 99))
                            {
                                currentName = FlatStyleApplier.RemoveStringAt<string>(currentName, currentName.Length - 4, 18, 35);
                            }
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        // Runs on every pass, including the break at the end of data, so each
                        // fetched buffer is released.
                        WizardDialog.FreeNativeString(buffer, 858, '\u0316');
                        buffer = IntPtr.Zero;
                    }

                    if (session.Matcher == null || session.Matcher.IsMatch(currentName))
                    {
                        try
                        {
                            GetCurrentObject();
                            found = true;
                        }
                        catch
                        {
                            found = false;
                        }
                    }

                    if (found)
                    {
                        break;
                    }
                }
                // The result follows currentName rather than found, because the loop only exits
                // with a name after a successful open.
                return currentName != null;
            }

            public void Reset()
            {
                // Constructors and GetMatchingNames call this after setup or a full pass, so later
                // enumeration does not resume mid-stream.
                currentName = null;
                session.Operation.Detach();
            }

            /// <summary>
            /// Requests names in batches of up to 50 and walks each batch entry by entry. It
            /// applies the same suffix trimming and matcher as MoveNext but does not try to open
            /// the objects.
            /// </summary>
            internal string[] GetMatchingNames()
            {
                List<string> names = new List<string>();
                IntPtr buffer = IntPtr.Zero;
                while (true)
                {
                    uint fetched = 0u;
                    try
                    {
                        try
                        {
                            session.Operation.Lookup(50u, out buffer, out fetched);
                            // Only an empty batch ends the loop; a partial batch is still
                            // processed and another Lookup is issued.
                            if (fetched == 0u)
                            {
                                break;
                            }
                            IntPtr entry = buffer;
                            for (uint index = 0u; index < fetched; index++)
                            {
                                using (SafeNativeHandle handle = new SafeNativeHandle(SettingItem.ReadPointer(entry, 755, 647)))
                                {
                                    string name = ObjectConverter.Coerce<object>(handle, 15, 50);
                                    if (MainForm5.EndsWithText<string, string>(name, ResourceLookup.GetString(309488560, 2, null), StringComparison.InvariantCultureIgnoreCase, '\u0124', 346))
                                    {
                                        name = FlatStyleApplier.RemoveStringAt<string>(name, name.Length - 4, 855, 870);
                                    }
                                    if (session.Matcher == null || session.Matcher.IsMatch(name))
                                    {
                                        names.Add(name);
                                    }
                                }
                                // Advances the entry pointer by the size that the helper reports
                                // for the current entry.
                                entry = SignatureVerifier.ToIntPtr(entry.ToInt64() + BrowserControl.FeatureSettings.GetComObjectSize<object>(entry, 218, 192), 9, 91);
                            }
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        // Each batch buffer is freed with FreeCoTaskMem whether the batch was read
                        // fully or an exception was swallowed.
                        Marshal.FreeCoTaskMem(buffer);
                        buffer = IntPtr.Zero;
                    }
                }
                // Resets after the full pass so the same enumerator can be walked again with
                // MoveNext.
                Reset();
                return names.ToArray();
            }

            internal static DateTime ReadDateTimeElement<T0>(T0 reader, int key1, char key2) where T0 : System.Xml.XmlReader
            {
                // XmlReader throws if the element content is not a valid xsd:dateTime.
                return reader.ReadElementContentAsDateTime();
            }
        }

        internal sealed partial class FilteredEnumerator : IEnumerator<DurationConverter>, IEnumerator, IDisposable
        {
            /// <summary>
            /// Supplies the Service used to construct each DurationConverter yielded by this
            /// enumerator.
            /// </summary>
            private SecureHandle handle;
            /// <summary>
            /// Holds the request log's enumerator together with the pattern to test against.
            /// </summary>
            private StateDispatcher.PatternCursor cursor = new StateDispatcher.PatternCursor();

            static FilteredEnumerator()
            {
                PersistenceHelper.SerializationFailure.RegisterResolver();
            }

            internal FilteredEnumerator(SecureHandle owner, RequestLog log, Regex filter)
            {
                handle = owner;
                cursor.Enumerator = log.GetEnumerator();
                cursor.Pattern = filter;
            }

            public void Dispose()
            {
                // Only drops the reference to the log enumerator; nothing else is released.
                cursor.Enumerator = null;
            }

            object IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }

            public DurationConverter Current
            {
                get
                {
                    // Each access casts the log's current item to IItemObject and wraps it in a
                    // new DurationConverter.
                    return new DurationConverter(handle.Service, (IItemObject)cursor.Enumerator.Current);
                }
            }

            /// <summary>
            /// Advances the log enumerator until an item's full name matches the pattern, or past
            /// every item when the pattern is null. It returns false once the log is exhausted.
            /// </summary>
            public bool MoveNext()
            {
                bool found = cursor.Enumerator.MoveNext();
                while (found)
                {
                    if (cursor.Pattern == null || cursor.Pattern.IsMatch(((IItemObject)cursor.Enumerator.Current).FullName()))
                    {
                        break;
                    }
                    found = cursor.Enumerator.MoveNext();
                }
                return found;
            }

            public void Reset()
            {
                // Delegates to the log enumerator, so filtering restarts from the first item on
                // the next MoveNext.
                cursor.Enumerator.Reset();
            }

            /// <summary>
            /// Casts the argument to SaveFileDialog and sets OverwritePrompt. Any other type fails
            /// the cast.
            /// </summary>
            internal static void O<T0>(T0 dialog, bool value, int key1, char key2) where T0 : class
            {
                ((System.Windows.Forms.SaveFileDialog)(object)dialog).OverwritePrompt = value;
            }

            internal static void SetContentLength<T0>(T0 request, long length, int key1, int key2) where T0 : System.Net.WebRequest
            {
                // Sets the byte count of the request body on the given request.
                request.ContentLength = length;
            }

            internal static System.Net.WebRequest CreateWebRequest<T0>(T0 url, int key1, int key2) where T0 : class
            {
                // The argument is cast to string and passed to WebRequest.Create, which picks the
                // request type from the URI scheme.
                return System.Net.WebRequest.Create((string)(object)url);
            }

            internal static System.Security.Cryptography.KeySizes[] GetLegalKeySizes<T0>(T0 algorithm, char key1, int key2) where T0 : System.Security.Cryptography.SymmetricAlgorithm
            {
                // Returns the key sizes that the algorithm reports as legal.
                return algorithm.LegalKeySizes;
            }

            internal static void AttachCancelHandler(System.Windows.Forms.TreeView treeView, System.Windows.Forms.TreeViewCancelEventHandler handler, int key1, int key2)
            {
                // Subscribes to BeforeCollapse, where the handler can set Cancel to keep the node
                // expanded.
                treeView.BeforeCollapse += handler;
            }
        }
    }
}
