/*
 * Exposes named localized strings as internal static read-only properties, mostly in EN and JP
 * suffixed pairs, for cycle-time analysis columns, the search-condition editor, search sequence,
 * display data and search form text. Every getter passes its own name as a literal key to
 * ResourceManager.GetString along with the same resourceCulture value, so all properties read one
 * resource store under one culture setting. Nothing is cached here. Each read performs a new
 * lookup, so a change to resourceCulture takes effect on the next read of any property. The EN or
 * JP suffix is part of the key, so callers choose the language by choosing the property, and
 * resourceCulture only decides which resource set is searched.
 */
namespace Ralvero.VALVARIO.KMLib.Resources
{
    internal partial class CommonResString {
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_24_EN {
            // No setter exists, so the text behind this name can only change through the resource
            // entry under the key below, never by assignment in code.
            get
            {
                // The key literal must equal the resource entry name exactly, and the standard
                // ResourceManager's default lookup is case-sensitive. Renaming the property leaves
                // the key as it is, while editing only the key makes this getter return null.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_24_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_24_JP {
            // Shares resourceCulture with the _EN member above, so the culture decides which
            // resource set is searched and the _JP suffix decides which entry in that set is
            // returned.
            get {
                // Example: if resourceCulture is null, the standard ResourceManager starts at the
                // current UI culture, say ja-JP, falls back to ja, then to the neutral resources,
                // and returns the first CycleTimeAnalysisColumns_24_JP entry it finds.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_24_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_25_EN {
            // The getter keeps no copy, so each read repeats the lookup. Code that reads this once
            // per grid row does one lookup per row, so hold the value in a local when it is read
            // repeatedly.
            get {
                // A null result goes straight to the caller. There is no fallback to the _JP
                // partner or to an empty string, so callers that concatenate or measure the text
                // must allow for null.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_25_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_25_JP {
            get {
                // The property type is string, so if the entry under this key is stored as a
                // non-string object, the standard GetString throws InvalidOperationException
                // rather than converting it.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_25_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_26_EN {
            get {
                // When no resource set can be located for resourceCulture or any of its fallbacks,
                // the standard ResourceManager throws MissingManifestResourceException from this
                // call, whichever property happens to be read first.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_26_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_26_JP {
            // The internal modifier limits this member to its own assembly and any friend
            // assemblies, so the EN/JP text is reached only through code built alongside it.
            get {
                // The 26 in the key is text, not an index. Nothing in this class loops over the
                // numbered members, so each value is reached only by naming it.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_26_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_27_EN {
            get {
                // Changing resourceCulture between two reads of this property can give two
                // different strings, because the value is resolved at read time from whatever
                // culture is set then.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_27_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_27_JP {
            get {
                // Example: with resourceCulture set to a culture whose resources lack
                // CycleTimeAnalysisColumns_27_JP, the lookup moves to the parent culture and then
                // to the neutral resources. Null is returned only if none of them holds the key.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_27_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_28_EN {
            get {
                // The EN suffix does not force English resources. If a ja satellite held an entry
                // named CycleTimeAnalysisColumns_28_EN, that entry would win under a Japanese
                // resourceCulture.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_28_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_28_JP {
            get {
                // A new column label needs both a property like this one and a resource entry
                // under the same literal key. Adding only the property compiles, but it returns
                // null at run time.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_28_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_29_EN {
            get {
                // An entry that exists but holds an empty string is returned as an empty string,
                // which is distinct from the null a missing key produces. Callers testing only for
                // null treat the two cases differently.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_29_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_29_JP {
            get {
                // Being static, this reads no instance state: the result depends only on the key
                // literal, the resourceCulture value at call time and the resource data.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_29_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_3_EN {
            // This member sits between _29 and _30 because members run in the text order of their
            // names, not in numeric order. Placement has no effect on lookup, so a new key can go
            // anywhere in the class.
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_3_JP {
            // Key and property name agree here as elsewhere. A search for the property name
            // therefore also finds every place the resource key is referenced in this class.
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_30_EN {
            get {
                // Same shape as every getter here: one GetString call with a fixed key and the
                // shared resourceCulture, with no argument checks and no try/catch, so lookup
                // exceptions reach the caller unchanged.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_30_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_30_JP {
            get {
                // The _30 pair is independent of _3. Although the names share a prefix, each key
                // is matched whole, so CycleTimeAnalysisColumns_3_JP never matches an entry named
                // CycleTimeAnalysisColumns_30_JP.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_30_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_31_EN {
            get {
                // Exposing a property instead of a raw key string lets the compiler catch
                // misspelled member names at call sites. A misspelled key literal inside this
                // getter is only caught at run time, as a null result.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_31_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_31_JP {
            get {
                // If resourceCulture is set to a neutral culture such as ja, the search starts
                // there and skips any region-specific satellite such as ja-JP.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_31_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_32_EN {
            get {
                // The getter body is one expression, so reading the property and calling GetString
                // with this key directly behave the same.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_32_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_32_JP {
            get {
                // Example: the JP entry may be present in the neutral resources while the EN entry
                // is absent, or the reverse. Each member of a pair succeeds or returns null
                // independently.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_32_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_33_EN {
            get {
                // The value returned is whatever text the entry holds, including any format
                // placeholders. Callers that pass it to string.Format must match the placeholder
                // count the entry uses.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_33_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_33_JP {
            get {
                // Reading this property has no side effects on resourceCulture or on other
                // members. Only the resource lookup runs, so the order in which callers read
                // properties does not matter.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_33_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_34_EN {
            get {
                // The default IgnoreCase setting of the standard ResourceManager is false, so an
                // entry named with different letter case is not found and null is returned.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_34_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_34_JP {
            get {
                // Removing this property while keeping its resource entry leaves the entry
                // unreachable through this class, though it can still be read by calling GetString
                // with the same key.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_34_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_35_EN {
            get {
                // The _35 pair follows the same rule as the rest: the suffix is part of the key,
                // so a caller showing Japanese reads the _JP member, whatever resourceCulture
                // holds.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_35_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_35_JP {
            get {
                // Whitespace counts in the key. A trailing space added to the literal or to the
                // entry name breaks the match and yields null.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_35_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_36_EN {
            get {
                // Resolution happens on the calling thread at read time. If resourceCulture is
                // null, the current UI culture of that thread is used, so two threads with
                // different UI cultures can get different strings.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_36_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_36_JP {
            get {
                // Example: if resourceCulture is null and the calling thread's UI culture is
                // en-US, the search runs en-US, then en, then the neutral resources for
                // CycleTimeAnalysisColumns_36_JP, and a Japanese entry held only in the neutral
                // set is still found.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_36_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_37_EN {
            get {
                // Like its neighbours, this member does no post-processing. Trimming, escaping or
                // joining with other labels is left to the caller.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_37_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_37_JP {
            get {
                // A label change for this column belongs in the resource data under
                // CycleTimeAnalysisColumns_37_JP. This getter needs no change unless the key
                // itself changes.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_37_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_38_EN {
            get {
                // Each access yields a string reference from the resource set. String instances
                // are immutable, so callers cannot alter the stored text through the returned
                // value.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_38_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_38_JP {
            get {
                // If a resource entry is renamed, the literal here must be renamed with it.
                // Otherwise the property keeps compiling and silently starts returning null.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_38_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_39_EN {
            get {
                // The _39 member precedes _4 in the file because of the text ordering of names.
                // Both pairs are resolved by exactly the same mechanism.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_39_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_39_JP {
            get {
                // Nothing validates the returned text. An entry present but left blank in one
                // language reaches the caller as an empty string for that language only.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_39_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_4_EN {
            get {
                // The _4 pair is unrelated to _40 through _44 despite the shared leading digit.
                // Each key string is compared as a whole.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_4_JP {
            get {
                // A caller that needs both languages at once reads the _EN and _JP members
                // separately. Each read is its own lookup under the same resourceCulture.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_40_EN {
            get {
                // Example: if the resources hold CycleTimeAnalysisColumns_40_EN but the literal
                // here read CycleTimeAnalysisColumns_40EN, the lookup would fail to match and
                // return null, with no exception.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_40_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_40_JP {
            get {
                // Changes to resourceCulture made after a read do not affect strings already
                // returned. Only later reads see the new culture.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_40_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_41_EN {
            get {
                // This property and its _JP partner are the only members referencing the _41 keys
                // in this class, so a rename of those keys touches just these two literals here.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_41_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_41_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_41_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_42_EN {
            get {
                // Missing satellites are not an error: when a culture-specific set is absent, the
                // lookup continues to the parent and neutral sets before concluding that the key
                // is missing.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_42_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_42_JP {
            get {
                // A null returned here under one culture does not imply null under another.
                // Availability of the _42_JP entry can differ between satellite and neutral
                // resources.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_42_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_43_EN {
            get {
                // Property access looks like a field read, but each access runs the lookup. Avoid
                // reading it in tight per-frame or per-cell paint code when a stored copy would
                // do.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_43_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_43_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_43_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_44_EN {
            get {
                // The _44 pair is the highest-numbered column key in this class. A higher number
                // needs a new property and a matching resource entry, because no range or count
                // limits the numbering here.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_44_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_44_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_44_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_5_EN {
            get {
                // The _5 key is distinct from _50 or any other multi-digit key sharing its first
                // digit, since matching uses the full literal.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_5_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_6_EN {
            get {
                // No culture is fixed inside this getter. Any caller that changes resourceCulture
                // changes what this member returns on the next read.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_6_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_7_EN {
            get {
                // The EN and JP strings for _7 live in separate entries, so translating one never
                // alters the other.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_7_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_8_EN {
            get {
                // As with all members here, the result reflects the resource data loaded at run
                // time. Editing the resource data changes the text without touching this code.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_8_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_9_EN {
            get {
                // The _9 pair closes the CycleTimeAnalysisColumns keys in this class's ordering.
                // It behaves exactly like the other column members.
                return ResourceManager.GetString("CycleTimeAnalysisColumns_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisColumns_9_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisColumns_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_1_EN {
            // First of the CycleTimeAnalysisSearchConditionEditor keys. Only the prefix differs
            // from the column keys, so a prefix typo fails the same way, with a null result rather
            // than an exception.
            get {
                // Column keys and editor keys share one resource store, so an editor entry and a
                // column entry must never use the same name. Each literal here is unique within
                // the class.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_1_JP {
            // Example: with resourceCulture null and a UI culture of ja-JP, this reads the ja-JP,
            // ja, then neutral sets for CycleTimeAnalysisSearchConditionEditor_1_JP, returning the
            // first match or null.
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_10_EN {
            get {
                // The _10 editor key follows _1 by text ordering of names, not numeric order.
                // Lookup ignores member position entirely.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_10_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_11_EN {
            get {
                // Because each getter repeats the call, a change to resourceCulture made while an
                // editor is open affects every editor label read after the change.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_11_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_12_EN {
            get {
                // A missing _12 entry produces null here, not the _EN text. Code that wants an
                // English fallback must read the _EN member itself.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_12_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_12_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_13_EN {
            get {
                // Editing only the resource text is enough to relabel this editor element. The key
                // literal stays the same, so no code change is needed.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_13_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_14_EN {
            get {
                // The property type is string, so a non-string entry stored under this key makes
                // the standard GetString throw InvalidOperationException at read time.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_14_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_14_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_15_EN {
            get {
                // No caching means memory holds no extra copy per property. The cost is one lookup
                // per access.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_15_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_15_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_15_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_16_EN {
            get {
                // The _16 literal and the property name agree. Renaming one without the other
                // breaks the link between the code and the resource entry.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_16_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_16_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_17_EN {
            get {
                // If no resource set is found for the culture chain at all,
                // MissingManifestResourceException is thrown from this call like any other in the
                // class.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_17_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_17_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_17_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_18_EN {
            get {
                // The EN suffix selects the entry, not the culture. Under a Japanese
                // resourceCulture, this still returns the text stored under the _18_EN name in the
                // first set that has it.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_18_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_18_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_18_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_19_EN {
            get {
                // Callers formatting this text with arguments depend on the placeholders in the
                // entry. The getter returns the raw text and fills nothing in.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_19_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_19_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_19_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_2_EN {
            get {
                // The _2 editor key sorts after _19 and before _20 in the file. It has no numeric
                // link to its neighbours.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_2_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_20_EN {
            get {
                // Example: if the ja satellite lacks CycleTimeAnalysisSearchConditionEditor_20_EN
                // but the neutral set has it, a Japanese resourceCulture still gets the neutral
                // text.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_20_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_20_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_20_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_21_EN {
            get {
                // Nothing here depends on other properties. Reading _21_EN never triggers a lookup
                // of _21_JP or any neighbouring key.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_21_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_21_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_21_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_22_EN {
            get {
                // An empty entry returns an empty string, and a missing entry returns null. Only
                // the second signals that the key is absent from every searched set.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_22_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_22_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_22_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_23_EN {
            get {
                // A case difference between this literal and the entry name makes the default
                // case-sensitive lookup miss, returning null.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_23_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_23_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_23_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_24_EN {
            get {
                // The _24 pair follows the same fixed pattern. Only the key literal changes from
                // one getter to the next.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_24_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_24_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_24_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_25_EN {
            get {
                // The _25 pair is the highest-numbered editor key in this class. Nothing limits
                // the range, so new numbers only need matching entries and properties.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_25_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_25_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_25_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_3_EN {
            get {
                // The _3 editor key is matched whole, so it never picks up entries named with _30
                // or other keys that begin with 3.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_3_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_4_EN {
            get {
                // Thread UI culture matters only when resourceCulture is null. Otherwise the set
                // value is used for every thread that reads this member.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_4_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_5_EN {
            get {
                // Each property call is independent. Reading the editor labels in any order yields
                // the same strings for a given resourceCulture and resource data.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_5_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_6_EN {
            get {
                // Removing the _6 resource entry does not break compilation. This getter would
                // just start returning null.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_6_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_7_EN {
            get {
                // Both members of the _7 pair pass the same resourceCulture, so they are always
                // resolved against the same culture chain at any given moment.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_7_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_8_EN {
            get {
                // The returned string is immutable, and callers receive the stored text itself
                // with no formatting or trimming applied.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_8_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_9_EN {
            get {
                // The _9 pair closes the CycleTimeAnalysisSearchConditionEditor keys in this
                // class's ordering, with behaviour identical to the rest of that group.
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchConditionEditor_9_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchConditionEditor_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchSeq_1_EN {
            // First of the five CycleTimeAnalysisSearchSeq pairs, _1 through _5. They use the same
            // one-call lookup, so a missing entry again yields null.
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchSeq_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchSeq_1_JP {
            get {
                // Example: if resourceCulture names a culture with no satellite at all, lookup of
                // CycleTimeAnalysisSearchSeq_1_JP goes straight to the neutral resources and
                // returns that entry or null.
                return ResourceManager.GetString("CycleTimeAnalysisSearchSeq_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchSeq_2_EN {
            get {
                // The number in the key carries no sequence logic here. Nothing in this getter
                // relates _2 to _1 or _3, whatever order callers display them in.
                return ResourceManager.GetString("CycleTimeAnalysisSearchSeq_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchSeq_2_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchSeq_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchSeq_3_EN {
            get {
                // Like all members, this re-reads resourceCulture on every access, so a culture
                // switch between two uses of the _3 text can change what callers see.
                return ResourceManager.GetString("CycleTimeAnalysisSearchSeq_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchSeq_3_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchSeq_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchSeq_4_EN {
            get {
                // A non-string entry under this key causes InvalidOperationException from the
                // standard GetString, because the property promises a string.
                return ResourceManager.GetString("CycleTimeAnalysisSearchSeq_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchSeq_4_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchSeq_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchSeq_5_EN {
            get {
                // _5 is the last SearchSeq key in this class. A sixth would need its own property
                // and resource entry, since no loop or count generates these.
                return ResourceManager.GetString("CycleTimeAnalysisSearchSeq_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeAnalysisSearchSeq_5_JP {
            get {
                return ResourceManager.GetString("CycleTimeAnalysisSearchSeq_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeDisplayData_1_EN {
            // The two CycleTimeDisplayData pairs follow the same pattern, one GetString call per
            // read with the key equal to the property name.
            get {
                return ResourceManager.GetString("CycleTimeDisplayData_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeDisplayData_1_JP {
            get {
                // Null is returned if CycleTimeDisplayData_1_JP is absent from every set in the
                // culture chain. Display code should be ready for that rather than assume text is
                // present.
                return ResourceManager.GetString("CycleTimeDisplayData_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeDisplayData_2_EN {
            get {
                return ResourceManager.GetString("CycleTimeDisplayData_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeDisplayData_2_JP {
            get {
                // The _2 pair resolves independently of _1. One can succeed while the other
                // returns null if only one entry exists.
                return ResourceManager.GetString("CycleTimeDisplayData_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_1_EN {
            // First of the CycleTimeSearchForm keys, running _1, _10 to _19, _2, _20 to _29 and
            // then _3 in the file's text ordering. Lookup behaves as in every other group.
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_1_JP {
            get {
                // Example: with resourceCulture null and a UI culture of ja-JP,
                // CycleTimeSearchForm_1_JP is sought in ja-JP, then ja, then neutral, and the
                // first entry found is returned.
                return ResourceManager.GetString("CycleTimeSearchForm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_10_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_10_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_11_EN {
            get {
                // Search form labels come from the same resource store as the analysis keys, so
                // every literal in the class must stay unique to avoid two properties sharing one
                // entry.
                return ResourceManager.GetString("CycleTimeSearchForm_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_11_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_12_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_12_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_12_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_13_EN {
            get {
                // A label edit for this form element goes in the resource data under the _13 key.
                // The getter stays unchanged.
                return ResourceManager.GetString("CycleTimeSearchForm_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_13_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_14_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_14_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_14_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_15_EN {
            get {
                // The property type is string, so an entry of another type under
                // CycleTimeSearchForm_15_EN makes the standard GetString throw
                // InvalidOperationException.
                return ResourceManager.GetString("CycleTimeSearchForm_15_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_15_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_15_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_16_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_16_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_16_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_17_EN {
            get {
                // Each call is cheap to write but not free. Forms that read many of these labels
                // repeatedly perform a lookup per access.
                return ResourceManager.GetString("CycleTimeSearchForm_17_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_17_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_17_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_18_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_18_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_18_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_18_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_19_EN {
            get {
                // The suffix, not the culture, picks the language variant. A caller wanting the
                // English label under any culture reads this _EN member.
                return ResourceManager.GetString("CycleTimeSearchForm_19_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_19_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_19_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_2_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_2_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_20_EN {
            get {
                // Because no exception is raised for a missing key, a misspelled literal shows up
                // only as a null or blank label on the form.
                return ResourceManager.GetString("CycleTimeSearchForm_20_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_20_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_20_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_21_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_21_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_21_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_21_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_22_EN {
            get {
                // Example: if only the neutral resources contain CycleTimeSearchForm_22_EN, every
                // resourceCulture falls back to that same text.
                return ResourceManager.GetString("CycleTimeSearchForm_22_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_22_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_22_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_23_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_23_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_23_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_23_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_24_EN {
            get {
                // Changing resourceCulture while the form is shown affects only labels read
                // afterwards. Labels already assigned keep the text they were given.
                return ResourceManager.GetString("CycleTimeSearchForm_24_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_24_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_24_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_25_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_25_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_25_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_25_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_26_EN {
            get {
                // The _26 key is compared in full, so it cannot collide with _2 or _2x keys
                // despite the shared leading digit.
                return ResourceManager.GetString("CycleTimeSearchForm_26_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_26_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_26_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_27_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_27_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_27_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_27_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_28_EN {
            get {
                // A MissingManifestResourceException from this call means no resource set was
                // found anywhere in the culture chain, not just that this one key is absent.
                return ResourceManager.GetString("CycleTimeSearchForm_28_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_28_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_28_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_29_EN {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_29_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_29_JP {
            get {
                return ResourceManager.GetString("CycleTimeSearchForm_29_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカルチャの、{ResourceName} に類似する ローカライズされた文字列を検索します。
        /// </summary>
        internal static string CycleTimeSearchForm_3_EN {
            get {
                // _3_EN is the last member in this class and uses the same single GetString call.
                // An empty or missing entry yields an empty string or null, as with every other
                // key.
                return ResourceManager.GetString("CycleTimeSearchForm_3_EN", resourceCulture);
            }
        }
    }
}
