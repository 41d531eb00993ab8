/*
 * Exposes localized text entries as static read-only properties of CommonResString, for callers in
 * the same assembly. Every getter passes a string key, spelled exactly like its own property name,
 * to ResourceManager.GetString along with the shared resourceCulture value, and returns the result
 * unchanged. Most properties come in _EN and _JP pairs, grouped under the ItemSelectFormBase,
 * ItemsGetAndSelectCtrl, JudgeResultView and KmMapView prefixes with a numeric index. No getter
 * stores anything, so each read repeats the lookup, and the properties can be read in any order.
 */
namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {
        
        /// <summary>
        /// The getter body is the whole contract. The key literal repeats the property name
        /// character for character, so renaming the property or the key alone makes this property
        /// read a different entry than its name says.
        /// </summary>
        internal static string ItemSelectFormBase_14_JP {
            get {
                // resourceCulture is read each time the getter runs, not captured once. Changing
                // that shared value changes what the next read returns here and in every sibling
                // property, with no refresh step.
                return ResourceManager.GetString("ItemSelectFormBase_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _EN suffix chooses which entry to fetch; it does not set the culture. The lookup
        /// culture is still resourceCulture, so the language is picked by the key name, not by the
        /// culture argument.
        /// </summary>
        internal static string ItemSelectFormBase_15_EN {
            get {
                // Reading ItemSelectFormBase_15_EN runs GetString("ItemSelectFormBase_15_EN",
                // resourceCulture) and hands back exactly what that call returns, with no
                // trimming, formatting or substitution.
                return ResourceManager.GetString("ItemSelectFormBase_15_EN", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _JP twin of index 15 shares the numeric index with the _EN entry above. A caller
        /// that picks between the pair by language must keep both keys in step when renumbering.
        /// </summary>
        internal static string ItemSelectFormBase_15_JP {
            get {
                // No null check or fallback to the _EN text sits here. Whatever GetString yields
                // for this key, including an empty string, reaches the caller as is.
                return ResourceManager.GetString("ItemSelectFormBase_15_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// A static getter with no setter means callers cannot override this text through the
        /// class. Changing the wording means editing the resource data behind the key, not this
        /// code.
        /// </summary>
        internal static string ItemSelectFormBase_16_EN {
            get {
                // Each access performs a fresh lookup. A caller that reads the same property many
                // times in a loop pays for the lookup on every read unless it keeps the value in a
                // local.
                return ResourceManager.GetString("ItemSelectFormBase_16_EN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adding an entry means copying this shape: a new internal static string property whose
        /// key literal equals its name, plus a resource entry under that same key.
        /// </summary>
        internal static string ItemSelectFormBase_16_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 17 follows the same pairing: _EN here and _JP just below, each fetching only its
        /// own key.
        /// </summary>
        internal static string ItemSelectFormBase_17_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_17_EN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Properties are listed in text order of their names, not numeric order. That is why index
        /// 2 appears after 19 and before 20 further down, so search by name rather than by
        /// position.
        /// </summary>
        internal static string ItemSelectFormBase_17_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_17_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two properties with the same name in any part of the partial class would not compile.
        /// The C# compiler therefore prevents duplicate keys among these accessors, but not two
        /// names that point at one key.
        /// </summary>
        internal static string ItemSelectFormBase_18_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_18_EN", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned string reaches the caller directly. Any placeholders or line breaks inside
        /// the resource text are left for the caller to interpret.
        /// </summary>
        internal static string ItemSelectFormBase_18_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_18_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 19 is the last of the 1x group in name order, so the next property is index 2
        /// rather than 20.
        /// </summary>
        internal static string ItemSelectFormBase_19_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_19_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_19_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_19_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// ItemSelectFormBase_2_EN sits here because "ItemSelectFormBase_2" sorts after
        /// "ItemSelectFormBase_19" when compared character by character: the digit 2 beats 1 at the
        /// first differing position.
        /// </summary>
        internal static string ItemSelectFormBase_2_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter is equivalent to calling
        /// ResourceManager.GetString("ItemSelectFormBase_2_JP", resourceCulture) directly. The
        /// property only adds compile-time checking of the name at each call site.
        /// </summary>
        internal static string ItemSelectFormBase_2_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// From index 20 the two-digit indices resume in order up to 29, each with an _EN and _JP
        /// accessor.
        /// </summary>
        internal static string ItemSelectFormBase_20_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_20_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_20_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_20_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// All of these members are internal, so only code compiled into the same assembly can
        /// reach this text. Code in other assemblies needs its own access path.
        /// </summary>
        internal static string ItemSelectFormBase_21_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_21_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_21_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_21_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter takes no parameters. Choosing among indices at run time would need a
        /// caller-side switch or a direct GetString call with a built key, not this property.
        /// </summary>
        internal static string ItemSelectFormBase_22_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_22_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_22_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_22_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 23's pair differs from its neighbours only in the key literal. Copying a block and
        /// forgetting to update the literal would leave two properties reading one entry.
        /// </summary>
        internal static string ItemSelectFormBase_23_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_23_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_23_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_23_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing here caches the result, so editing resourceCulture between two reads of this
        /// property can yield two different strings.
        /// </summary>
        internal static string ItemSelectFormBase_24_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_24_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_24_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_24_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 25 follows the same two-getter pattern, and neither getter depends on the other
        /// having been read.
        /// </summary>
        internal static string ItemSelectFormBase_25_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_25_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_25_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_25_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Callers can read the _EN and _JP variants of index 26 side by side, for example to show
        /// both languages, because each getter fixes its own key.
        /// </summary>
        internal static string ItemSelectFormBase_26_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_26_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_26_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_26_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter holds no lock and no state of its own. Any concurrency behaviour comes from
        /// ResourceManager and resourceCulture, which every accessor here shares.
        /// </summary>
        internal static string ItemSelectFormBase_27_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_27_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_27_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_27_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 28 returns string typed values only. A resource entry under this key that is not a
        /// string would surface as whatever GetString does in that case, since this getter does not
        /// catch anything.
        /// </summary>
        internal static string ItemSelectFormBase_28_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_28_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_28_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_28_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 29 closes the 2x group. In name order, index 3 comes next, before 30.
        /// </summary>
        internal static string ItemSelectFormBase_29_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_29_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_29_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_29_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// "ItemSelectFormBase_3_EN" follows "_29_JP" by the same character-by-character ordering
        /// that placed index 2 after 19.
        /// </summary>
        internal static string ItemSelectFormBase_3_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_3_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_3_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 3x group runs from index 30 to 39, each index with an _EN and _JP accessor, all
        /// using the identical lookup.
        /// </summary>
        internal static string ItemSelectFormBase_30_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_30_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_30_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_30_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal is a compile-time constant. Tools that rename the property do not
        /// necessarily touch the string, so check both after any rename.
        /// </summary>
        internal static string ItemSelectFormBase_31_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_31_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_31_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_31_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading ItemSelectFormBase_32_JP rather than _32_EN under the same resourceCulture
        /// fetches a different key, so the two reads may return different text for one culture.
        /// </summary>
        internal static string ItemSelectFormBase_32_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_32_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_32_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_32_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 33 follows the same pattern. No index is derived by arithmetic anywhere, so gaps
        /// or reuse in numbering are governed only by the names chosen.
        /// </summary>
        internal static string ItemSelectFormBase_33_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_33_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_33_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_33_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each accessor is independent. Removing one pair leaves the others working, though any
        /// caller that referenced it stops compiling.
        /// </summary>
        internal static string ItemSelectFormBase_34_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_34_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_34_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_34_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 35 stays a thin pass-through; any per-call formatting belongs at the call site,
        /// not here.
        /// </summary>
        internal static string ItemSelectFormBase_35_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_35_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_35_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_35_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Both index 36 properties share resourceCulture, so a single change to that value
        /// retargets both at once.
        /// </summary>
        internal static string ItemSelectFormBase_36_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_36_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_36_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_36_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 37 behaves like its neighbours: each read calls GetString once with a fixed key.
        /// </summary>
        internal static string ItemSelectFormBase_37_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_37_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_37_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_37_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 38 pair: the suffix alone separates the two keys, so a typo in "EN" or "JP" inside
        /// the literal would swap or break the language.
        /// </summary>
        internal static string ItemSelectFormBase_38_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_38_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_38_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_38_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 39 ends the 3x group, and name order then jumps to index 4 before 40.
        /// </summary>
        internal static string ItemSelectFormBase_39_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_39_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_39_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_39_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// "ItemSelectFormBase_4_EN" sorts between "_39_JP" and "_40_EN" for the same reason index
        /// 2 and index 3 sit where they do.
        /// </summary>
        internal static string ItemSelectFormBase_4_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_4_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_4_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Indices 40 through 49 follow with _EN and _JP accessors each, unchanged in form.
        /// </summary>
        internal static string ItemSelectFormBase_40_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_40_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_40_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_40_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_41_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_41_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_41_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_41_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 42 fetches only its own key. Nothing here falls back from _JP to _EN or the
        /// reverse when a lookup yields nothing.
        /// </summary>
        internal static string ItemSelectFormBase_42_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_42_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_42_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_42_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_43_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_43_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_43_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_43_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// The value returned for index 44 is a reference to whatever GetString produced. Strings
        /// are immutable in .NET, so callers cannot alter the stored text through it.
        /// </summary>
        internal static string ItemSelectFormBase_44_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_44_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_44_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_44_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_45_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_45_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_45_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_45_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 46 uses the same shared lookup. A caller that needs the text in a fixed culture
        /// regardless of resourceCulture must call GetString itself with that culture.
        /// </summary>
        internal static string ItemSelectFormBase_46_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_46_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_46_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_46_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_47_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_47_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_47_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_47_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 48 pair; as with every sibling, the getter adds no behaviour beyond the keyed
        /// lookup.
        /// </summary>
        internal static string ItemSelectFormBase_48_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_48_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_48_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_48_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_49_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_49_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_49_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_49_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 5 appears after "_49_JP" and before "_50_EN" in name order, continuing the
        /// single-digit interleaving seen for indices 2, 3 and 4.
        /// </summary>
        internal static string ItemSelectFormBase_5_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_5_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_5_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Indices 50 through 59 follow, then index 6, then 60 through 69, then 7 and so on, so the
        /// single-digit indices mark each decade boundary.
        /// </summary>
        internal static string ItemSelectFormBase_50_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_50_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_50_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_50_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_51_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_51_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_51_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_51_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_52_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_52_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_52_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_52_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_53_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_53_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_53_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_53_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 54 accessors: adding new resource text for this index needs both keys present in
        /// the resource data if callers read both languages.
        /// </summary>
        internal static string ItemSelectFormBase_54_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_54_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_54_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_54_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_55_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_55_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_55_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_55_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 56 pair; the getter performs no validation on the returned text's length or
        /// content.
        /// </summary>
        internal static string ItemSelectFormBase_56_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_56_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_56_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_56_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_57_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_57_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_57_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_57_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 58 follows the same single-lookup shape as all others in the class.
        /// </summary>
        internal static string ItemSelectFormBase_58_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_58_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_58_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_58_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_59_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_59_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_59_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_59_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// "ItemSelectFormBase_6_EN" sorts between "_59_JP" and "_60_EN", keeping the text-order
        /// layout.
        /// </summary>
        internal static string ItemSelectFormBase_6_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_6_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_6_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_6_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_60_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_60_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_60_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_60_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_61_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_61_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_61_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_61_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 62 pair; reads are side-effect free apart from whatever the lookup itself does.
        /// </summary>
        internal static string ItemSelectFormBase_62_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_62_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_62_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_62_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_63_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_63_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_63_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_63_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_64_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_64_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_64_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_64_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 65 accessors return the lookup result directly, with the key fixed at compile
        /// time.
        /// </summary>
        internal static string ItemSelectFormBase_65_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_65_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_65_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_65_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_66_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_66_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_66_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_66_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_67_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_67_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_67_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_67_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 68 pair; renumbering any index means editing both the property name and its
        /// literal, plus every caller.
        /// </summary>
        internal static string ItemSelectFormBase_68_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_68_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_68_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_68_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_69_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_69_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_69_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_69_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 7 appears between "_69_JP" and "_70_EN" by character ordering.
        /// </summary>
        internal static string ItemSelectFormBase_7_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_7_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_7_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_7_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_70_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_70_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_70_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_70_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_71_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_71_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_71_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_71_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 72 pair; like the rest, each getter is one statement with no branch.
        /// </summary>
        internal static string ItemSelectFormBase_72_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_72_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_72_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_72_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_73_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_73_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_73_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_73_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_74_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_74_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_74_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_74_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 75 pair follows the same lookup and shares resourceCulture with all siblings.
        /// </summary>
        internal static string ItemSelectFormBase_75_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_75_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_75_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_75_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_76_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_76_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_76_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_76_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_77_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_77_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_77_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_77_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 78 pair; nothing ties its text to index 77 or 79 except the naming scheme.
        /// </summary>
        internal static string ItemSelectFormBase_78_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_78_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_78_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_78_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_79_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_79_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_79_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_79_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 8 sits between "_79_JP" and "_80_EN", the last decade boundary before the 8x
        /// group.
        /// </summary>
        internal static string ItemSelectFormBase_8_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_8_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_8_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_8_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_80_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_80_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_80_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_80_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_81_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_81_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_81_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_81_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 82 accessors fetch their own keys only; no shared helper builds the key string.
        /// </summary>
        internal static string ItemSelectFormBase_82_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_82_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_82_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_82_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_83_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_83_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_83_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_83_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_84_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_84_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_84_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_84_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 85 pair; each read is a separate GetString call.
        /// </summary>
        internal static string ItemSelectFormBase_85_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_85_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_85_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_85_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_86_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_86_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_86_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_86_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_87_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_87_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_87_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_87_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 88 pair follows the same shape.
        /// </summary>
        internal static string ItemSelectFormBase_88_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_88_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_88_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_88_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_89_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_89_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_89_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_89_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 9 sorts between "_89_JP" and "_90_EN", after which only indices 90 and 91 of this
        /// prefix remain.
        /// </summary>
        internal static string ItemSelectFormBase_9_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_9_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_9_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_9_JP", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_90_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_90_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_90_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_90_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 91 is the highest ItemSelectFormBase index present, and its _JP getter is the last
        /// of that prefix in name order.
        /// </summary>
        internal static string ItemSelectFormBase_91_EN {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_91_EN", resourceCulture);
            }
        }
        
        internal static string ItemSelectFormBase_91_JP {
            get {
                return ResourceManager.GetString("ItemSelectFormBase_91_JP", resourceCulture);
            }
        }

        /// <summary>
        /// The ItemsGetAndSelectCtrl prefix starts a new group with a single index. Its keys sort
        /// after every ItemSelectFormBase key because "Items" extends "Item" with "s", which orders
        /// after the "S" that follows "Item" in "ItemSelect".
        /// </summary>
        internal static string ItemsGetAndSelectCtrl_1_EN {
            get {
                return ResourceManager.GetString("ItemsGetAndSelectCtrl_1_EN", resourceCulture);
            }
        }

        /// <summary>
        /// The _JP counterpart of ItemsGetAndSelectCtrl_1 uses the same resourceCulture as every
        /// other accessor, so only the key distinguishes the language.
        /// </summary>
        internal static string ItemsGetAndSelectCtrl_1_JP {
            get {
                return ResourceManager.GetString("ItemsGetAndSelectCtrl_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// JudgeResultView keys run from index 1 to 8, each with _EN and _JP accessors. With only
        /// single digits, text order and numeric order agree.
        /// </summary>
        internal static string JudgeResultView_1_EN {
            get {
                return ResourceManager.GetString("JudgeResultView_1_EN", resourceCulture);
            }
        }
        
        internal static string JudgeResultView_1_JP {
            get {
                return ResourceManager.GetString("JudgeResultView_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 2 of JudgeResultView reads its own entry. Nothing connects it to
        /// ItemSelectFormBase_2 apart from the shared index number.
        /// </summary>
        internal static string JudgeResultView_2_EN {
            get {
                return ResourceManager.GetString("JudgeResultView_2_EN", resourceCulture);
            }
        }
        
        internal static string JudgeResultView_2_JP {
            get {
                return ResourceManager.GetString("JudgeResultView_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 3 pair; the same shared lookup and no caching apply.
        /// </summary>
        internal static string JudgeResultView_3_EN {
            get {
                return ResourceManager.GetString("JudgeResultView_3_EN", resourceCulture);
            }
        }
        
        internal static string JudgeResultView_3_JP {
            get {
                return ResourceManager.GetString("JudgeResultView_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 4 pair; each getter remains a direct keyed lookup.
        /// </summary>
        internal static string JudgeResultView_4_EN {
            get {
                return ResourceManager.GetString("JudgeResultView_4_EN", resourceCulture);
            }
        }
        
        internal static string JudgeResultView_4_JP {
            get {
                return ResourceManager.GetString("JudgeResultView_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 5 pair; changing resourceCulture affects these as it does every other accessor.
        /// </summary>
        internal static string JudgeResultView_5_EN {
            get {
                return ResourceManager.GetString("JudgeResultView_5_EN", resourceCulture);
            }
        }
        
        internal static string JudgeResultView_5_JP {
            get {
                return ResourceManager.GetString("JudgeResultView_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 6 pair; the prefix sets only the key name and adds no grouping behaviour.
        /// </summary>
        internal static string JudgeResultView_6_EN {
            get {
                return ResourceManager.GetString("JudgeResultView_6_EN", resourceCulture);
            }
        }
        
        internal static string JudgeResultView_6_JP {
            get {
                return ResourceManager.GetString("JudgeResultView_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 7 pair follows the same one-statement form.
        /// </summary>
        internal static string JudgeResultView_7_EN {
            get {
                return ResourceManager.GetString("JudgeResultView_7_EN", resourceCulture);
            }
        }
        
        internal static string JudgeResultView_7_JP {
            get {
                return ResourceManager.GetString("JudgeResultView_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index 8 is the highest JudgeResultView index here; adding index 9 would still sort after
        /// it, but index 10 would sort between 1 and 2.
        /// </summary>
        internal static string JudgeResultView_8_EN {
            get {
                return ResourceManager.GetString("JudgeResultView_8_EN", resourceCulture);
            }
        }
        
        internal static string JudgeResultView_8_JP {
            get {
                return ResourceManager.GetString("JudgeResultView_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        /// KmMapView has one index, with an _EN and a _JP accessor, and its keys sort last because
        /// "K" follows "J" and "I".
        /// </summary>
        internal static string KmMapView_1_EN {
            get {
                return ResourceManager.GetString("KmMapView_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        /// The final accessor closes the class part. Any new property added below must keep its key
        /// literal identical to its name, as every getter above does.
        /// </summary>
        internal static string KmMapView_1_JP {
            get {
                return ResourceManager.GetString("KmMapView_1_JP", resourceCulture);
            }
        }
    }
}
