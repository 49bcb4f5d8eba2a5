/*
 * Exposes images and one icon embedded in the assembly's resources as static, typed, read-only
 * properties. Each property asks a shared ResourceManager for an object by a fixed key, passing
 * the shared Culture value, and then casts the result to Bitmap or Icon. The manager is created on
 * first use from the base name below and this class's own assembly, then kept in a static field.
 * Because the manager and the culture are both static, setting Culture changes the lookup for
 * every later property read across the program. No instance of the class is needed for any of it.
 */
namespace DordaTro.SqlPythia {
    using System.Reflection;
    /// <summary>
    /// Marks the class so that a debugger with Just My Code enabled steps over these members
    /// instead of into them; it changes nothing at run time.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class SqlPythiaResources {
        /// <summary>
        /// Cached manager, null until the ResourceManager getter first runs. Every property reaches
        /// it through that getter and never reads this field directly, so the lazy creation cannot
        /// be bypassed.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture passed to every lookup. It starts null, and with a null culture ResourceManager
        /// resolves against the current UI culture of the thread doing the read, so the default
        /// follows each thread's interface language.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        /// <summary>
        /// Silences the code-analysis rule about uncalled private code, because nothing in this
        /// class calls the constructor below.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SqlPythiaResources() {
        }
        /// <summary>
        /// Hidden from code completion unless advanced members are shown. It remains reachable for
        /// direct lookups by a key that no property below covers, and it is the same instance every
        /// property uses.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // Creates the manager on the first read and returns the cached one afterwards. The
            // base name must equal the namespace-qualified name under which the resources were
            // embedded. If it does not match, construction still succeeds, and the failure only
            // appears at the first GetObject call as a MissingManifestResourceException.
            get {
                // ReferenceEquals keeps the null test a plain reference comparison, independent of
                // any equality operator.
                if (ReferenceEquals(resourceMan, null)) {
                    // Passing this class's assembly ties lookups to that assembly and its
                    // satellite assemblies. For a culture such as fr-FR, the manager tries fr-FR,
                    // then fr, and then the neutral resources embedded here.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DordaTro.SqlPythia.SqlPythiaResources", typeof(SqlPythiaResources).Assembly);
                    // The manager is built in a local and then assigned, so the field goes
                    // straight from null to a finished instance that later reads reuse.
                    resourceMan = temp;
                }
                // Later calls get this same object, so any setting changed on it, such as
                // IgnoreCase, applies to every property in the class.
                return resourceMan;
            }
        }
        /// <summary>
        /// Shared culture override for all lookups in this class; it has no per-thread or
        /// per-caller value.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns whatever was last assigned, not the culture actually resolved by the
                // manager. Null here means each lookup uses the reading thread's UI culture.
                return resourceCulture;
            }
            // Takes effect for every property read made afterwards, on any thread, because the
            // field is static. Assigning null restores the per-thread UI culture behaviour.
            // Assigning the invariant culture sends lookups straight to the neutral resources.
            // Images already handed to callers are not replaced.
            set {
                resourceCulture = value;
            }
        }
        /// <summary>
        /// Reads the entry keyed abacus_16. GetObject returns null when no entry with that key
        /// exists for the culture or any of its fallbacks. Casting null gives a null Bitmap rather
        /// than an exception, so a caller that assigns the result to a control can receive null.
        /// </summary>
        internal static System.Drawing.Bitmap abacus_16 {
            get {
                // The key is matched case-sensitively against the stored names, since the
                // manager's IgnoreCase is left at false. Renaming the property does not rename the
                // key it looks up.
                object obj = ResourceManager.GetObject("abacus_16", resourceCulture);
                // The cast throws InvalidCastException if the stored entry exists but is not a
                // Bitmap, for example an icon saved under this key.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap abacus_2_16 {
            get {
                object obj = ResourceManager.GetObject("abacus_2_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// Like every property here, each read makes a fresh GetObject call with the culture in
        /// effect at that moment. Two reads on either side of a Culture change can therefore return
        /// different images.
        /// </summary>
        internal static System.Drawing.Bitmap abacus_2_32 {
            get {
                object obj = ResourceManager.GetObject("abacus_2_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// Keys follow a base name, an optional qualifier such as config, info or new, and a
        /// numeric suffix. This property and its neighbours differ only in that string. Adding an
        /// image means adding a resource entry under the exact key and a property that passes that
        /// same string.
        /// </summary>
        internal static System.Drawing.Bitmap abacus_2_config_16 {
            get {
                object obj = ResourceManager.GetObject("abacus_2_config_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap abacus_2_config_32 {
            get {
                object obj = ResourceManager.GetObject("abacus_2_config_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap abacus_32 {
            get {
                object obj = ResourceManager.GetObject("abacus_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap abacus_config_16 {
            get {
                object obj = ResourceManager.GetObject("abacus_config_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap abacus_config_32 {
            get {
                object obj = ResourceManager.GetObject("abacus_config_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// Holds no field of its own and asks the manager again on every read, so code that reads
        /// it repeatedly, for example while painting, repeats the lookup and cast each time.
        /// </summary>
        internal static System.Drawing.Bitmap access_16 {
            get {
                object obj = ResourceManager.GetObject("access_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap access_32 {
            get {
                object obj = ResourceManager.GetObject("access_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// When a satellite assembly for the selected culture lacks this key, the lookup falls back
        /// to the neutral resources. A culture can therefore override only some images while the
        /// rest, such as this one, come from the main assembly.
        /// </summary>
        internal static System.Drawing.Bitmap book_16 {
            get {
                object obj = ResourceManager.GetObject("book_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap book_32 {
            get {
                object obj = ResourceManager.GetObject("book_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap book_config_16 {
            get {
                object obj = ResourceManager.GetObject("book_config_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap book_config_32 {
            get {
                object obj = ResourceManager.GetObject("book_config_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap book_info_16 {
            get {
                object obj = ResourceManager.GetObject("book_info_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap book_info_32 {
            get {
                object obj = ResourceManager.GetObject("book_info_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap book_new_16 {
            get {
                object obj = ResourceManager.GetObject("book_new_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap book_new_32 {
            get {
                object obj = ResourceManager.GetObject("book_new_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap book_open_16 {
            get {
                object obj = ResourceManager.GetObject("book_open_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap book_open_32 {
            get {
                object obj = ResourceManager.GetObject("book_open_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap book_save_16 {
            get {
                object obj = ResourceManager.GetObject("book_save_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap book_save_32 {
            get {
                object obj = ResourceManager.GetObject("book_save_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap book_zoom_16 {
            get {
                object obj = ResourceManager.GetObject("book_zoom_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap book_zoom_32 {
            get {
                object obj = ResourceManager.GetObject("book_zoom_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// A missing key and a missing resource set behave differently. A missing key yields null
        /// here, while a base name with no neutral resources makes GetObject throw
        /// MissingManifestResourceException on this and every other property.
        /// </summary>
        internal static System.Drawing.Bitmap calculator_16 {
            get {
                object obj = ResourceManager.GetObject("calculator_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap calculator_32 {
            get {
                object obj = ResourceManager.GetObject("calculator_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap clip_16 {
            get {
                object obj = ResourceManager.GetObject("clip_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap clip_32 {
            get {
                object obj = ResourceManager.GetObject("clip_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// Reads through the same shared manager and culture field as all other members, so a
        /// Culture change made elsewhere in the program affects the image returned here too.
        /// </summary>
        internal static System.Drawing.Bitmap database_16 {
            get {
                object obj = ResourceManager.GetObject("database_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap database_32 {
            get {
                object obj = ResourceManager.GetObject("database_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap diskette_16 {
            get {
                object obj = ResourceManager.GetObject("diskette_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap diskette_32 {
            get {
                object obj = ResourceManager.GetObject("diskette_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap document_16 {
            get {
                object obj = ResourceManager.GetObject("document_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap document_32 {
            get {
                object obj = ResourceManager.GetObject("document_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap door_16 {
            get {
                object obj = ResourceManager.GetObject("door_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap door_32 {
            get {
                object obj = ResourceManager.GetObject("door_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// Only the key string, not the property name, reaches the manager. A mismatch between the
        /// two would compile and silently return null or a different image.
        /// </summary>
        internal static System.Drawing.Bitmap folder_16 {
            get {
                object obj = ResourceManager.GetObject("folder_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap folder_32 {
            get {
                object obj = ResourceManager.GetObject("folder_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap help_16 {
            get {
                object obj = ResourceManager.GetObject("help_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap help_32 {
            get {
                object obj = ResourceManager.GetObject("help_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap history_16 {
            get {
                object obj = ResourceManager.GetObject("history_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap history_32 {
            get {
                object obj = ResourceManager.GetObject("history_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap history_new_16 {
            get {
                object obj = ResourceManager.GetObject("history_new_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap history_new_32 {
            get {
                object obj = ResourceManager.GetObject("history_new_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap history_open_16 {
            get {
                object obj = ResourceManager.GetObject("history_open_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap history_open_32 {
            get {
                object obj = ResourceManager.GetObject("history_open_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// Returns the base info image; the book_info and subject_info pairs are separate entries
        /// with their own keys, not variants resolved from this one.
        /// </summary>
        internal static System.Drawing.Bitmap info_16 {
            get {
                object obj = ResourceManager.GetObject("info_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap info_32 {
            get {
                object obj = ResourceManager.GetObject("info_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap internet_help_16 {
            get {
                object obj = ResourceManager.GetObject("internet_help_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap internet_help_32 {
            get {
                object obj = ResourceManager.GetObject("internet_help_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap interpolate_16 {
            get {
                object obj = ResourceManager.GetObject("interpolate_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap interpolate_32 {
            get {
                object obj = ResourceManager.GetObject("interpolate_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// The knowledge_base family has three members, where most families here have two suffixes.
        /// </summary>
        internal static System.Drawing.Bitmap knowledge_base_16 {
            get {
                object obj = ResourceManager.GetObject("knowledge_base_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// The only key in this class with the 24 suffix. Code that chooses an image by building a
        /// key from a suffix finds a 24 entry for knowledge_base alone, and
        /// ResourceManager.GetObject would return null for the other bases.
        /// </summary>
        internal static System.Drawing.Bitmap knowledge_base_24 {
            get {
                object obj = ResourceManager.GetObject("knowledge_base_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap knowledge_base_32 {
            get {
                object obj = ResourceManager.GetObject("knowledge_base_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap lesson_planing_16 {
            get {
                object obj = ResourceManager.GetObject("lesson_planing_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap lesson_planing_32 {
            get {
                object obj = ResourceManager.GetObject("lesson_planing_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap live_update_16 {
            get {
                object obj = ResourceManager.GetObject("live_update_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap live_update_32 {
            get {
                object obj = ResourceManager.GetObject("live_update_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// Database-related keys such as this one sit beside the generic icons under the same
        /// naming scheme, and they resolve through the same culture fallback as any other key.
        /// </summary>
        internal static System.Drawing.Bitmap mssql_16 {
            get {
                object obj = ResourceManager.GetObject("mssql_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mssql_32 {
            get {
                object obj = ResourceManager.GetObject("mssql_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mysql_16 {
            get {
                object obj = ResourceManager.GetObject("mysql_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap mysql_32 {
            get {
                object obj = ResourceManager.GetObject("mysql_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap net_privileges_16 {
            get {
                object obj = ResourceManager.GetObject("net_privileges_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap net_privileges_32 {
            get {
                object obj = ResourceManager.GetObject("net_privileges_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap oracle_16 {
            get {
                object obj = ResourceManager.GetObject("oracle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap oracle_32 {
            get {
                object obj = ResourceManager.GetObject("oracle_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap positioning_16 {
            get {
                object obj = ResourceManager.GetObject("positioning_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap positioning_32 {
            get {
                object obj = ResourceManager.GetObject("positioning_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// The key starts with a capital letter, unlike the lowercase keys around it. Because
        /// lookup is case-sensitive, requesting splash in lowercase through ResourceManager would
        /// return null.
        /// </summary>
        internal static System.Drawing.Bitmap Splash {
            get {
                object obj = ResourceManager.GetObject("Splash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// The only member typed as Icon rather than Bitmap. The resource entry must therefore be
        /// stored as an icon for the cast below to succeed.
        /// </summary>
        internal static System.Drawing.Icon SqlPythia_small {
            get {
                // Uses the same culture as the image properties, so a culture-specific satellite
                // can supply its own icon under this key.
                object obj = ResourceManager.GetObject("SqlPythia_small", resourceCulture);
                // Casting to Icon throws InvalidCastException if the entry was stored as a bitmap.
                // Code needing a Bitmap from this entry must convert the returned Icon itself.
                return ((System.Drawing.Icon)(obj));
            }
        }
        /// <summary>
        /// Begins the subject family, whose qualifiers (close, config, info, new, open, save, zoom)
        /// match the book family except for close. Each combination is its own key, and none is
        /// derived from another.
        /// </summary>
        internal static System.Drawing.Bitmap subject_16 {
            get {
                object obj = ResourceManager.GetObject("subject_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_32 {
            get {
                object obj = ResourceManager.GetObject("subject_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_close_16 {
            get {
                object obj = ResourceManager.GetObject("subject_close_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_close_32 {
            get {
                object obj = ResourceManager.GetObject("subject_close_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_config_16 {
            get {
                object obj = ResourceManager.GetObject("subject_config_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_config_32 {
            get {
                object obj = ResourceManager.GetObject("subject_config_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_info_16 {
            get {
                object obj = ResourceManager.GetObject("subject_info_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_info_32 {
            get {
                object obj = ResourceManager.GetObject("subject_info_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_new_16 {
            get {
                object obj = ResourceManager.GetObject("subject_new_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_new_32 {
            get {
                object obj = ResourceManager.GetObject("subject_new_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_open_16 {
            get {
                object obj = ResourceManager.GetObject("subject_open_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_open_32 {
            get {
                object obj = ResourceManager.GetObject("subject_open_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_save_16 {
            get {
                object obj = ResourceManager.GetObject("subject_save_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_save_32 {
            get {
                object obj = ResourceManager.GetObject("subject_save_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_zoom_16 {
            get {
                object obj = ResourceManager.GetObject("subject_zoom_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap subject_zoom_32 {
            get {
                object obj = ResourceManager.GetObject("subject_zoom_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// Like the other database keys, this one is a plain lookup with no logic tied to its name.
        /// What the image is used for is decided by callers, not by this class.
        /// </summary>
        internal static System.Drawing.Bitmap sybase_16 {
            get {
                object obj = ResourceManager.GetObject("sybase_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap sybase_32 {
            get {
                object obj = ResourceManager.GetObject("sybase_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// The config qualifier appears on several bases. Each one, including system_config, is an
        /// independent entry, so replacing one image does not affect the others.
        /// </summary>
        internal static System.Drawing.Bitmap system_config_16 {
            get {
                object obj = ResourceManager.GetObject("system_config_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap system_config_32 {
            get {
                object obj = ResourceManager.GetObject("system_config_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// A read returns whatever the resource data holds under trash_16 at run time. Replacing
        /// the image in the resource data needs no change here, provided the key and type stay the
        /// same.
        /// </summary>
        internal static System.Drawing.Bitmap trash_16 {
            get {
                object obj = ResourceManager.GetObject("trash_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// The class keeps no list of its keys. Code that needs every image, for example to fill an
        /// image list, must enumerate them through ResourceManager.GetResourceSet rather than
        /// through these properties.
        /// </summary>
        internal static System.Drawing.Bitmap trash_32 {
            get {
                object obj = ResourceManager.GetObject("trash_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
