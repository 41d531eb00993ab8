/*
 * Exposes named string resources as static read-only properties, so callers can write a property
 * name instead of a key literal. Every getter passes a key literal equal to its own property name,
 * together with resourceCulture, to ResourceManager.GetString and returns the result unchanged. No
 * field here stores a looked-up value, so each read does a fresh lookup using the culture and
 * resource data in effect at that moment. Keys come in _EN and _JP pairs that share a prefix and a
 * number, and the caller picks a variant by picking the property.
 */
namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {
        
        /// <summary>
        /// Each accessor here is internal and static with only a getter. Any code in the same
        /// assembly can read it without an instance, and assigning to it fails at compile time.
        /// Changing the text means changing the resource entry, not this code.
        /// </summary>
        internal static string Material_15_JP {
            get {
                // The lookup key is this string literal, not the property name. Renaming the
                // property leaves the lookup untouched, while editing the literal points the
                // getter at another entry. A literal that matches no entry still compiles, and the
                // mismatch only shows when the property is read.
                return ResourceManager.GetString("Material_15_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Material_16_EN and Material_16_JP are separate keys, and both are fetched with the same
        /// resourceCulture, so the culture does not choose between them. The caller selects the
        /// variant by reading the _EN or the _JP accessor, and resourceCulture is passed along
        /// unchanged with whichever key is chosen.
        /// </summary>
        internal static string Material_16_EN {
            get {
                // This getter applies no fallback, trimming or default. The caller receives
                // exactly what GetString returns for "Material_16_EN" and the current
                // resourceCulture, so any checking of the result has to happen where the property
                // is read.
                return ResourceManager.GetString("Material_16_EN", resourceCulture);
            }
        }
        
        internal static string Material_16_JP {
            get {
                return ResourceManager.GetString("Material_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// The number in a key such as Material_17_EN is part of the key text, not an index.
        /// Material_17 and Material_18 are unrelated entries as far as this code is concerned.
        /// Nothing here loops over the numbers or needs them to be contiguous.
        /// </summary>
        internal static string Material_17_EN {
            get {
                return ResourceManager.GetString("Material_17_EN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing caches the result. Reading Material_17_JP twice performs two lookups, and if
        /// resourceCulture changes between the reads, the second read uses the new culture.
        /// </summary>
        internal static string Material_17_JP {
            get {
                return ResourceManager.GetString("Material_17_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// These are properties rather than const fields, so Material_18_EN and its neighbours
        /// cannot appear where C# requires a compile-time constant. That rules out attribute
        /// arguments, switch case labels and optional parameter defaults; such code must read the
        /// property at run time.
        /// </summary>
        internal static string Material_18_EN {
            get {
                return ResourceManager.GetString("Material_18_EN", resourceCulture);
            }
        }
        
        /// <summary>
        /// .NET strings are immutable, so a caller holding the value returned for Material_18_JP
        /// cannot change it in place. Building a modified message creates a new string and leaves
        /// the resource data as it was.
        /// </summary>
        internal static string Material_18_JP {
            get {
                return ResourceManager.GetString("Material_18_JP", resourceCulture);
            }
        }
        
        internal static string Material_19_EN {
            get {
                return ResourceManager.GetString("Material_19_EN", resourceCulture);
            }
        }
        
        internal static string Material_19_JP {
            get {
                return ResourceManager.GetString("Material_19_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Declarations follow the key text, not numeric value. "Material_19_JP" is followed by
        /// "Material_2_EN" and then "Material_20_EN", because the character '2' sorts after '1'.
        /// Order has no effect on lookup, so a new accessor can be placed anywhere in the class.
        /// </summary>
        internal static string Material_2_EN {
            get {
                return ResourceManager.GetString("Material_2_EN", resourceCulture);
            }
        }
        
        internal static string Material_2_JP {
            get {
                return ResourceManager.GetString("Material_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each getter is a single expression with no branch. For Material_20_EN, the only things
        /// that can change the returned value are the resource data and the value of
        /// resourceCulture at the moment of the read.
        /// </summary>
        internal static string Material_20_EN {
            get {
                return ResourceManager.GetString("Material_20_EN", resourceCulture);
            }
        }
        
        internal static string Material_20_JP {
            get {
                return ResourceManager.GetString("Material_20_JP", resourceCulture);
            }
        }
        
        internal static string Material_21_EN {
            get {
                return ResourceManager.GetString("Material_21_EN", resourceCulture);
            }
        }
        
        internal static string Material_21_JP {
            get {
                return ResourceManager.GetString("Material_21_JP", resourceCulture);
            }
        }
        
        internal static string Material_22_EN {
            get {
                return ResourceManager.GetString("Material_22_EN", resourceCulture);
            }
        }
        
        internal static string Material_22_JP {
            get {
                return ResourceManager.GetString("Material_22_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Material_3 through Material_9 come after Material_22 for the same text-ordering reason.
        /// Within each number the _EN accessor is declared first, but nothing depends on that
        /// order.
        /// </summary>
        internal static string Material_3_EN {
            get {
                return ResourceManager.GetString("Material_3_EN", resourceCulture);
            }
        }
        
        internal static string Material_3_JP {
            get {
                return ResourceManager.GetString("Material_3_JP", resourceCulture);
            }
        }
        
        internal static string Material_4_EN {
            get {
                return ResourceManager.GetString("Material_4_EN", resourceCulture);
            }
        }
        
        internal static string Material_4_JP {
            get {
                return ResourceManager.GetString("Material_4_JP", resourceCulture);
            }
        }
        
        internal static string Material_5_EN {
            get {
                return ResourceManager.GetString("Material_5_EN", resourceCulture);
            }
        }
        
        internal static string Material_5_JP {
            get {
                return ResourceManager.GetString("Material_5_JP", resourceCulture);
            }
        }
        
        internal static string Material_6_EN {
            get {
                return ResourceManager.GetString("Material_6_EN", resourceCulture);
            }
        }
        
        internal static string Material_6_JP {
            get {
                return ResourceManager.GetString("Material_6_JP", resourceCulture);
            }
        }
        
        internal static string Material_7_EN {
            get {
                return ResourceManager.GetString("Material_7_EN", resourceCulture);
            }
        }
        
        internal static string Material_7_JP {
            get {
                return ResourceManager.GetString("Material_7_JP", resourceCulture);
            }
        }
        
        internal static string Material_8_EN {
            get {
                return ResourceManager.GetString("Material_8_EN", resourceCulture);
            }
        }
        
        internal static string Material_8_JP {
            get {
                return ResourceManager.GetString("Material_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Material_9_EN ends the Material keys. The next group starts with the same "Material"
        /// text but uses different keys: "Material_9_EN" and "MaterialAddForm_9_EN" are distinct
        /// entries. Adding or dropping "AddForm" in a literal therefore fetches another string
        /// without any compile error.
        /// </summary>
        internal static string Material_9_EN {
            get {
                return ResourceManager.GetString("Material_9_EN", resourceCulture);
            }
        }
        
        internal static string Material_9_JP {
            get {
                return ResourceManager.GetString("Material_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// MaterialAddForm accessors are numbered 1 to 16, each with an _EN and a _JP key, giving
        /// 32 properties. They are declared in the order 1, 10 through 16, then 2 through 9, again
        /// following the key text.
        /// </summary>
        internal static string MaterialAddForm_1_EN {
            get {
                // Because each literal matches its property name exactly, a search for either the
                // property or the key lands on the same accessor. A property whose literal named a
                // different key would read one entry while its name pointed to another.
                return ResourceManager.GetString("MaterialAddForm_1_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_1_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_1_JP", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_10_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_10_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_10_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_10_JP", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_11_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_11_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_11_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_11_JP", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_12_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_12_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_12_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_12_JP", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_13_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_13_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_13_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_13_JP", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_14_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_14_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_14_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_14_JP", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_15_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_15_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_15_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_15_JP", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_16_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_16_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_16_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// As a traced example, a caller that wants the Japanese variant of MaterialAddForm number
        /// 2 reads MaterialAddForm_2_JP. That getter passes "MaterialAddForm_2_JP" and
        /// resourceCulture to GetString and returns the result as is.
        /// </summary>
        internal static string MaterialAddForm_2_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_2_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_2_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_2_JP", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_3_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_3_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_3_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_3_JP", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_4_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_4_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_4_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_4_JP", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_5_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_5_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_5_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_5_JP", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_6_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_6_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_6_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_6_JP", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_7_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_7_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_7_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// The class does no lookup when it is first used or initialised. MaterialAddForm_8_EN is
        /// resolved only when some code reads it, so an entry that is never read is never fetched.
        /// </summary>
        internal static string MaterialAddForm_8_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_8_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_8_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_8_JP", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_9_EN {
            get {
                return ResourceManager.GetString("MaterialAddForm_9_EN", resourceCulture);
            }
        }
        
        internal static string MaterialAddForm_9_JP {
            get {
                return ResourceManager.GetString("MaterialAddForm_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McAddressUnitMixIn has numbers 1 and 2, each with an _EN and a _JP key, four properties
        /// in all. Reading both variants of number 1 costs two separate lookups made with the same
        /// resourceCulture.
        /// </summary>
        internal static string McAddressUnitMixIn_1_EN {
            get {
                return ResourceManager.GetString("McAddressUnitMixIn_1_EN", resourceCulture);
            }
        }
        
        internal static string McAddressUnitMixIn_1_JP {
            get {
                return ResourceManager.GetString("McAddressUnitMixIn_1_JP", resourceCulture);
            }
        }
        
        internal static string McAddressUnitMixIn_2_EN {
            get {
                return ResourceManager.GetString("McAddressUnitMixIn_2_EN", resourceCulture);
            }
        }
        
        internal static string McAddressUnitMixIn_2_JP {
            get {
                return ResourceManager.GetString("McAddressUnitMixIn_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McAlarm has only number 1, with one _EN and one _JP accessor. A second McAlarm message
        /// would need its own pair of accessors with matching literals before code could read it
        /// through this class.
        /// </summary>
        internal static string McAlarm_1_EN {
            get {
                return ResourceManager.GetString("McAlarm_1_EN", resourceCulture);
            }
        }
        
        internal static string McAlarm_1_JP {
            get {
                return ResourceManager.GetString("McAlarm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McDataCacheFile keys run from 1 to 5 in both variants, ten properties. A loop that reads
        /// McDataCacheFile_1_EN on every pass does a lookup on every pass, and reading it once into
        /// a local avoids the repeated work.
        /// </summary>
        internal static string McDataCacheFile_1_EN {
            get {
                return ResourceManager.GetString("McDataCacheFile_1_EN", resourceCulture);
            }
        }
        
        internal static string McDataCacheFile_1_JP {
            get {
                return ResourceManager.GetString("McDataCacheFile_1_JP", resourceCulture);
            }
        }
        
        internal static string McDataCacheFile_2_EN {
            get {
                return ResourceManager.GetString("McDataCacheFile_2_EN", resourceCulture);
            }
        }
        
        internal static string McDataCacheFile_2_JP {
            get {
                return ResourceManager.GetString("McDataCacheFile_2_JP", resourceCulture);
            }
        }
        
        internal static string McDataCacheFile_3_EN {
            get {
                return ResourceManager.GetString("McDataCacheFile_3_EN", resourceCulture);
            }
        }
        
        internal static string McDataCacheFile_3_JP {
            get {
                return ResourceManager.GetString("McDataCacheFile_3_JP", resourceCulture);
            }
        }
        
        internal static string McDataCacheFile_4_EN {
            get {
                return ResourceManager.GetString("McDataCacheFile_4_EN", resourceCulture);
            }
        }
        
        internal static string McDataCacheFile_4_JP {
            get {
                return ResourceManager.GetString("McDataCacheFile_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McDataCacheFile_5_EN and McDataCacheFile_5_JP close this group. Numbers 1 to 5 are
        /// declared in plain numeric order because none has two digits, so text order and numeric
        /// order agree here.
        /// </summary>
        internal static string McDataCacheFile_5_EN {
            get {
                return ResourceManager.GetString("McDataCacheFile_5_EN", resourceCulture);
            }
        }
        
        internal static string McDataCacheFile_5_JP {
            get {
                return ResourceManager.GetString("McDataCacheFile_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McErrorFile has numbers 1 and 2 in both variants. Its getters pass resourceCulture
        /// exactly like the others, so switching the culture affects these reads in the same way as
        /// every other accessor in the class.
        /// </summary>
        internal static string McErrorFile_1_EN {
            get {
                return ResourceManager.GetString("McErrorFile_1_EN", resourceCulture);
            }
        }
        
        internal static string McErrorFile_1_JP {
            get {
                return ResourceManager.GetString("McErrorFile_1_JP", resourceCulture);
            }
        }
        
        internal static string McErrorFile_2_EN {
            get {
                return ResourceManager.GetString("McErrorFile_2_EN", resourceCulture);
            }
        }
        
        internal static string McErrorFile_2_JP {
            get {
                return ResourceManager.GetString("McErrorFile_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McImageEditForm keys run from 1 to 4, and McImageViewForm keys from 1 to 7. The two
        /// prefixes differ only in "Edit" versus "View", so a literal with the wrong word still
        /// compiles but reads the other group's entry.
        /// </summary>
        internal static string McImageEditForm_1_EN {
            get {
                return ResourceManager.GetString("McImageEditForm_1_EN", resourceCulture);
            }
        }
        
        internal static string McImageEditForm_1_JP {
            get {
                return ResourceManager.GetString("McImageEditForm_1_JP", resourceCulture);
            }
        }
        
        internal static string McImageEditForm_2_EN {
            get {
                return ResourceManager.GetString("McImageEditForm_2_EN", resourceCulture);
            }
        }
        
        internal static string McImageEditForm_2_JP {
            get {
                return ResourceManager.GetString("McImageEditForm_2_JP", resourceCulture);
            }
        }
        
        internal static string McImageEditForm_3_EN {
            get {
                return ResourceManager.GetString("McImageEditForm_3_EN", resourceCulture);
            }
        }
        
        internal static string McImageEditForm_3_JP {
            get {
                return ResourceManager.GetString("McImageEditForm_3_JP", resourceCulture);
            }
        }
        
        internal static string McImageEditForm_4_EN {
            get {
                return ResourceManager.GetString("McImageEditForm_4_EN", resourceCulture);
            }
        }
        
        internal static string McImageEditForm_4_JP {
            get {
                return ResourceManager.GetString("McImageEditForm_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McImageViewForm_1_EN starts a group of fourteen properties, numbers 1 to 7 in both
        /// variants. Each is declared _EN first, and the getters are otherwise identical to the
        /// ones above.
        /// </summary>
        internal static string McImageViewForm_1_EN {
            get {
                return ResourceManager.GetString("McImageViewForm_1_EN", resourceCulture);
            }
        }
        
        internal static string McImageViewForm_1_JP {
            get {
                return ResourceManager.GetString("McImageViewForm_1_JP", resourceCulture);
            }
        }
        
        internal static string McImageViewForm_2_EN {
            get {
                return ResourceManager.GetString("McImageViewForm_2_EN", resourceCulture);
            }
        }
        
        internal static string McImageViewForm_2_JP {
            get {
                return ResourceManager.GetString("McImageViewForm_2_JP", resourceCulture);
            }
        }
        
        internal static string McImageViewForm_3_EN {
            get {
                return ResourceManager.GetString("McImageViewForm_3_EN", resourceCulture);
            }
        }
        
        internal static string McImageViewForm_3_JP {
            get {
                return ResourceManager.GetString("McImageViewForm_3_JP", resourceCulture);
            }
        }
        
        internal static string McImageViewForm_4_EN {
            get {
                return ResourceManager.GetString("McImageViewForm_4_EN", resourceCulture);
            }
        }
        
        internal static string McImageViewForm_4_JP {
            get {
                return ResourceManager.GetString("McImageViewForm_4_JP", resourceCulture);
            }
        }
        
        internal static string McImageViewForm_5_EN {
            get {
                return ResourceManager.GetString("McImageViewForm_5_EN", resourceCulture);
            }
        }
        
        internal static string McImageViewForm_5_JP {
            get {
                return ResourceManager.GetString("McImageViewForm_5_JP", resourceCulture);
            }
        }
        
        internal static string McImageViewForm_6_EN {
            get {
                return ResourceManager.GetString("McImageViewForm_6_EN", resourceCulture);
            }
        }
        
        internal static string McImageViewForm_6_JP {
            get {
                return ResourceManager.GetString("McImageViewForm_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McImageViewForm_7_EN is the highest number in its group. Numbers stay below 10 here, so
        /// there is none of the 1, 10, 2 ordering seen in the MaterialAddForm group.
        /// </summary>
        internal static string McImageViewForm_7_EN {
            get {
                return ResourceManager.GetString("McImageViewForm_7_EN", resourceCulture);
            }
        }
        
        internal static string McImageViewForm_7_JP {
            get {
                return ResourceManager.GetString("McImageViewForm_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// In this group the _JP accessor for number 1 is declared before the _EN one, while number
        /// 2 is _EN first. This shows that declaration order within a pair is not a rule any lookup
        /// relies on.
        /// </summary>
        internal static string McIndicatorInfoMixIn_1_JP {
            get {
                return ResourceManager.GetString("McIndicatorInfoMixIn_1_JP", resourceCulture);
            }
        }
        
        internal static string McIndicatorInfoMixIn_1_EN {
            get {
                return ResourceManager.GetString("McIndicatorInfoMixIn_1_EN", resourceCulture);
            }
        }
        
        internal static string McIndicatorInfoMixIn_2_EN {
            get {
                return ResourceManager.GetString("McIndicatorInfoMixIn_2_EN", resourceCulture);
            }
        }
        
        internal static string McIndicatorInfoMixIn_2_JP {
            get {
                return ResourceManager.GetString("McIndicatorInfoMixIn_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McIndicatorManageConfig has only number 1, declared _JP first. Its two accessors read
        /// different keys, so "McIndicatorManageConfig_1_JP" and "McIndicatorManageConfig_1_EN" can
        /// hold unrelated text without affecting each other.
        /// </summary>
        internal static string McIndicatorManageConfig_1_JP {
            get {
                return ResourceManager.GetString("McIndicatorManageConfig_1_JP", resourceCulture);
            }
        }
        
        internal static string McIndicatorManageConfig_1_EN {
            get {
                return ResourceManager.GetString("McIndicatorManageConfig_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        /// McInspectionsState lists all three _JP accessors, 1 to 3, before the three _EN
        /// accessors, six properties in all. Pairing still comes from the key text, so
        /// McInspectionsState_2_JP matches McInspectionsState_2_EN however far apart they are
        /// declared.
        /// </summary>
        internal static string McInspectionsState_1_JP {
            get {
                return ResourceManager.GetString("McInspectionsState_1_JP", resourceCulture);
            }
        }
        
        internal static string McInspectionsState_2_JP {
            get {
                return ResourceManager.GetString("McInspectionsState_2_JP", resourceCulture);
            }
        }
        
        internal static string McInspectionsState_3_JP {
            get {
                return ResourceManager.GetString("McInspectionsState_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McInspectionsState_1_EN sits three declarations below its _JP partner. A maintainer
        /// adding number 4 can put both accessors anywhere, as long as each literal matches the
        /// resource key it is meant to read.
        /// </summary>
        internal static string McInspectionsState_1_EN {
            get {
                return ResourceManager.GetString("McInspectionsState_1_EN", resourceCulture);
            }
        }
        
        internal static string McInspectionsState_2_EN {
            get {
                return ResourceManager.GetString("McInspectionsState_2_EN", resourceCulture);
            }
        }
        
        internal static string McInspectionsState_3_EN {
            get {
                return ResourceManager.GetString("McInspectionsState_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        /// McMaintenanceAddForm keys run from 1 to 9 in both variants, eighteen properties. The
        /// order within pairs alternates: number 1 is _EN first, number 2 is _JP first, and so on.
        /// </summary>
        internal static string McMaintenanceAddForm_1_EN {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_1_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_1_JP {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McMaintenanceAddForm_2_JP appears before McMaintenanceAddForm_2_EN. As elsewhere, the
        /// order only affects where a reader finds the accessor, not which entry GetString returns.
        /// </summary>
        internal static string McMaintenanceAddForm_2_JP {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_2_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_2_EN {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_2_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_3_EN {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_3_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_3_JP {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_3_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_4_JP {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_4_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_4_EN {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_4_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_5_EN {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_5_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_5_JP {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_5_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_6_JP {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_6_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_6_EN {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_6_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_7_EN {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_7_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_7_JP {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_7_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_8_EN {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_8_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_8_JP {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_8_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_9_EN {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_9_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceAddForm_9_JP {
            get {
                return ResourceManager.GetString("McMaintenanceAddForm_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McMaintenanceDocumentForm keys run from 1 to 5, ten properties, with the order within
        /// pairs alternating as in the previous group. "McMaintenanceDocumentForm" and
        /// "McMaintenanceAddForm" are separate prefixes, so a key from one group never reads an
        /// entry of the other.
        /// </summary>
        internal static string McMaintenanceDocumentForm_1_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentForm_1_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentForm_1_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentForm_1_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentForm_2_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentForm_2_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentForm_2_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentForm_2_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentForm_3_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentForm_3_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentForm_3_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentForm_3_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentForm_4_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentForm_4_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentForm_4_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentForm_4_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentForm_5_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentForm_5_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentForm_5_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentForm_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McMaintenanceDocumentInfosView, with an "s", and McMaintenanceDocumentInfoView, without
        /// it, are separate prefixes with numbers 1 and 2 each.
        /// "McMaintenanceDocumentInfosView_1_EN" and "McMaintenanceDocumentInfoView_1_EN" differ by
        /// one character and are two different keys.
        /// </summary>
        internal static string McMaintenanceDocumentInfosView_1_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentInfosView_1_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentInfosView_1_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentInfosView_1_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentInfosView_2_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentInfosView_2_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentInfosView_2_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentInfosView_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// This group has no "s" after "Info". Copying a literal from the group above without
        /// removing that letter would make the getter read the other group's entry while its
        /// property name still says InfoView.
        /// </summary>
        internal static string McMaintenanceDocumentInfoView_1_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentInfoView_1_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentInfoView_1_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentInfoView_1_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentInfoView_2_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentInfoView_2_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentInfoView_2_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentInfoView_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McMaintenanceDocumentSeq is the largest group, numbers 1 to 17 in both variants,
        /// thirty-four properties. They are declared as 1, then 10 to 17, then 2 to 9, so number 2
        /// appears well after number 17.
        /// </summary>
        internal static string McMaintenanceDocumentSeq_1_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_1_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_1_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// As a traced example of that ordering, "McMaintenanceDocumentSeq_10_EN" comes straight
        /// after "McMaintenanceDocumentSeq_1_JP", because the two keys are equal up to "_1" and
        /// then "0" sorts before "_".
        /// </summary>
        internal static string McMaintenanceDocumentSeq_10_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_10_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_10_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_10_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_11_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_11_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_11_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_11_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_12_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_12_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_12_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_12_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_13_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_13_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_13_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_13_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_14_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_14_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_14_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_14_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_15_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_15_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_15_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_15_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_16_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_16_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_16_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_16_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_17_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_17_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_17_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_17_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McMaintenanceDocumentSeq_2_EN follows the number 17 pair. Searching for the next number
        /// after 1 therefore means jumping past 10 to 17, and a new number 18 would fit after 17
        /// and before 2 in text order.
        /// </summary>
        internal static string McMaintenanceDocumentSeq_2_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_2_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_2_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_2_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_3_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_3_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_3_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_3_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_4_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_4_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_4_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_4_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_5_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_5_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_5_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_5_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_6_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_6_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_6_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_6_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_7_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_7_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_7_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_7_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_8_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_8_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_8_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_8_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_9_EN {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_9_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceDocumentSeq_9_JP {
            get {
                return ResourceManager.GetString("McMaintenanceDocumentSeq_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McMaintenanceGraphCtrl keys run from 1 to 4, each pair declared _JP first, eight
        /// properties. They are the last accessors here and are read in the same way: one GetString
        /// call with their own literal and resourceCulture on each read.
        /// </summary>
        internal static string McMaintenanceGraphCtrl_1_JP {
            get {
                return ResourceManager.GetString("McMaintenanceGraphCtrl_1_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceGraphCtrl_1_EN {
            get {
                return ResourceManager.GetString("McMaintenanceGraphCtrl_1_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceGraphCtrl_2_JP {
            get {
                return ResourceManager.GetString("McMaintenanceGraphCtrl_2_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceGraphCtrl_2_EN {
            get {
                return ResourceManager.GetString("McMaintenanceGraphCtrl_2_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceGraphCtrl_3_JP {
            get {
                return ResourceManager.GetString("McMaintenanceGraphCtrl_3_JP", resourceCulture);
            }
        }
        
        internal static string McMaintenanceGraphCtrl_3_EN {
            get {
                return ResourceManager.GetString("McMaintenanceGraphCtrl_3_EN", resourceCulture);
            }
        }
        
        internal static string McMaintenanceGraphCtrl_4_JP {
            get {
                return ResourceManager.GetString("McMaintenanceGraphCtrl_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// McMaintenanceGraphCtrl_4_EN ends the class. Like every accessor above, it keeps no state
        /// of its own, so its result depends only on the resource entry for its literal and on
        /// resourceCulture when it is read.
        /// </summary>
        internal static string McMaintenanceGraphCtrl_4_EN {
            get {
                return ResourceManager.GetString("McMaintenanceGraphCtrl_4_EN", resourceCulture);
            }
        }
    }
}
