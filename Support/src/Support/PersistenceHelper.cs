/*
 * Saves and loads typed objects as length-prefixed records that follow a colon-separated header
 * key, and registers the field numbers that the reflective serializer uses for the persisted
 * settings, job and project types. SaveBinary goes through SerializeBinary, which builds the key
 * with ComposeKey, writes the key first and then the value. LoadBinary reads the key back, checks
 * its first two segments and the caller's validator, then reads the value with the same field
 * number the writer used. ProjectContext takes its own path through ProjectContextSerializer,
 * which writes the context and then appends job queues and link sets as marked sections.
 * SettingsMetadataBuilder.InitializeAll runs before either direction, and a file whose key the
 * reader cannot parse is reread with BinaryFormatter, with TypeNameBinder limiting which types may
 * load.
 */
namespace Support
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
    using Velrinia.WebSpider;

    public partial class PersistenceHelper
    {
        // checks the header key of a file before its body is read; false skips the file
        public delegate bool lU(string key);

        /// <summary>
        /// Splits the header key into segments. None of the three caller-supplied parts may contain
        /// this character, or every later segment shifts by one and the checks in LoadBinary read
        /// the wrong slot.
        /// </summary>
        public const char Separator = ':';
        /// <summary>
        /// ComposeKey writes this as the last key segment. LoadBinary compares it with FifthSegment
        /// to decide whether to show the mismatch warning, so a file saved with another value here
        /// triggers that prompt.
        /// </summary>
        public const char PlaceholderChar = 'A';
        public const char PadChar = 'A';

        /// <summary>
        /// Attaches the resource resolver before any member of this class runs. RegisterResolver
        /// returns at once after its first call, so the nested classes' static constructors calling
        /// it again add no second handler.
        /// </summary>
        static PersistenceHelper()
        {
            SerializationFailure.RegisterResolver();
        }

        /// <summary>
        /// Joins nine parts into first, second, third, version and placeholder, with Separator
        /// between each pair. For example, ComposeKey("P", "S", "T") gives P, S, T, the version
        /// text and A as segments 0 to 4. FirstSegment, SecondSegment, ThirdSegment and
        /// FifthSegment read those back. No method in this class reads the version slot at index 3.
        /// </summary>
        public static string ComposeKey(string first, string second, string third)
        {
            object[] parts = new object[9];
            parts[0] = first;
            parts[1] = Separator;
            parts[2] = second;
            parts[3] = Separator;
            parts[4] = third;
            parts[5] = Separator;
            // The version text comes from RoundedPanel.GetEnvironmentVersion and goes through
            // ObjectConverter.Coerce before string.Concat turns it into text.
            parts[6] = ObjectConverter.Coerce<object>(RoundedPanel.GetEnvironmentVersion(293, 301), 654, 691);
            parts[7] = Separator;
            parts[8] = PlaceholderChar;
            return string.Concat(parts);
        }

        public static string FirstSegment(string key)
        {
            // Gives the segment that LoadBinary compares with expectedFirst. When they differ and
            // the check is not skipped, it becomes the SerializationFailure detail.
            return TextProcessingException.SplitText<string>(key, new[] { Separator }, 570, 592)[0];
        }

        public static string SecondSegment(string key)
        {
            // Gives the segment that LoadBinary compares with expectedSecond. It is also shown as
            // the stored value in the mismatch warning.
            return TextProcessingException.SplitText<string>(key, new[] { Separator }, 86, 60)[1];
        }

        public static string ThirdSegment(string key)
        {
            string[] segments = TextProcessingException.SplitText<string>(key, new[] { Separator }, 164, 206);
            // Unlike the first two readers, this one accepts short keys: a key with fewer than
            // three segments yields an empty string instead of an index error.
            if (segments.Length > 2)
            {
                return segments[2];
            }
            return string.Empty;
        }

        public static string FifthSegment(string key)
        {
            string[] segments = TextProcessingException.SplitText<string>(key, new[] { Separator }, 461, 423);
            // With fewer than five segments this returns null. LoadBinary then compares the
            // placeholder text against null instead of against a stored value.
            if (segments.Length > 4)
            {
                return segments[4];
            }
            return null;
        }

        public static void SaveBinary<T>(string path, T value, string first, string second, string third)
        {
            // Public entry for saving: it always passes FileOperation.Save, so the BinaryFormatter
            // branch of SerializeBinary is not reached from here.
            SerializeBinary<T>(FileOperation.Save, path, value, first, second, third);
        }

        /// <summary>
        /// Opens the target for writing, writes the header key and then the value, and releases the
        /// stream and handle on every path. The key is always written before the value because
        /// LoadBinary reads the key first and uses it to decide whether to read further.
        /// </summary>
        public static void SerializeBinary<T>(FileOperation operation, string path, T value, string first, string second, string third)
        {
            // Both start empty so that the catch block can tell whether the stream was opened
            // before the failure.
            Stream stream = null;
            IntPtr handle = IntPtr.Zero;
            try
            {
                try
                {
                    DownloadJob.ForceCollect('˞', 691);
                    string key = ComposeKey(first, second, third);
                    DialogHost2.ControlLayout.N(path);
                    // Opening uses FileMode.Create, so an existing file is replaced. Path and
                    // handle go by reference, and the handle is later passed to ControlLayout.C on
                    // both the success path and the failure path.
                    stream = DialogHost2.ControlLayout.N(ref path, ref handle, FileAccess.Write, FileMode.Create);
                    if (operation == FileOperation.Load)
                    {
                        // In this branch the key and then the value are handed, together with the
                        // formatter and stream, to DialogHost2.o. The fallback in LoadBinary reads
                        // this layout: a key through a BinaryFormatter followed by one
                        // deserialized object.
                        BinaryFormatter formatter = new BinaryFormatter();
                        DialogHost2.o<object, BinaryFormatter, Stream>(formatter, stream, key, 931, 'ο');
                        DialogHost2.o<object, BinaryFormatter, Stream>(formatter, stream, value, 112, 'l');
                    }
                    else if (operation == FileOperation.Save)
                    {
                        // Registers the type metadata, which happens once per process, and lets
                        // PayloadLoader initialize for T on every call. Both must happen before
                        // the writer method is fetched.
                        SettingsMetadataBuilder.InitializeAll<T>();
                        MethodInfo getter = SettingsMetadataBuilder.GetPropertyGetter();
                        // Binds the generic writer to string for the header. It is invoked with
                        // prefix style 1 and field number 1, the same pair LoadBinary uses to read
                        // the key back.
                        MethodInfo writer = (MethodInfo)UrlFilter.BindGenericMethod<MethodInfo>(getter, new[] { typeof(string) }, 696, 'ʙ');
                        ProjectMenu.InvokeMethod<MethodBase, object>(writer, null, new object[] { stream, key, 1, 1 }, 500, 434);
                        Type type = typeof(T);
                        // ProjectContext is written by ProjectContextSerializer, which appends its
                        // queues and link sets after the main record. Other types are written as a
                        // single record.
                        if (ConfigStore.m<Type, Type>(type, typeof(ProjectContext), 765, 'ʏ'))
                        {
                            new ProjectContextSerializer().WriteProjectContext(stream, (ProjectContext)(object)value);
                        }
                        else
                        {
                            writer = (MethodInfo)UrlFilter.BindGenericMethod<MethodInfo>(getter, new[] { type }, 257, 'Ġ');
                            // The value record uses field number 4 for ApplicationContext and 2
                            // for every other type. LoadBinary makes the same choice when reading,
                            // so the two sides must change together or saved files stop loading.
                            ProjectMenu.InvokeMethod<MethodBase, object>(writer, null, new object[] { stream, value, 1, ConfigStore.m<Type, Type>(type, typeof(ApplicationContext), 773, 'ͷ') ? 4 : 2 }, 259, 325);
                        }
                    }
                    else
                    {
                        // Any FileOperation value other than Load or Save aborts before anything
                        // is written after the opened stream.
                        throw new Exception(SafeNativeHandle.DecodeString(994728359, first, 5));
                    }
                    if (stream is FileStream)
                    {
                        stream.Close();
                    }
                    // The handle is released after the stream is closed, matching the cleanup
                    // order used in the catch block below.
                    DialogHost2.ControlLayout.C(ref handle);
                }
                catch
                {
                    // On any failure, this closes whatever stream was opened, releases the handle,
                    // and rethrows with a bare throw so the original exception and stack trace
                    // reach the caller.
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    DialogHost2.ControlLayout.C(ref handle);
                    throw;
                }
            }
            finally
            {
                // Forces a collection after both success and failure, once the stream and handle
                // have already been released.
                GC.Collect();
            }
        }

        /// <summary>
        /// Returns the stored value boxed as object, the deserialized object for BinaryFormatter
        /// files, or null when the validator declines or the mismatch prompt returns 2. It throws
        /// SerializationFailure or ResourceError when a checked key segment differs from the
        /// expected one.
        /// </summary>
        public static object LoadBinary<T>(string path, string expectedFirst, string expectedSecond, string expectedThird, bool skipFirstCheck, bool skipSecondCheck, lU validator)
        {
            Stream stream = null;
            IntPtr handle = IntPtr.Zero;
            // This is set only after the BinaryFormatter path has deserialized successfully, so a
            // failed legacy read or a declined validator never leads to a backup copy.
            bool usedLegacyFormat = false;
            try
            {
                DownloadJob.ForceCollect('ʯ', 706);
                // The file is opened with FileMode.Open, so this path never creates a file. The
                // reference parameters are handled as they are in SerializeBinary.
                stream = DialogHost2.ControlLayout.N(ref path, ref handle, FileAccess.Read, FileMode.Open);
                string key = null;
                T result;
                BinaryFormatter formatter = null;
                MethodInfo valueMethod = null;
                MethodInfo reader;
                // This is the current-format attempt. InitializeAll is inside the try, so a
                // failure during registration sends the file down the BinaryFormatter path as
                // well.
                try
                {
                    SettingsMetadataBuilder.InitializeAll<T>();
                    valueMethod = SettingsMetadataBuilder.GetValueMethod();
                    reader = (MethodInfo)UrlFilter.BindGenericMethod<MethodInfo>(valueMethod, new[] { typeof(string) }, 969, 'Ϩ');
                    key = (string)ProjectMenu.InvokeMethod<MethodBase, object>(reader, null, new object[] { stream, 1, 1 }, 76, 10);
                }
                catch (Exception)
                {
                    // The binder limits which types the formatter may create for the key and the
                    // body that follows it.
                    formatter = new BinaryFormatter();
                    formatter.Binder = new TypeNameBinder();
                    // Rewinds to offset 0 because the failed length-prefixed read may already have
                    // consumed bytes. Without the rewind the formatter would start partway into
                    // the file.
                    DateRangePanel.SetStreamPosition<Stream>(stream, 0L, 473, 441);
                    key = (string)AsyncHelpers.AsyncState.V<BinaryFormatter, Stream>(formatter, stream, 841, 806);
                }

                string firstSegment = FirstSegment(key);
                string secondSegment = SecondSegment(key);
                // The two segment checks are independent: each skip flag turns off only its own
                // comparison. Both checks also apply to BinaryFormatter files, because they run
                // before the formatter branch.
                if (!skipFirstCheck && !UpdateChecker.MatchString<string, string>(firstSegment, expectedFirst, 156, 255))
                {
                    throw new SerializationFailure(firstSegment);
                }
                if (!skipSecondCheck && !UpdateChecker.MatchString<string, string>(secondSegment, expectedSecond, 508, 415))
                {
                    throw new ResourceError(secondSegment);
                }
                // The validator sees the whole key and can reject files whose segments passed the
                // fixed checks. It is invoked through PropertySerializer.InvokeDelegate instead of
                // a direct call.
                if (validator != null)
                {
                    object accepted = PropertySerializer.InvokeDelegate<Delegate>(validator, new object[] { key }, 32, '\'');
                    // Only an explicit false rejects the file. A null result from InvokeDelegate
                    // counts as acceptance and loading continues.
                    if (accepted != null && !(bool)accepted)
                    {
                        return null;
                    }
                }
                if (formatter != null)
                {
                    // The formatter reads the object that follows the key. The result is returned
                    // uncast, so the caller receives whatever type the binder allowed, not
                    // necessarily T.
                    object legacy = formatter.Deserialize(stream);
                    usedLegacyFormat = true;
                    return legacy;
                }
                // The placeholder check applies only to current-format files with no validator.
                // BinaryFormatter files returned above skip it.
                if (validator == null && !UpdateChecker.MatchString<string, string>(PlaceholderChar.ToString(), FifthSegment(key), 360, 267))
                {
                    // The five warning parts are text resources, MainForm.LogFileName, the stored
                    // second segment and expectedSecond. InteropHelpers.JoinSegments joins them
                    // into the message body.
                    string[] lines = new string[5];
                    lines[0] = BrowserControl.FeatureSettings.DecodeStringEntry('W', 4, 334944326, 8);
                    lines[1] = MainForm.LogFileName;
                    lines[2] = SafeNativeHandle.DecodeString(994728531, null, 8);
                    lines[3] = SecondSegment(key);
                    lines[4] = ResourceLookup.j(309487174, 7, expectedSecond);
                    // A result of 2 from BaseForm.J abandons the load and returns null. Any other
                    // result goes on to read the value despite the mismatch.
                    if ((int)BaseForm.J(null, WinFormsHelpers.GetWarningIcon('Æ', 169), MainForm.BuildPrefix(), InteropHelpers.JoinSegments(lines, 'ş', 270), null, ParameterEncoder.P('/', 1284315952, typeof(MainForm.PlaceholderState), 4)) == 2)
                    {
                        return null;
                    }
                }

                Type type = typeof(T);
                if (ConfigStore.m<Type, Type>(type, typeof(ProjectContext), 540, 'ɮ'))
                {
                    // ProjectContext is read by ProjectContextSerializer, which also consumes the
                    // marked sections after the main record.
                    result = (T)(object)new ProjectContextSerializer().LoadProjectContext(stream);
                }
                else
                {
                    // The reader is rebound from the generic value method fetched during the key
                    // read. The field number choice must match the one SerializeBinary made when
                    // writing this type.
                    MethodInfo typedReader = (MethodInfo)UrlFilter.BindGenericMethod<MethodInfo>(valueMethod, new[] { type }, 630, 'ɗ');
                    result = (T)typedReader.Invoke(null, new object[] { stream, 1, ConfigStore.m<Type, Type>(type, typeof(ApplicationContext), 362, 'Ę') ? 4 : 2 });
                }
                return result;
            }
            finally
            {
                // Cleanup order matters: the stream closes and the handle is released before any
                // backup copy, so BackupLegacyFile reads a file this method no longer holds open.
                if (stream != null)
                {
                    stream.Close();
                }
                DialogHost2.ControlLayout.C(ref handle);
                if (usedLegacyFormat)
                {
                    BackupLegacyFile(path, typeof(T));
                }
                // Forces a collection on every exit, including the early null returns and
                // exceptions from the segment checks.
                GC.Collect();
            }
        }

        /// <summary>
        /// Copies a file that was loaded through BinaryFormatter before it is next saved in the
        /// current format. It acts only for ApplicationContext and ProjectContext and ignores all
        /// other types. Every error inside it is swallowed, so a failed backup never affects the
        /// load result.
        /// </summary>
        private static void BackupLegacyFile(string path, Type type)
        {
            if (type == typeof(ApplicationContext))
            {
                try
                {
                    // For "settings.dat" the last dot is at index 8, so the suffix goes in at 8,
                    // giving "settings", then the suffix, then ".dat". With no dot, the suffix is
                    // appended to the end.
                    int dot = RequestHelper.LastIndexOfChar<string>(path, '.', 214, 136);
                    string suffix = FlatStyleApplier.DecryptCachedString(null, typeof(MainForm.NavigationHandler), 1198586837, 1);
                    string backupPath;
                    if (dot == -1)
                    {
                        backupPath = PatternMatches.ConcatStrings<string, string>(path, suffix, 809, 'ʹ');
                    }
                    else
                    {
                        backupPath = MainMenuController.InsertString<string, string>(path, dot, suffix, 484, 396);
                    }
                    // An existing backup is never overwritten, so the first BinaryFormatter copy
                    // is the one kept.
                    if (!UpdateChecker.FileExists<string>(backupPath, 642, 658))
                    {
                        RoundedPanel.CopyFile<string, string>(path, backupPath, 'Ɋ', 568);
                    }
                }
                catch
                {
                }
            }
            else if (type == typeof(ProjectContext))
            {
                try
                {
                    // ProjectContext backups go into a fixed folder under
                    // MainForm6.DefaultDirectory instead of beside the file. Only the tail of the
                    // original path is reused as the file name.
                    string directory = PatternMatches.ConcatStrings<string, string>(MainForm6.DefaultDirectory, SafeNativeHandle.DecodeString(994728494, null, 6), 642, '˟');
                    string backupPath = string.Concat(directory, PathLimits.PathSeparator, PathUtilities.GetPathTail(path));
                    // As above, an existing backup is kept. Directory.CreateDirectory does nothing
                    // when the folder already exists, so repeated loads are harmless.
                    if (!File.Exists(backupPath))
                    {
                        Directory.CreateDirectory(directory);
                        File.Copy(path, backupPath);
                    }
                }
                catch
                {
                }
            }
        }

        internal static Type GetObjectType<T0>(T0 value, int check, int key)
        {
            // Returns the runtime type only when check XOR key minus 62 is zero, and otherwise
            // returns typeof(Priority). Every caller in this file passes a matching pair: for
            // example 108 XOR 82 = 62, and 958 XOR 896 = 62.
            if ((check ^ key) - 62 == 0)
            {
                return value.GetType();
            }
            return typeof(Priority);
        }

        internal static int IndexOfSubstring<T0, T1>(T0 text, T1 value, char check, int key) where T0 : class where T1 : class
        {
            // The selector picks IndexOf at 0 and LastIndexOf at 1. Any other value returns key
            // itself instead of a position.
            switch ((check ^ key) - 73)
            {
                case 0:
                    return ((string)(object)text).IndexOf((string)(object)value);
                case 1:
                    return ((string)(object)text).LastIndexOf((string)(object)value);
                default:
                    return key;
            }
        }

        internal static void SetReadOnly<T0>(T0 box, bool value, char check, int key) where T0 : System.Windows.Forms.TextBoxBase
        {
            // The ReadOnly flag is set only when key XOR check equals 86. Otherwise the call
            // changes nothing.
            if ((key ^ check) - 86 == 0)
            {
                box.ReadOnly = value;
            }
        }

        /// <summary>
        /// BinaryFormatter calls BindToType for each type named in the stream. Throwing
        /// SerializationException here stops the whole Deserialize call, so one disallowed type
        /// rejects the file.
        /// </summary>
        public class TypeNameBinder : SerializationBinder
        {
            /// <summary>
            /// Holds the full name of the assembly found through
            /// ConfiguredWebClient.FindExecutingAssembly. BindToType substitutes this name for
            /// streams that record the matching assembly name.
            /// </summary>
            internal static readonly string ProjectTypeFullName;

            public override Type BindToType(string assemblyName, string typeName)
            {
                // When the recorded assembly name matches MainForm.LogFileName, it is replaced by
                // the running assembly's full name, so such files resolve against the loaded
                // assembly.
                if (UpdateChecker.MatchString<string, string>(assemblyName, MainForm.LogFileName, 3, 102))
                {
                    assemblyName = ProjectTypeFullName;
                }
                // The type name and assembly name are formatted into one string for Type.GetType.
                // In the check below, && binds tighter than ||, so a null result is rejected on
                // its own, and a resolved type passes if any of the three allowances holds.
                Type type = Type.GetType(string.Format(FlatStyleApplier.DecryptCachedString(null, typeof(LinkTagCollection), 1198584104, 5), typeName, assemblyName));
                // a project or settings file holds only the program's own types, enums and these few others
                if (type == null || type.Assembly != typeof(TypeNameBinder).Assembly && !type.IsEnum && Array.IndexOf(FrameworkTypes, type) < 0)
                {
                    throw new SerializationException(typeName);
                }
                return type;
            }

            /// <summary>
            /// Array.IndexOf compares by equality, so only these exact types pass. Derived types of
            /// ArrayList or Hashtable are still rejected unless they are declared in this assembly.
            /// </summary>
            private static readonly Type[] FrameworkTypes = { typeof(System.Collections.ArrayList), typeof(System.Collections.Hashtable), typeof(System.Drawing.Point), typeof(System.Drawing.Size) };

            static TypeNameBinder()
            {
                SerializationFailure.RegisterResolver();
                // The static field initializer for FrameworkTypes runs before this body, so both
                // fields are ready before the first BindToType call.
                ProjectTypeFullName = ConfiguredWebClient.FindExecutingAssembly(2, 89).FullName;
            }
        }

        /// <summary>
        /// Registers each persisted type with the serializer's model by reflection. AddType creates
        /// the type entry, InvokeSetter maps a field number to a member name, InvokeWithIndex maps
        /// a number to a subtype, and the Set and Register helpers adjust properties on the
        /// returned metadata objects. The numbers given here identify members inside saved files,
        /// so an existing number must keep its member or older files decode wrongly.
        /// </summary>
        internal sealed class SettingsMetadataBuilder
        {
            /// <summary>
            /// Set only after every registration in InitializeAll has finished. If one throws, the
            /// flag stays false and the next call runs the whole sequence again.
            /// </summary>
            internal static bool registered;
            /// <summary>
            /// Starts true. The SetOptionFlag branches in RegisterJob2, RegisterJobType and
            /// RegisterMainJobAdapter run only when it is false, and no code in this class sets it
            /// to false.
            /// </summary>
            internal static bool useDefaults;

            static SettingsMetadataBuilder()
            {
                SerializationFailure.RegisterResolver();
                registered = false;
                useDefaults = true;
            }

            internal static Type GetSettingsType()
            {
                // The serializer's type is found by name through PayloadLoader.ResolveType.
                // GetPropertyGetter and GetValueMethod both pick from its public methods by index.
                return FileEncoder.PayloadLoader.ResolveType(FlatStyleApplier.DecryptCachedString(null, typeof(HardwareFingerprint), 1198584102, 4));
            }

            internal static MethodInfo GetPropertyGetter()
            {
                // SerializeWithLengthPrefix<T>(Stream, T, PrefixStyle, int): [21] in protobuf-net 2.4.4, which has two more methods before it than the build this index was written for
                return SpiderSetting.GetPublicMethods<Type>(GetSettingsType(), '.', 'E')[21];
            }

            internal static MethodInfo GetValueMethod()
            {
                // DeserializeWithLengthPrefix<T>(Stream, PrefixStyle, int): [18] in protobuf-net 2.4.4
                return SpiderSetting.GetPublicMethods<Type>(GetSettingsType(), '\u035B', '\u0330')[18];
            }

            private static Expression<Func<TSource, TField>> FieldSelector<TSource, TField>(string parameterName, string fieldName)
            {
                // Builds the lambda from a field name instead of source code, so non-public
                // instance fields can be mapped. If the name is wrong, GetField returns null and
                // Expression.Field throws ArgumentNullException.
                ParameterExpression parameter = Expression.Parameter(typeof(TSource), parameterName);
                MemberExpression field = Expression.Field(parameter, typeof(TSource).GetField(fieldName, BindingFlags.NonPublic | BindingFlags.Instance));
                return Expression.Lambda<Func<TSource, TField>>(field, parameter);
            }

            internal static void RegisterViewOptionsFields()
            {
                // Every registration passes false as AddType's second argument. The bool set at
                // the end of each method is the only flag that varies between types.
                object meta = AddType(typeof(ApplicationContext.SavedWindowState), false);
                InvokeSetter(meta, 1, SettingsXml.DecodeString(6, 'þ', 86943941, null));
                InvokeSetter(meta, 2, PreferencesPanel3.LookupString(1421701337, 8, 13L));
                InvokeSetter(meta, 3, FlatStyleApplier.DecryptCachedString(null, typeof(MemberHelpers), 1198584123, 8));
                InvokeSetter(meta, 4, ParameterEncoder.P('æ', 1284315601, typeof(BrowserControl.FeatureFlags), 1));
                InvokeSetter(meta, 5, SafeNativeHandle.DecodeString(994722825, null, 5));
                InvokeSetter(meta, 6, SettingsXml.DecodeString(5, 'R', 86944722, null));
                // True is passed here and for ApplicationContext, JobQueue, LinkHistoryEntry,
                // MainJobAdapter and ObjectHelpers. Every other registered type passes false.
                SetBoolProperty(meta, true);
            }

            internal static void RegisterApplicationContextFields()
            {
                Type type = typeof(ApplicationContext);
                object meta = AddType(type, false);
                InvokeSetter(meta, 1, ResourceLookup.j(309488427, 2, null));
                InvokeSetter(meta, 2, BrowserControl.FeatureSettings.DecodeStringEntry('¡', 31, 334941636, 7));
                InvokeSetter(meta, 3, BaseForm.LookupString(1330115864, null, 8));
                InvokeSetter(meta, 4, ConfigStore.StringResolver.S(401905762, 4, typeof(IItemSource), 3));
                InvokeSetter(meta, 5, PreferencesPanel3.LookupString(1421702593, 4, 8L));
                InvokeSetter(meta, 6, FlatStyleApplier.DecryptCachedString(null, typeof(StringConstants), 1198584270, 5));
                InvokeSetter(meta, 7, ParameterEncoder.P('ð', 1284315599, typeof(SettingsPanel2), 8));
                // Links two methods found on ApplicationContext to the nested metadata properties
                // through RegisterMemberByName and RegisterMemberWithSuffix, after the seven field
                // mappings.
                RegisterMemberByName(meta, WizardDialog.GetMethodInfo<string, Type>(type, SafeNativeHandle.DecodeString(994722864, null, 1), 173, 'ê'));
                RegisterMemberWithSuffix(meta, WizardDialog.GetMethodInfo<string, Type>(type, ParameterEncoder.P('²', 1284315647, typeof(InteropHelpers.FixedRecordTen), 6), 669, '˚'));
                SetBoolProperty(meta, true);
            }

            internal static void RegisterOptionsFields()
            {
                object meta = AddType(typeof(ViewOptions), false);
                InvokeSetter(meta, 1, SafeNativeHandle.DecodeString(994722868, null, 8));
                InvokeSetter(meta, 2, SettingsXml.DecodeString(1, '\u009C', 86944748, null));
                InvokeSetter(meta, 3, RegistryAccess.DecodeString(605061431, 7, null));
                InvokeSetter(meta, 4, ResourceLookup.j(309488437, 6, null));
                InvokeSetter(meta, 5, BrowserControl.FeatureSettings.DecodeStringEntry('·', 25, 334941618, 3));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterGeneralOptionsFields()
            {
                object meta = AddType(typeof(GeneralOptions), false);
                InvokeSetter(meta, 1, PreferencesPanel3.LookupString(1421702652, 2, 5L));
                InvokeSetter(meta, 2, FlatStyleApplier.DecryptCachedString(null, typeof(ConfigStore), 1198584282, 1));
                InvokeSetter(meta, 3, ParameterEncoder.P('\u0011', 1284315633, typeof(SoapMessage), 5));
                InvokeSetter(meta, 4, SafeNativeHandle.DecodeString(994722857, null, 6));
                InvokeSetter(meta, 5, SettingsXml.DecodeString(5, '\u0088', 86944755, null));
                InvokeSetter(meta, 6, RegistryAccess.DecodeString(605061450, 0, null));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterFavoritesFields()
            {
                object meta = AddType(typeof(MyFavoritesOptions), false);
                InvokeSetter(meta, 1, BrowserControl.FeatureSettings.DecodeStringEntry('=', 22, 334941601, 8));
                // InvokeSetter returns the metadata object for the field it added. The flag is
                // then set on that field, not on the type.
                object field = InvokeSetter(meta, 2, BaseForm.LookupString(1330115946, null, 5));
                SetFlagProperty(field, true);
                SetBoolProperty(meta, false);
            }

            internal static void RegisterProxyFields()
            {
                object meta = AddType(typeof(ProxyServerOptions), false);
                InvokeSetter(meta, 1, SettingsXml.DecodeString(5, 'A', 86944532, null));
                InvokeSetter(meta, 2, RegistryAccess.DecodeString(605061487, 3, null));
                InvokeSetter(meta, 3, ResourceLookup.j(309488334, 0, null));
                InvokeSetter(meta, 4, BrowserControl.FeatureSettings.DecodeStringEntry('û', 5, 334941599, 7));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterMemoryFields()
            {
                object meta = AddType(typeof(MemoryOptions), false);
                InvokeSetter(meta, 1, FlatStyleApplier.DecryptCachedString(null, typeof(StateDispatcher), 1198584309, 8));
                SetBoolProperty(meta, false);
            }

            internal static void SetPropertyValue(object meta, string propertyName, object value)
            {
                // Looks up the property on the metadata object's runtime type and sets it by
                // reflection. A missing property fails in FindProperty or on the null result, not
                // silently.
                SettingsPanel5.FindProperty<string, Type>(PersistenceHelper.GetObjectType<object>(meta, 108, 82), propertyName, 994, 'Ό').SetValue(meta, value, null);
            }

            internal static void SetBoolProperty(object meta, bool value)
            {
                SetPropertyValue(meta, RegistryAccess.DecodeString(605061493, 7, null), value);
            }

            internal static void SetFlagProperty(object meta, bool value)
            {
                SetPropertyValue(meta, ParameterEncoder.P('¬', 1284315542, typeof(DialogHost2), 5), value);
            }

            internal static void SetOptionFlag(object meta, bool value)
            {
                SetPropertyValue(meta, ConfigStore.StringResolver.S(401905777, 0, typeof(JobQueueState), 5), value);
            }

            internal static void SetNestedProperty(object meta, string propertyName, string innerName, object value)
            {
                // Reads one property of the metadata object, then sets a property on the object it
                // returns, both found by name at run time.
                object target = RequestHelper.GetPropertyValue<object, PropertyInfo>(SettingsPanel5.FindProperty<string, Type>(PersistenceHelper.GetObjectType<object>(meta, 659, 685), propertyName, 56, 'V'), meta, null, 198, '\u0094');
                target.GetType().GetProperty(innerName).SetValue(target, value, null);
            }

            internal static void RegisterMemberByName(object meta, MemberInfo member)
            {
                // RegisterMemberByName and RegisterMemberAlt pass the same arguments for the outer
                // property and differ only in the inner one. The other two helpers use a different
                // outer property.
                SetNestedProperty(meta, SafeNativeHandle.DecodeString(994723036, null, 5), BaseForm.LookupString(1330115963, null, 2), member);
            }

            internal static void RegisterMemberByKey(object meta, MemberInfo member)
            {
                SetNestedProperty(meta, SafeNativeHandle.DecodeString(994723037, null, 4), RegistryAccess.DecodeString(605061515, 8, null), member);
            }

            internal static void RegisterMemberAlt(object meta, MemberInfo member)
            {
                SetNestedProperty(meta, SafeNativeHandle.DecodeString(994723036, null, 5), ParameterEncoder.P('æ', 1284315521, typeof(SettingsPanel2), 2), member);
            }

            internal static void RegisterMemberWithSuffix(object meta, MemberInfo member)
            {
                SetNestedProperty(meta, SafeNativeHandle.DecodeString(994723038, null, 7), ConfigStore.StringResolver.S(401905735, 4, typeof(ParsingThreadManager), 5), member);
            }

            internal static object InvokeWithIndex(object meta, int number, Type type)
            {
                // Finds the method on the metadata object that takes an int and a Type and calls
                // it with the number and subtype. Job and JobType use this for their subtypes at
                // 77 and 78.
                MethodInfo method = BrowserControl.FeatureSettings.FindMethod<string, Type>(PersistenceHelper.GetObjectType<object>(meta, 958, 896), ResourceLookup.j(309488335, 6, null), new[] { typeof(int), typeof(Type) }, 339, 356);
                return method.Invoke(meta, new object[] { number, type });
            }

            internal static object AddType(Type type, bool applyDefaults)
            {
                // The model is reached through a static property on a type resolved by name. Each
                // call repeats that lookup before invoking its add method with the type and the
                // default flag.
                Type modelType = FileEncoder.PayloadLoader.ResolveType(FlatStyleApplier.DecryptCachedString(null, typeof(FlagTests), 1198584197, 6));
                object model = RequestHelper.GetPropertyValue<object, PropertyInfo>(SettingsPanel5.FindProperty<string, Type>(modelType, RegistryAccess.DecodeString(605062188, 2, null), 54, 'X'), modelType, null, 679, '˵');
                MethodInfo add = WizardDialog.GetMethodInfo<string, Type>(PersistenceHelper.GetObjectType<object>(model, 526, 560), ParameterEncoder.P('ó', 1284315967, typeof(DisplayException), 5), 737, 'ʦ');
                return add.Invoke(model, new object[] { type, applyDefaults });
            }

            internal static object InvokeSetter(object meta, int number, string name)
            {
                // Finds the method taking an int and a string and calls it with the field number
                // and member name. The object it returns is the per-field metadata that
                // SetFlagProperty and SetOptionFlag change.
                MethodInfo add = BrowserControl.FeatureSettings.FindMethod<string, Type>(PersistenceHelper.GetObjectType<object>(meta, 69, 123), PreferencesPanel3.LookupString(1421702546, 3, 13L), new[] { typeof(int), typeof(string) }, 272, 295);
                return add.Invoke(meta, new object[] { number, name });
            }

            internal static void InitializeAll<T>()
            {
                // PayloadLoader is initialized for T on every call, even after registration has
                // finished, because only the code below is guarded by the flag.
                FileEncoder.PayloadLoader.Initialize<T>();
                if (registered)
                {
                    return;
                }
                // Each registration runs once per process. A failure partway through leaves
                // registered false, so the next call starts over and calls AddType again for types
                // already added.
                RegisterMemoryFields();
                RegisterProxyFields();
                RegisterFavoritesFields();
                RegisterGeneralOptionsFields();
                RegisterOptionsFields();
                RegisterViewOptionsFields();
                RegisterApplicationContextFields();
                RegisterParsingConstrains();
                RegisterSizeRange();
                RegisterFileTypeSizeInfo();
                RegisterDownloadConstrains();
                RegisterSavePreference();
                RegisterPageInfo();
                RegisterLinkTag();
                RegisterLinkTagCollection();
                RegisterParsingPreference();
                RegisterDownloadPreference();
                RegisterAuthentication();
                RegisterPrivacyPreference();
                RegisterCookiePreference();
                RegisterCookiePreferenceFields();
                RegisterMirroringPreference();
                RegisterPreferences();
                RegisterRetryJob();
                RegisterJob2();
                RegisterJob();
                RegisterJobType();
                RegisterJobQueue();
                RegisterMainJobStatistics();
                RegisterMainJobAdapter();
                RegisterRM();
                RegisterMainJobAdapterType();
                RegisterLinkStructureTree();
                RegisterRz();
                RegisterKBFields();
                RegisterKEFields();
                RegisterProjectContext();
                registered = true;
            }

            internal static void RegisterProjectContext()
            {
                // ProjectContext maps fields 1 to 18 and then 77 and 78 as ordinary members. In
                // Job and JobType, numbers 77 and 78 are used for subtypes instead.
                Type type = typeof(ProjectContext);
                MemberNameResolver<ProjectContext> resolver = new MemberNameResolver<ProjectContext>();
                object meta = AddType(type, false);
                InvokeSetter(meta, 1, FlatStyleApplier.DecryptCachedString(null, typeof(ExceptionKey), 1198584235, 7));
                InvokeSetter(meta, 2, ParameterEncoder.P('\u000B', 1284315564, typeof(ToolbarActionHandler), 3));
                InvokeSetter(meta, 3, ParameterEncoder.P('d', 1284315599, typeof(PatternMatches.ObjectEnumerator), 8));
                InvokeSetter(meta, 4, SettingsXml.DecodeString(0, '\u009E', 86944548, null));
                InvokeSetter(meta, 5, RegistryAccess.DecodeString(605061525, 5, null));
                InvokeSetter(meta, 6, ResourceLookup.j(309488350, 4, null));
                InvokeSetter(meta, 7, BrowserControl.FeatureSettings.DecodeStringEntry('³', 24, 334941581, 6));
                InvokeSetter(meta, 8, BaseForm.LookupString(1330115935, null, 8));
                InvokeSetter(meta, 9, ResourceLookup.j(309488366, 3, null));
                InvokeSetter(meta, 10, SettingsXml.DecodeString(3, '=', 86944567, null));
                InvokeSetter(meta, 11, ParameterEncoder.P('R', 1284316763, typeof(FlagTests), 1));
                InvokeSetter(meta, 12, PreferencesPanel3.LookupString(1421702554, 6, 3L));
                InvokeSetter(meta, 13, BaseForm.LookupString(1330115932, null, 4));
                InvokeSetter(meta, 14, ResourceLookup.j(309488260, 0, null));
                InvokeSetter(meta, 15, SettingsXml.DecodeString(8, 'k', 86944596, null));
                InvokeSetter(meta, 16, ParameterEncoder.P('¶', 1284316739, typeof(Limits), 5));
                InvokeSetter(meta, 17, PreferencesPanel3.LookupString(1421702581, 4, 4L));
                // Field 18 is the non-public SiteTree field, reached through FieldSelector because
                // a plain lambda cannot name it from here.
                InvokeSetter(meta, 18, resolver.GetMemberName<EntryBatch>(FieldSelector<ProjectContext, EntryBatch>(SettingsXml.DecodeString(3, '¹', 86943936, null), "SiteTree")));
                InvokeSetter(meta, 77, ParameterEncoder.P('-', 1284316779, typeof(ResourceError), 7));
                InvokeSetter(meta, 78, PreferencesPanel3.LookupString(1421702585, 1, 2L));
                RegisterMemberByName(meta, WizardDialog.GetMethodInfo<string, Type>(type, SafeNativeHandle.DecodeString(994722866, null, 3), 667, '˜'));
                RegisterMemberWithSuffix(meta, type.GetMethod(ParameterEncoder.P('?', 1284315643, typeof(ByteLookupTable.FQ), 2)));
            }

            internal static void RegisterParsingConstrains()
            {
                object meta = AddType(typeof(ParsingConstrains), false);
                InvokeSetter(meta, 1, ResourceLookup.j(309488284, 0, null));
                InvokeSetter(meta, 2, BrowserControl.FeatureSettings.DecodeStringEntry('\u001A', 0, 334941798, 1));
                InvokeSetter(meta, 3, BaseForm.LookupString(1330116021, null, 4));
                InvokeSetter(meta, 4, ConfigStore.StringResolver.S(401905746, 9, typeof(PreferencesPanel3.ViewMode), 5));
                InvokeSetter(meta, 5, PreferencesPanel3.LookupString(1421702562, 1, 2L));
                InvokeSetter(meta, 6, FlatStyleApplier.DecryptCachedString(null, typeof(ProxyServerOptions), 1198584252, 4));
                InvokeSetter(meta, 7, ParameterEncoder.P(')', 1284316703, typeof(UiHelpers), 4));
                InvokeSetter(meta, 8, SafeNativeHandle.DecodeString(994723016, null, 5));
                InvokeSetter(meta, 9, FlatStyleApplier.DecryptCachedString(null, typeof(AttributeTypeAw), 1198583919, 0));
                InvokeSetter(meta, 10, ConfigStore.StringResolver.S(401905714, 4, typeof(DialogHost2.BuilderAppender), 5));
                InvokeSetter(meta, 11, BrowserControl.FeatureSettings.DecodeStringEntry('.', 8, 334941777, 1));
                InvokeSetter(meta, 12, RegistryAccess.DecodeString(605061545, 8, null));
                InvokeSetter(meta, 13, SafeNativeHandle.DecodeString(994723053, null, 8));
                InvokeSetter(meta, 14, FlatStyleApplier.DecryptCachedString(null, typeof(ItemCollection), 1198583817, 7));
                // Fields 15 to 20 are non-public string array fields mapped by name. A renamed
                // field makes FieldSelector throw while InitializeAll is running.
                MemberNameResolver<ParsingConstrains> resolver = new MemberNameResolver<ParsingConstrains>();
                InvokeSetter(meta, 15, resolver.GetMemberName<string[]>(FieldSelector<ParsingConstrains, string[]>(SettingsXml.DecodeString(1, '\u0018', 86943938, null), "DefaultDescriptionInclusion")));
                InvokeSetter(meta, 16, resolver.GetMemberName<string[]>(FieldSelector<ParsingConstrains, string[]>(SettingsXml.DecodeString(6, 'ý', 86943941, null), "DefaultDescriptionExclusion")));
                InvokeSetter(meta, 17, resolver.GetMemberName<string[]>(FieldSelector<ParsingConstrains, string[]>(SettingsXml.DecodeString(4, 'Ý', 86943943, null), "DefaultUrlInclusion")));
                InvokeSetter(meta, 18, resolver.GetMemberName<string[]>(FieldSelector<ParsingConstrains, string[]>(SettingsXml.DecodeString(1, 'D', 86943938, null), "DefaultUrlExclusion")));
                InvokeSetter(meta, 19, resolver.GetMemberName<string[]>(FieldSelector<ParsingConstrains, string[]>(SettingsXml.DecodeString(8, 'Þ', 86943947, null), "DefaultFileNameInclusion")));
                InvokeSetter(meta, 20, resolver.GetMemberName<string[]>(FieldSelector<ParsingConstrains, string[]>(SettingsXml.DecodeString(8, '\u0001', 86943947, null), "DefaultFileNameExclusion")));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterDownloadConstrains()
            {
                Type type = typeof(DownloadConstrains);
                object meta = AddType(type, false);
                InvokeSetter(meta, 1, BaseForm.LookupString(1330116017, null, 0));
                InvokeSetter(meta, 2, ConfigStore.StringResolver.S(401905750, 5, typeof(ControlAccessor), 1));
                InvokeSetter(meta, 3, PreferencesPanel3.LookupString(1421702571, 8, 10L));
                InvokeSetter(meta, 4, FlatStyleApplier.DecryptCachedString(null, typeof(ITimeoutProvider), 1198584250, 2));
                InvokeSetter(meta, 5, ParameterEncoder.P('\u008B', 1284316701, typeof(oM), 6));
                InvokeSetter(meta, 6, SafeNativeHandle.DecodeString(994723017, null, 4));
                InvokeSetter(meta, 7, FlatStyleApplier.DecryptCachedString(null, typeof(CrawlSession.LinkInfo), 1198583913, 6));
                InvokeSetter(meta, 8, ConfigStore.StringResolver.S(401905714, 14, typeof(TimeoutSetting), 5));
                InvokeSetter(meta, 9, BrowserControl.FeatureSettings.DecodeStringEntry('\u000B', 16, 334941783, 7));
                InvokeSetter(meta, 10, RegistryAccess.DecodeString(605061542, 7, null));
                InvokeSetter(meta, 11, SafeNativeHandle.DecodeString(994723040, null, 5));
                InvokeSetter(meta, 12, FlatStyleApplier.DecryptCachedString(null, typeof(oA), 1198583822, 0));
                MemberNameResolver<DownloadConstrains> resolver = new MemberNameResolver<DownloadConstrains>();
                // Field 13 is the list of FileTypeSizeInfo entries, whose own fields are
                // registered separately in RegisterFileTypeSizeInfo.
                InvokeSetter(meta, 13, resolver.GetMemberName<IList<DownloadConstrains.FileTypeSizeInfo>>(FieldSelector<DownloadConstrains, IList<DownloadConstrains.FileTypeSizeInfo>>(SettingsXml.DecodeString(3, '\u0086', 86943936, null), "FileTypeSizeInfos")));
                InvokeSetter(meta, 14, resolver.GetMemberName<string[]>(FieldSelector<DownloadConstrains, string[]>(SettingsXml.DecodeString(5, '\u009B', 86943942, null), "defaultDescriptionInclusions")));
                InvokeSetter(meta, 15, resolver.GetMemberName<string[]>(FieldSelector<DownloadConstrains, string[]>(SettingsXml.DecodeString(8, 'J', 86943947, null), "defaultDescriptionExclusions")));
                InvokeSetter(meta, 16, resolver.GetMemberName<string[]>(FieldSelector<DownloadConstrains, string[]>(SettingsXml.DecodeString(5, '0', 86943942, null), "defaultUrlInclusions")));
                InvokeSetter(meta, 17, resolver.GetMemberName<string[]>(FieldSelector<DownloadConstrains, string[]>(SettingsXml.DecodeString(0, '\u009C', 86943939, null), "defaultUrlExclusions")));
                InvokeSetter(meta, 18, resolver.GetMemberName<string[]>(FieldSelector<DownloadConstrains, string[]>(SettingsXml.DecodeString(1, '\u0004', 86943938, null), "defaultFileNameInclusions")));
                InvokeSetter(meta, 19, resolver.GetMemberName<string[]>(FieldSelector<DownloadConstrains, string[]>(SettingsXml.DecodeString(7, '\u0014', 86943940, null), "defaultFileNameExclusions")));
                RegisterMemberByName(meta, type.GetMethod(SafeNativeHandle.DecodeString(994722866, null, 3)));
                RegisterMemberByKey(meta, type.GetMethod(BaseForm.LookupString(1330115986, null, 3)));
                RegisterMemberWithSuffix(meta, type.GetMethod(ParameterEncoder.P('Æ', 1284315647, typeof(ISpiderEngine), 6)));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterFileTypeSizeInfo()
            {
                object meta = AddType(typeof(DownloadConstrains.FileTypeSizeInfo), false);
                InvokeSetter(meta, 1, PreferencesPanel3.LookupString(1421702477, 5, 0L));
                InvokeSetter(meta, 2, FlatStyleApplier.DecryptCachedString(null, typeof(SerializationFailure), 1198583850, 2));
                InvokeSetter(meta, 3, ParameterEncoder.P('8', 1284316679, typeof(SymmetricCipher.SymmetricCryptographyProviderEnum), 4));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterSizeRange()
            {
                object meta = AddType(typeof(SizeRange), false);
                InvokeSetter(meta, 1, BrowserControl.FeatureSettings.DecodeStringEntry('%', 26, 334941749, 2));
                InvokeSetter(meta, 2, BaseForm.LookupString(1330115999, null, 3));
                InvokeSetter(meta, 3, ConfigStore.StringResolver.S(401905687, 8, typeof(WebFetcher), 1));
                InvokeSetter(meta, 4, PreferencesPanel3.LookupString(1421702517, 2, 10L));
                InvokeSetter(meta, 5, FlatStyleApplier.DecryptCachedString(null, typeof(ItemKind), 1198583864, 3));
                InvokeSetter(meta, 6, ParameterEncoder.P('\u000F', 1284316721, typeof(IBindStatusListener), 6));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterPreferences()
            {
                Type type = typeof(Preferences);
                object meta = AddType(type, false);
                InvokeSetter(meta, 1, SettingsXml.DecodeString(8, 'ä', 86944623, null));
                InvokeSetter(meta, 2, RegistryAccess.DecodeString(605061569, 3, null));
                InvokeSetter(meta, 3, ResourceLookup.j(309488292, 0, null));
                InvokeSetter(meta, 4, BrowserControl.FeatureSettings.DecodeStringEntry('\u009F', 2, 334941754, 6));
                InvokeSetter(meta, 5, BaseForm.LookupString(1330116079, null, 8));
                InvokeSetter(meta, 6, ConfigStore.StringResolver.S(401905895, 11, typeof(CrawlSession2), 4));
                InvokeSetter(meta, 7, PreferencesPanel3.LookupString(1421702524, 0, 3L));
                InvokeSetter(meta, 8, FlatStyleApplier.DecryptCachedString(null, typeof(ListTrimmer), 1198584012, 3));
                RegisterMemberByName(meta, WizardDialog.GetMethodInfo<string, Type>(type, SafeNativeHandle.DecodeString(994722864, null, 1), 360, 'į'));
                RegisterMemberWithSuffix(meta, WizardDialog.GetMethodInfo<string, Type>(type, ParameterEncoder.P('\u0019', 1284315643, typeof(KeyFilter), 2), 439, 'ǰ'));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterSavePreference()
            {
                object meta = AddType(typeof(SavePreference), false);
                InvokeSetter(meta, 1, FlatStyleApplier.DecryptCachedString(null, typeof(ItemCollection), 1198584013, 5));
                InvokeSetter(meta, 2, ParameterEncoder.P(']', 1284316713, typeof(ObjectReference), 4));
                InvokeSetter(meta, 3, SafeNativeHandle.DecodeString(994722944, null, 3));
                InvokeSetter(meta, 4, SettingsXml.DecodeString(6, 'æ', 86944624, null));
                InvokeSetter(meta, 5, RegistryAccess.DecodeString(605061594, 4, null));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterParsingPreference()
            {
                object meta = AddType(typeof(ParsingPreference), false);
                InvokeSetter(meta, 1, BaseForm.LookupString(1330116067, null, 3));
                InvokeSetter(meta, 2, ConfigStore.StringResolver.S(401905904, 5, typeof(InteropHelpers.FixedRecordSixteen), 8));
                InvokeSetter(meta, 3, PreferencesPanel3.LookupString(1421702497, 6, 14L));
                InvokeSetter(meta, 4, FlatStyleApplier.DecryptCachedString(null, typeof(WebFetcher), 1198584030, 6));
                InvokeSetter(meta, 5, ParameterEncoder.P(',', 1284316889, typeof(IItemReference), 7));
                InvokeSetter(meta, 6, SafeNativeHandle.DecodeString(994722995, null, 5));
                InvokeSetter(meta, 7, SettingsXml.DecodeString(1, 'G', 86944424, null));
                // Number 8 is not assigned for ParsingPreference. Fields jump from 7 to 9, and the
                // gap must stay so that 9 keeps its meaning in existing files.
                InvokeSetter(meta, 9, PreferencesPanel3.LookupString(1421701278, 5, 1L));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterPageInfo()
            {
                object meta = AddType(typeof(PageInfo), false);
                object field = InvokeSetter(meta, 1, RegistryAccess.DecodeString(605061618, 5, null));
                SetFlagProperty(field, true);
                SetBoolProperty(meta, false);
            }

            internal static void RegisterLinkTag()
            {
                object meta = AddType(typeof(LinkTag), false);
                InvokeSetter(meta, 1, ParameterEncoder.P('N', 1284316882, typeof(PrivacyPreference), 1));
                InvokeSetter(meta, 2, SafeNativeHandle.DecodeString(994722976, null, 2));
                InvokeSetter(meta, 3, SettingsXml.DecodeString(4, '\u001F', 86944440, null));
                InvokeSetter(meta, 4, RegistryAccess.DecodeString(605061622, 8, null));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterLinkTagCollection()
            {
                Type type = typeof(LinkTagCollection);
                object meta = AddType(type, false);
                InvokeSetter(meta, 1, ConfigStore.StringResolver.S(401905859, 6, typeof(NativeFlags), 2));
                RegisterMemberAlt(meta, WizardDialog.GetMethodInfo<string, Type>(type, PreferencesPanel3.LookupString(1421702424, 3, 8L), 282, 'ŝ'));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterDownloadPreference()
            {
                object meta = AddType(typeof(DownloadPreference), false);
                InvokeSetter(meta, 1, BaseForm.LookupString(1330116070, null, 6));
                InvokeSetter(meta, 2, ConfigStore.StringResolver.S(401905918, 1, typeof(BrowserHelper), 6));
                InvokeSetter(meta, 3, PreferencesPanel3.LookupString(1421702498, 5, 8L));
                InvokeSetter(meta, 4, FlatStyleApplier.DecryptCachedString(null, typeof(NativeItemData), 1198584028, 4));
                InvokeSetter(meta, 5, PreferencesPanel3.LookupString(1421702427, 7, 5L));
                InvokeSetter(meta, 6, PreferencesPanel3.LookupString(1421701273, 2, 11L));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterAuthentication()
            {
                object meta = AddType(typeof(Authentication), false);
                InvokeSetter(meta, 1, ParameterEncoder.P('N', 1284316891, typeof(IStreamWrapper), 8));
                InvokeSetter(meta, 2, SettingsXml.DecodeString(2, 'É', 86944456, null));
                InvokeSetter(meta, 3, RegistryAccess.DecodeString(605061131, 4, null));
                InvokeSetter(meta, 4, ResourceLookup.j(309488311, 6, null));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterPrivacyPreference()
            {
                object meta = AddType(typeof(PrivacyPreference), false);
                InvokeSetter(meta, 1, PreferencesPanel3.LookupString(1421702452, 7, 3L));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterCookiePreference()
            {
                object meta = AddType(typeof(CookiePreference.CookieSnapshot), false);
                InvokeSetter(meta, 1, ParameterEncoder.P('>', 1284316883, typeof(IStringEnumerator), 0));
                InvokeSetter(meta, 2, BaseForm.LookupString(1330116094, null, 1));
                InvokeSetter(meta, 3, ConfigStore.StringResolver.S(401905860, 14, typeof(JobQueue), 2));
                InvokeSetter(meta, 4, PreferencesPanel3.LookupString(1421702440, 3, 10L));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterCookiePreferenceFields()
            {
                Type type = typeof(CookiePreference);
                object meta = AddType(type, false);
                InvokeSetter(meta, 1, SettingsXml.DecodeString(2, '\u0089', 86944453, null));
                InvokeSetter(meta, 2, RegistryAccess.DecodeString(605061140, 2, null));
                InvokeSetter(meta, 3, ResourceLookup.j(309488198, 5, null));
                InvokeSetter(meta, 4, BrowserControl.FeatureSettings.DecodeStringEntry('z', 22, 334941736, 0));
                RegisterMemberByName(meta, WizardDialog.GetMethodInfo<string, Type>(type, SafeNativeHandle.DecodeString(994722870, null, 7), 405, 'ǒ'));
                RegisterMemberByKey(meta, WizardDialog.GetMethodInfo<string, Type>(type, BaseForm.LookupString(1330115988, null, 5), 563, 'ɴ'));
                RegisterMemberWithSuffix(meta, type.GetMethod(ParameterEncoder.P('#', 1284315647, typeof(VQ), 6)));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterMirroringPreference()
            {
                object meta = AddType(typeof(MirroringPreference), false);
                InvokeSetter(meta, 1, FlatStyleApplier.DecryptCachedString(null, typeof(CrawlSession2.RegexRuleTable), 1198584037, 6));
                InvokeSetter(meta, 2, ParameterEncoder.P('ý', 1284316868, typeof(DownloadConstrains.CategoryKeys), 8));
                InvokeSetter(meta, 3, SafeNativeHandle.DecodeString(994723152, null, 1));
                InvokeSetter(meta, 4, SettingsXml.DecodeString(0, '\u0096', 86944484, null));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterJobQueue()
            {
                // JobQueue gets no field mappings here, only the type entry and the flag set to
                // true. Its jobs are written separately by ProjectContextSerializer.WriteQueue.
                object meta = AddType(typeof(JobQueue), false);
                SetBoolProperty(meta, true);
            }

            internal static void RegisterRetryJob()
            {
                object meta = AddType(typeof(RetryJob), false);
                InvokeSetter(meta, 1, RegistryAccess.DecodeString(605061172, 4, null));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterJob2()
            {
                object meta = AddType(typeof(Job2), false);
                object field = InvokeSetter(meta, 1, ParameterEncoder.P('\u0098', 1284316909, typeof(ConfigStore.nx), 8));
                if (!useDefaults)
                {
                    SetOptionFlag(field, true);
                }
                InvokeSetter(meta, 2, RegistryAccess.DecodeString(605061170, 2, null));
                InvokeSetter(meta, 3, ParameterEncoder.P('s', 1284316824, typeof(DownloadManager.Command), 6));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterJob()
            {
                object meta = AddType(typeof(Job), false);
                // Job declares Job2 at 77 and RetryJob at 78 as subtypes. Together with
                // RegisterJobType, this forms the chain JobType, then Job, then Job2 or RetryJob.
                InvokeWithIndex(meta, 77, typeof(Job2));
                InvokeWithIndex(meta, 78, typeof(RetryJob));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterJobType()
            {
                object meta = AddType(typeof(JobType), false);
                // JobType declares Job as its subtype at 77 before its own four fields.
                InvokeWithIndex(meta, 77, typeof(Job));
                InvokeSetter(meta, 1, ConfigStore.StringResolver.S(401905877, 4, typeof(DownloadJob.DownloadResult), 4));
                object field = InvokeSetter(meta, 2, PreferencesPanel3.LookupString(1421702359, 5, 15L));
                if (!useDefaults)
                {
                    SetOptionFlag(field, true);
                }
                InvokeSetter(meta, 3, ConfigStore.StringResolver.S(401905835, 0, typeof(ChildRef), 2));
                InvokeSetter(meta, 4, PreferencesPanel3.LookupString(1421702359, 3, 5L));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterMainJobStatistics()
            {
                object meta = AddType(typeof(MainJobStatistics), false);
                InvokeSetter(meta, 1, SafeNativeHandle.DecodeString(994723191, null, 2));
                InvokeSetter(meta, 2, SettingsXml.DecodeString(5, '\u009E', 86944256, null));
                InvokeSetter(meta, 3, RegistryAccess.DecodeString(605061199, 8, null));
                InvokeSetter(meta, 4, ResourceLookup.j(309488223, 7, null));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterMainJobAdapter()
            {
                object meta = AddType(typeof(MainJobAdapter.LinkHistoryEntry), false);
                object field = InvokeSetter(meta, 1, ResourceLookup.j(309487751, 0, null));
                if (!useDefaults)
                {
                    SetOptionFlag(field, true);
                }
                SetBoolProperty(meta, true);
            }

            internal static void RegisterRM()
            {
                object meta = AddType(typeof(JobLocation), false);
                InvokeSetter(meta, 1, BrowserControl.FeatureSettings.DecodeStringEntry('|', 13, 334941719, 6));
                InvokeSetter(meta, 2, BaseForm.LookupString(1330116036, null, 3));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterMainJobAdapterType()
            {
                Type type = typeof(MainJobAdapter);
                object meta = AddType(type, false);
                InvokeSetter(meta, 1, SettingsXml.DecodeString(3, '7', 86944288, null));
                InvokeSetter(meta, 2, RegistryAccess.DecodeString(605061204, 0, null));
                InvokeSetter(meta, 3, ResourceLookup.j(309488242, 5, null));
                InvokeSetter(meta, 4, BrowserControl.FeatureSettings.DecodeStringEntry('Õ', 3, 334941720, 7));
                InvokeSetter(meta, 5, BaseForm.LookupString(1330116035, null, 3));
                RegisterMemberByName(meta, WizardDialog.GetMethodInfo<string, Type>(type, SafeNativeHandle.DecodeString(994722873, null, 8), 507, 'Ƽ'));
                RegisterMemberByKey(meta, WizardDialog.GetMethodInfo<string, Type>(type, BaseForm.LookupString(1330115988, null, 5), 597, 'Ȓ'));
                RegisterMemberWithSuffix(meta, type.GetMethod(ParameterEncoder.P('d', 1284315643, typeof(SettingsXml.WriteHandler), 2)));
                SetBoolProperty(meta, true);
            }

            internal static void RegisterRz()
            {
                object meta = AddType(typeof(ObjectHelpers), false);
                InvokeSetter(meta, 1, ResourceLookup.j(309487761, 8, null));
                SetBoolProperty(meta, true);
            }

            internal static void RegisterLinkStructureTree()
            {
                object meta = AddType(typeof(LinkStructureTreeSavedObject), false);
                InvokeSetter(meta, 1, BaseForm.LookupString(1330116053, null, 3));
                InvokeSetter(meta, 2, ConfigStore.StringResolver.S(401905837, 0, typeof(MainForm5), 3));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterKBFields()
            {
                object meta = AddType(typeof(AuthEntry), false);
                MemberNameResolver<AuthEntry> resolver = new MemberNameResolver<AuthEntry>();
                // AuthEntry's members are public, so ordinary lambdas name them instead of
                // FieldSelector.
                InvokeSetter(meta, 1, resolver.GetMemberName<Priority>(entry => entry.Kind));
                InvokeSetter(meta, 2, resolver.GetMemberName<string>(entry => entry.ProtectedPattern));
                InvokeSetter(meta, 3, resolver.GetMemberName<string>(entry => entry.ProtectedData));
                InvokeSetter(meta, 4, resolver.GetMemberName<string>(entry => entry.ProtectedUserName));
                InvokeSetter(meta, 5, resolver.GetMemberName<string>(entry => entry.ProtectedPassword));
                SetBoolProperty(meta, false);
            }

            internal static void RegisterKEFields()
            {
                Type type = typeof(EntryBatch);
                object meta = AddType(type, false);
                MemberNameResolver<EntryBatch> resolver = new MemberNameResolver<EntryBatch>();
                // EntryBatch maps Mode to 1 and Items to 2. Items holds the AuthEntry records
                // registered just before this method.
                InvokeSetter(meta, 1, resolver.GetMemberName<byte>(batch => batch.Mode));
                InvokeSetter(meta, 2, resolver.GetMemberName<List<AuthEntry>>(batch => batch.Items));
                RegisterMemberByName(meta, WizardDialog.GetMethodInfo<string, Type>(type, SafeNativeHandle.DecodeString(994722867, null, 2), 617, 'Ȯ'));
                RegisterMemberWithSuffix(meta, type.GetMethod(ParameterEncoder.P('S', 1284315641, typeof(SymmetricCipher), 0)));
                SetBoolProperty(meta, false);
            }

            internal enum RegistrationStep : int
            {
                Initial = 1,
                Second = 2,
                Third = 3,
                Fourth = 4,
                Fifth = 5,
                Sixth = 6,
                Seventh = 7,
            }
        }

        internal sealed partial class ProjectContextSerializer
        {
            internal sealed class ContextReader { }

            // the sections that follow the project in a project file
            internal enum lD : int
            {
                End = 0,
                JobQueue = 1,
                LinkSet = 2,
            }

            /// <summary>
            /// The generic reader or writer bound to JobType, used for queue headers, jobs and
            /// terminators alike.
            /// </summary>
            private MethodInfo jobTypeMethod;
            private DialogHost2.ControlLayout.UT.H state = new DialogHost2.ControlLayout.UT.H();

            static ProjectContextSerializer()
            {
                SerializationFailure.RegisterResolver();
            }

            /// <summary>
            /// Binds every method that one read or write needs from a single generic definition:
            /// the value reader when reading, the writer otherwise. The stream is kept in state.M,
            /// so each public call must begin here, and each instance handles one stream at a time.
            /// </summary>
            private void Prepare(Stream stream, bool reading)
            {
                state.M = stream;
                state.B = reading ? SettingsMetadataBuilder.GetValueMethod() : SettingsMetadataBuilder.GetPropertyGetter();
                state.o = (MethodInfo)UrlFilter.BindGenericMethod<MethodInfo>(state.B, new[] { typeof(string) }, 896, 'Ρ');
                state.N = (MethodInfo)UrlFilter.BindGenericMethod<MethodInfo>(state.B, new[] { typeof(int) }, 159, '¾');
                jobTypeMethod = (MethodInfo)UrlFilter.BindGenericMethod<MethodInfo>(state.B, new[] { typeof(JobType) }, 750, 'ˏ');
                state.E = state.B.MakeGenericMethod(new[] { typeof(ProjectContext) });
            }

            private void Release()
            {
                // Drops the stream reference after a read or write. The bound methods stay, and
                // the next Prepare replaces them.
                state.M = null;
            }

            /// <summary>
            /// Writes the context without its eight job queues and its link sets, then appends each
            /// queue and each link set as its own marked section. The context object is restored
            /// before this returns, even if the main write throws.
            /// </summary>
            public void WriteProjectContext(Stream stream, ProjectContext context)
            {
                Prepare(stream, false);
                JobQueue pendingParsing = context.pendingParsingJobQueue;
                JobQueue completedParsing = context.completedParsingJobs;
                JobQueue failedParsing = context.failedParsingJobs;
                JobQueue suspendedParsing = context.suspendedParsingJobs;
                JobQueue pendingDownload = context.pendingDownloadJobQueue;
                JobQueue completedDownload = context.completedDownloadJobs;
                JobQueue failedDownload = context.failedDownloadJobs;
                JobQueue suspendedDownload = context.suspendedDownloadJobs;
                context.pendingParsingJobQueue = null;
                context.completedParsingJobs = null;
                context.failedParsingJobs = null;
                context.suspendedParsingJobs = null;
                context.pendingDownloadJobQueue = null;
                context.completedDownloadJobs = null;
                context.failedDownloadJobs = null;
                context.suspendedDownloadJobs = null;
                // The job count is read before writing. It decides whether stored link sets
                // follow, which is the same test LoadProjectContext makes after reading.
                bool hasMultipleJobs = context.mainJobAdapter.JobCount() > 1;
                IList<HashSet<string>> linkSets = context.mainJobAdapter.parsedLinkSets;
                context.mainJobAdapter.parsedLinkSets = null;
                try
                {
                    // The main record uses prefix style 1 and field 3. LoadProjectContext reads it
                    // back with the same pair.
                    ProjectMenu.InvokeMethod<MethodBase, object>(state.E, null, new object[] { stream, context, 1, 3 }, 594, 532);
                }
                finally
                {
                    // The finally block puts every detached member back, so the caller's context
                    // is unchanged whether or not the write succeeded.
                    context.mainJobAdapter.parsedLinkSets = linkSets;
                    context.pendingParsingJobQueue = pendingParsing;
                    context.completedParsingJobs = completedParsing;
                    context.failedParsingJobs = failedParsing;
                    context.suspendedParsingJobs = suspendedParsing;
                    context.pendingDownloadJobQueue = pendingDownload;
                    context.completedDownloadJobs = completedDownload;
                    context.failedDownloadJobs = failedDownload;
                    context.suspendedDownloadJobs = suspendedDownload;
                }

                bool skipPending;
                if (!FileEncoder.PayloadLoader.IsLoaded())
                {
                    skipPending = completedParsing.GetCount() % 5 == 3;
                }
                else
                {
                    skipPending = false;
                }
                // AssignQueue routes each queue by the type and status in its header, so this
                // write order does not matter when loading.
                WriteQueue(suspendedParsing);
                WriteQueue(suspendedDownload);
                WriteQueue(failedDownload);
                WriteQueue(failedParsing);
                WriteQueue(completedDownload);
                WriteQueue(skipPending ? null : pendingDownload);
                WriteQueue(completedParsing);
                WriteQueue(skipPending ? null : pendingParsing);

                // Link sets are stored only when there is more than one job. For a single job,
                // ReadQueue rebuilds the first set from the normalized URLs of the queued jobs
                // instead.
                if (hasMultipleJobs)
                {
                    foreach (HashSet<string> linkSet in linkSets)
                    {
                        WriteLinkSet(linkSet);
                    }
                }
                // No End marker is written. ReadMarker stops when the stream readings compare
                // equal or when the int read returns null.
                Release();
            }

            private void WriteMarker(lD marker)
            {
                // Markers are written as int records under field 5, which ReadMarker reads back
                // and casts to the section enum.
                ProjectMenu.InvokeMethod<MethodBase, object>(state.N, null, new object[] { state.M, marker, 1, 5 }, 864, 806);
            }

            private JobType CreateQueueHeader(JobQueue queue)
            {
                // A queue header is a Job with no URL. It carries the queue's type in level and
                // its status in size, which ReadQueue turns back into a JobQueue.
                JobType header = new Job();
                header.url = null;
                header.level = queue.jobType;
                header.size = queue.jobStatus;
                return header;
            }

            private JobType CreateQueueTerminator()
            {
                // The terminator also has no URL. ReadQueue stops at any record with a null URL,
                // so the -1 values are never examined when loading.
                JobType terminator = new Job();
                terminator.url = null;
                terminator.level = -1;
                terminator.size = -1;
                return terminator;
            }

            private void WriteQueue(JobQueue queue)
            {
                // A null queue writes nothing, not even a marker, so the matching context field
                // stays unset when the file is loaded.
                if (queue == null)
                {
                    return;
                }
                WriteMarker(lD.JobQueue);
                JobType header = CreateQueueHeader(queue);
                // Header, jobs and terminator all use field 6, matching the arguments ReadQueue
                // passes.
                int format = 6;
                ProjectMenu.InvokeMethod<MethodBase, object>(jobTypeMethod, null, new object[] { state.M, header, 1, format }, 325, 259);
                // Reset and MoveNext move the queue's own cursor, so after writing, the queue is
                // left at its end.
                queue.Reset();
                while (queue.MoveNext())
                {
                    ProjectMenu.InvokeMethod<MethodBase, object>(jobTypeMethod, null, new object[] { state.M, queue.Current, 1, format }, 796, 858);
                }
                // Because ReadQueue stops at the first null URL, every queued job must have a URL,
                // or the jobs after it are lost on load.
                jobTypeMethod.Invoke(null, new object[] { state.M, CreateQueueTerminator(), 1, format });
            }

            private void WriteLinkSet(HashSet<string> linkSet)
            {
                WriteMarker(lD.LinkSet);
                IEnumerator<string> links = linkSet.GetEnumerator();
                links.Reset();
                // Every link and the closing string use field 7, matching ReadLinkSet.
                int format = 7;
                while (links.MoveNext())
                {
                    ProjectMenu.InvokeMethod<MethodBase, object>(state.o, null, new object[] { state.M, links.Current, 1, format }, 198, 128);
                }
                // After the links, one more string from PreferencesPanel3.LookupString is written.
                // ReadLinkSet ends a set at the first string for which LinkTagDialog.x returns 0.
                state.o.Invoke(null, new object[] { state.M, PreferencesPanel3.LookupString(1421701378, 3, 8L), 1, format });
            }

            public ProjectContext LoadProjectContext(Stream stream)
            {
                Prepare(stream, true);
                // The main record is read with the same style and field 3 used by
                // WriteProjectContext. Queues and link sets come after it.
                ProjectContext context = (ProjectContext)ProjectMenu.InvokeMethod<MethodBase, object>(state.E, null, new object[] { stream, 1, 3 }, 561, 631);
                // A job count below 2 is the exact opposite of the writer's test of more than 1,
                // so exactly one of the two link-set sources applies to each file.
                bool singleJob = context.mainJobAdapter.JobCount() < 2;
                lD marker;
                while ((marker = ReadMarker()) != lD.End)
                {
                    if (marker == lD.JobQueue)
                    {
                        JobQueue queue = ReadQueue(context, singleJob);
                        AssignQueue(queue, context);
                    }
                    else if (marker == lD.LinkSet)
                    {
                        HashSet<string> linkSet = ReadLinkSet();
                        StoreLinkSet(linkSet, context);
                    }
                    else
                    {
                        // An unknown marker shows a message and ends the loop. Everything after it
                        // in the stream is ignored, but the context read so far is still returned.
                        ShowMessage<string>(FileItem.k<object, object>(FlatStyleApplier.DecryptCachedString(null, typeof(FeatureFlags), 1198586699, 8), (int)marker, 134, 183), 920, 979);
                        break;
                    }
                }
                Release();
                // Authentication is committed only after every section has been read, so it runs
                // on the fully loaded context.
                context.CommitAuthentication();
                return context;
            }

            private lD ReadMarker()
            {
                // Ends reading as soon as the two ConnectionApi.GetStreamSize values for the
                // stream are equal, before attempting another marker read.
                if (ConnectionApi.GetStreamSize<Stream>(state.M, 341, 268) == ConnectionApi.GetStreamSize<Stream>(state.M, 276, 332))
                {
                    return lD.End;
                }
                // A null int read also ends the loop, in the same way as reaching the end of the
                // stream.
                object value = ProjectMenu.InvokeMethod<MethodBase, object>(state.N, null, new object[] { state.M, 1, 5 }, 775, 833);
                if (value == null)
                {
                    return lD.End;
                }
                return (lD)value;
            }

            private JobQueue ReadQueue(ProjectContext context, bool trackLinks)
            {
                // One argument array is reused for the header and every job read, since the stream
                // and field number 6 never change within a queue.
                object[] args = new object[] { state.M, 1, 6 };
                JobType header = (JobType)ProjectMenu.InvokeMethod<MethodBase, object>(jobTypeMethod, null, args, 610, 548);
                // Header level becomes the queue type and header size, narrowed to short, becomes
                // the status. AssignQueue later reads both to choose the context field.
                JobQueue queue = new JobQueue(header.level, (short)header.size);
                HashSet<string> links = null;
                if (trackLinks)
                {
                    // When there is a single job, the first link set is fetched or created once.
                    // Every queue then adds its job URLs into that same set.
                    links = context.mainJobAdapter.GetOrCreateFirstLinkSet();
                }
                object item;
                while ((item = ProjectMenu.InvokeMethod<MethodBase, object>(jobTypeMethod, null, args, 727, 657)) != null)
                {
                    JobType job = (JobType)item;
                    // A null URL marks the terminator record. The queue is returned without it.
                    if (job.url == null)
                    {
                        return queue;
                    }
                    queue.Enqueue(job);
                    if (trackLinks)
                    {
                        // URLs are normalized through CrawlSession2.NormalizeUrl before they are
                        // added, so the set holds the normalized form and not the stored one.
                        links.Add(CrawlSession2.NormalizeUrl(job.url));
                    }
                }
                // When the stream ends without a terminator, the jobs read so far are returned as
                // a complete queue.
                return queue;
            }

            private void AssignQueue(JobQueue queue, ProjectContext context)
            {
                // Type 0 goes to the parsing fields and type 1 to the download fields. Within each
                // type, status 10 is pending, 11 completed, 12 failed and 13 suspended.
                switch (queue.jobType)
                {
                    case 0:
                        switch (queue.jobStatus)
                        {
                            case 10:
                                context.pendingParsingJobQueue = queue;
                                return;
                            case 11:
                                context.completedParsingJobs = queue;
                                return;
                            case 12:
                                context.failedParsingJobs = queue;
                                return;
                            case 13:
                                context.suspendedParsingJobs = queue;
                                return;
                            default:
                                // An unknown status shows a message and drops the queue, so the
                                // matching context field keeps whatever value the main record gave
                                // it.
                                ShowMessage<string>(FileItem.k<object, object>(RegistryAccess.DecodeString(605065599, 7, null), queue.jobStatus, 667, 682), 418, 489);
                                return;
                        }
                    case 1:
                        switch (queue.jobStatus)
                        {
                            case 10:
                                context.pendingDownloadJobQueue = queue;
                                return;
                            case 11:
                                context.completedDownloadJobs = queue;
                                return;
                            case 12:
                                context.failedDownloadJobs = queue;
                                return;
                            case 13:
                                context.suspendedDownloadJobs = queue;
                                return;
                            default:
                                ShowMessage<string>(FileItem.k<object, object>(BrowserControl.FeatureSettings.DecodeStringEntry('Õ', 3, 334939779, 0), queue.jobStatus, 738, 723), 204, 135);
                                return;
                        }
                    default:
                        // An unknown queue type is reported directly through MessageBox.Show, and
                        // the queue is discarded.
                        System.Windows.Forms.MessageBox.Show(string.Concat(SettingsXml.DecodeString(1, '\u001D', 86943554, null), queue.jobType));
                        return;
                }
            }

            private HashSet<string> ReadLinkSet()
            {
                HashSet<string> linkSet = new HashSet<string>();
                // The argument array is reused for each string read under field 7.
                object[] args = new object[] { state.M, 1, 7 };
                object item;
                while ((item = ProjectMenu.InvokeMethod<MethodBase, object>(state.o, null, args, 782, 840)) != null)
                {
                    string link = (string)item;
                    // The string that meets this test ends the set and is not added to it. A
                    // stored link that met the same test would cut the set short.
                    if (LinkTagDialog.x<string>(link, 706, '˅') == 0)
                    {
                        return linkSet;
                    }
                    linkSet.Add(link);
                }
                return linkSet;
            }

            private void StoreLinkSet(HashSet<string> linkSet, ProjectContext context)
            {
                // Each set read is appended through AddLinkSet, so the sets are restored in the
                // order they were written.
                context.mainJobAdapter.AddLinkSet(linkSet);
            }

            internal static DateTimeKind GetDateTimeKind(ref DateTime value, int check, int key)
            {
                // Reads the kind only when key XOR check equals 112, and otherwise reports
                // Unspecified.
                if ((key ^ check) - 112 == 0)
                {
                    return value.Kind;
                }
                return DateTimeKind.Unspecified;
            }

            internal static System.Windows.Forms.DialogResult ShowMessage<T0>(T0 text, short check, int key) where T0 : class
            {
                // Shows the message only when check XOR key equals 75. Every call in this class
                // passes such a pair: for example 920 XOR 979 = 75, and 418 XOR 489 = 75. Any
                // other pair returns None without showing anything.
                if ((check ^ key) - 75 == 0)
                {
                    return System.Windows.Forms.MessageBox.Show((string)(object)text);
                }
                return System.Windows.Forms.DialogResult.None;
            }

            internal static void BringControlToFront<T0>(T0 control, int check, int key) where T0 : System.Windows.Forms.Control
            {
                // Unlike the other helpers, two selector values act here: 0 and 1 both bring the
                // control to the front.
                int selector = (check ^ key) - 36;
                if (selector == 0 || selector == 1)
                {
                    control.BringToFront();
                }
            }

            internal static System.Net.WebExceptionStatus GetWebExceptionStatus<T0>(T0 error, int check, short key) where T0 : System.Net.WebException
            {
                // Any other pair returns Success, which a caller cannot tell apart from a real
                // Success status.
                if ((check ^ key) - 94 == 0)
                {
                    return error.Status;
                }
                return System.Net.WebExceptionStatus.Success;
            }

            internal static object ReadStructure<T0>(IntPtr pointer, T0 type, short check, short key) where T0 : Type
            {
                // Marshals the pointer only when key XOR check equals 121. Otherwise it returns
                // null without reading memory.
                if ((key ^ check) - 121 == 0)
                {
                    return Marshal.PtrToStructure(pointer, (Type)type);
                }
                return null;
            }

            internal static System.Windows.Forms.Form GetActiveForm(int check, int key)
            {
                // Returns Form.ActiveForm when the pair gives 123, and null otherwise.
                if ((check ^ key) - 123 == 0)
                {
                    return System.Windows.Forms.Form.ActiveForm;
                }
                return null;
            }

            internal static System.Drawing.Pen GetSystemPen(char check, short key)
            {
                // Returns the shared ControlDarkDark system pen when the pair gives 96. Being a
                // system pen, it is not meant to be disposed by callers.
                if ((key ^ check) - 96 == 0)
                {
                    return System.Drawing.SystemPens.ControlDarkDark;
                }
                return null;
            }

            internal static void SetImageAlign<T0>(T0 button, System.Drawing.ContentAlignment alignment, char check, char key) where T0 : System.Windows.Forms.ButtonBase
            {
                // The alignment is set only when key XOR check equals 46.
                if ((key ^ check) - 46 == 0)
                {
                    button.ImageAlign = alignment;
                }
            }

            internal static System.Windows.Forms.DialogResult GetDialogResult<T0>(T0 form, char check, int key) where T0 : System.Windows.Forms.Form
            {
                // Any other pair reports None instead of the form's result.
                if ((key ^ check) - 58 == 0)
                {
                    return form.DialogResult;
                }
                return System.Windows.Forms.DialogResult.None;
            }

            internal static void SetMaximum<T0>(T0 bar, int value, char check, char key) where T0 : System.Windows.Forms.ProgressBar
            {
                // The new maximum is applied only when check XOR key equals 74.
                if ((check ^ key) - 74 == 0)
                {
                    bar.Maximum = value;
                }
            }

            /// <summary>
            /// Holds references to a settings form's controls. The constructor sets nothing, so
            /// every field starts null until assigned.
            /// </summary>
            internal sealed class FormControls
            {
                internal FlatGroupBox PrimaryPicker;
                internal FlatGroupBox SecondaryPicker;
                internal System.Windows.Forms.Label PrimaryLabel;
                internal System.Windows.Forms.ComboBox PrimaryCombo;
                internal System.Windows.Forms.Label SecondaryLabel;
                internal System.Windows.Forms.ComboBox SecondaryCombo;
                internal System.Windows.Forms.Label TertiaryLabel;
                internal System.Windows.Forms.Button ConfirmButton;
                internal FlatGroupBox ThirdPicker;
                internal System.Windows.Forms.Label TertiaryValueLabel;
                internal System.Windows.Forms.PictureBox PreviewBox;
                internal ProjectSettingsForm SourceControl;

                internal FormControls()
                {
                }
            }
        }

        /// <summary>
        /// Thrown by LoadBinary when the first key segment differs from expectedFirst. Its static
        /// constructor also attaches the resource resolver.
        /// </summary>
        public class SerializationFailure : Exception
        {
            /// <summary>
            /// Holds the first segment read from the file, not the expected value.
            /// </summary>
            public string Detail;
            /// <summary>
            /// Becomes true once, when the ResourceResolve handler has been attached.
            /// </summary>
            private static bool registered;

            public SerializationFailure(string detail)
            {
                this.Detail = detail;
            }

            static SerializationFailure()
            {
                RegisterResolver();
            }

            internal static void RegisterResolver()
            {
                // The unlocked check lets calls after the first return without taking the lock.
                // The check is repeated inside the lock so that two threads arriving together
                // attach only one handler.
                if (registered)
                {
                    return;
                }
                lock (typeof(SerializationFailure))
                {
                    if (!registered)
                    {
                        registered = true;
                        // ControlAnchorer.H is added to the current AppDomain's ResourceResolve
                        // event at most once, whichever static constructor calls this first.
                        AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(ControlAnchorer.H);
                    }
                }
            }

            internal static int GetPointY(ref System.Drawing.Point point, int check, int key)
            {
                // Returns the Y coordinate when key XOR check equals 54, and the fixed value 9
                // otherwise.
                if ((key ^ check) - 54 == 0)
                {
                    return point.Y;
                }
                return 9;
            }

            internal static void SetCipherIV<T0>(T0 algorithm, byte[] iv, char check, short key) where T0 : System.Security.Cryptography.SymmetricAlgorithm
            {
                // The IV is assigned only when key XOR check equals 6.
                if ((key ^ check) - 6 == 0)
                {
                    algorithm.IV = iv;
                }
            }

            internal static bool WaitOneWithTimeout<T0>(T0 handle, TimeSpan timeout, bool exitContext, short check, char key) where T0 : System.Threading.WaitHandle
            {
                // Any other pair returns true without waiting, so a caller would treat it as
                // signalled.
                if ((key ^ check) - 85 == 0)
                {
                    return handle.WaitOne(timeout, exitContext);
                }
                return true;
            }

            internal static string[] ListFiles<T0>(T0 directory, short check, char key) where T0 : class
            {
                // Lists the files in the directory when check XOR key equals 111, and returns null
                // otherwise.
                if ((check ^ key) - 111 == 0)
                {
                    return Directory.GetFiles((string)(object)directory);
                }
                return null;
            }

            internal static void SetTableReadOnly<T0>(T0 table, bool value, char check, int key) where T0 : System.Windows.Forms.DataGridTableStyle
            {
                // The table's ReadOnly flag changes only when check XOR key equals 93.
                if ((check ^ key) - 93 == 0)
                {
                    table.ReadOnly = value;
                }
            }
        }

        /// <summary>
        /// Thrown by LoadBinary when the second key segment differs from expectedSecond. Reason
        /// carries the segment found in the file.
        /// </summary>
        public class ResourceError : Exception
        {
            public string Reason;

            public ResourceError(string reason)
            {
                this.Reason = reason;
            }
        }

        /// <summary>
        /// Selects the branch in SerializeBinary. Load picks the BinaryFormatter branch and Save
        /// picks the length-prefixed records. Any other value throws.
        /// </summary>
        public enum FileOperation : int
        {
            Load = 0,
            Save = 1,
        }
    }
}
