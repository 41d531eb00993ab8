namespace Ralvero.VALVARIO.KMLib.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder により、ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class CommonResString {
        
        internal static string Enum_121_JP {
            get {
                return ResourceManager.GetString("Enum_121_JP", resourceCulture);
            }
        }
        
        internal static string Enum_122_EN {
            get {
                return ResourceManager.GetString("Enum_122_EN", resourceCulture);
            }
        }
        
        internal static string Enum_122_JP {
            get {
                return ResourceManager.GetString("Enum_122_JP", resourceCulture);
            }
        }
        
        internal static string Enum_123_EN {
            get {
                return ResourceManager.GetString("Enum_123_EN", resourceCulture);
            }
        }
        
        internal static string Enum_123_JP {
            get {
                return ResourceManager.GetString("Enum_123_JP", resourceCulture);
            }
        }
        
        internal static string Enum_124_EN {
            get {
                return ResourceManager.GetString("Enum_124_EN", resourceCulture);
            }
        }
        
        internal static string Enum_124_JP {
            get {
                return ResourceManager.GetString("Enum_124_JP", resourceCulture);
            }
        }
        
        internal static string Enum_125_EN {
            get {
                return ResourceManager.GetString("Enum_125_EN", resourceCulture);
            }
        }
        
        internal static string Enum_125_JP {
            get {
                return ResourceManager.GetString("Enum_125_JP", resourceCulture);
            }
        }
        
        internal static string Enum_126_EN {
            get {
                return ResourceManager.GetString("Enum_126_EN", resourceCulture);
            }
        }
        
        internal static string Enum_126_JP {
            get {
                return ResourceManager.GetString("Enum_126_JP", resourceCulture);
            }
        }
        
        internal static string Enum_127_EN {
            get {
                return ResourceManager.GetString("Enum_127_EN", resourceCulture);
            }
        }
        
        internal static string Enum_127_JP {
            get {
                return ResourceManager.GetString("Enum_127_JP", resourceCulture);
            }
        }
        
        internal static string Enum_128_EN {
            get {
                return ResourceManager.GetString("Enum_128_EN", resourceCulture);
            }
        }
        
        internal static string Enum_128_JP {
            get {
                return ResourceManager.GetString("Enum_128_JP", resourceCulture);
            }
        }
        
        internal static string Enum_129_EN {
            get {
                return ResourceManager.GetString("Enum_129_EN", resourceCulture);
            }
        }
        
        internal static string Enum_129_JP {
            get {
                return ResourceManager.GetString("Enum_129_JP", resourceCulture);
            }
        }
        
        internal static string Enum_13_EN {
            get {
                return ResourceManager.GetString("Enum_13_EN", resourceCulture);
            }
        }
        
        internal static string Enum_13_JP {
            get {
                return ResourceManager.GetString("Enum_13_JP", resourceCulture);
            }
        }
        
        internal static string Enum_130_EN {
            get {
                return ResourceManager.GetString("Enum_130_EN", resourceCulture);
            }
        }
        
        internal static string Enum_130_JP {
            get {
                return ResourceManager.GetString("Enum_130_JP", resourceCulture);
            }
        }
        
        internal static string Enum_131_EN {
            get {
                return ResourceManager.GetString("Enum_131_EN", resourceCulture);
            }
        }
        
        internal static string Enum_131_JP {
            get {
                return ResourceManager.GetString("Enum_131_JP", resourceCulture);
            }
        }
        
        internal static string Enum_132_EN {
            get {
                return ResourceManager.GetString("Enum_132_EN", resourceCulture);
            }
        }
        
        internal static string Enum_132_JP {
            get {
                return ResourceManager.GetString("Enum_132_JP", resourceCulture);
            }
        }
        
        internal static string Enum_133_EN {
            get {
                return ResourceManager.GetString("Enum_133_EN", resourceCulture);
            }
        }
        
        internal static string Enum_133_JP {
            get {
                return ResourceManager.GetString("Enum_133_JP", resourceCulture);
            }
        }
        
        internal static string Enum_134_EN {
            get {
                return ResourceManager.GetString("Enum_134_EN", resourceCulture);
            }
        }
        
        internal static string Enum_134_JP {
            get {
                return ResourceManager.GetString("Enum_134_JP", resourceCulture);
            }
        }
        
        internal static string Enum_135_EN {
            get {
                return ResourceManager.GetString("Enum_135_EN", resourceCulture);
            }
        }
        
        internal static string Enum_135_JP {
            get {
                return ResourceManager.GetString("Enum_135_JP", resourceCulture);
            }
        }
        
        internal static string Enum_136_EN {
            get {
                return ResourceManager.GetString("Enum_136_EN", resourceCulture);
            }
        }
        
        internal static string Enum_136_JP {
            get {
                return ResourceManager.GetString("Enum_136_JP", resourceCulture);
            }
        }
        
        internal static string Enum_137_EN {
            get {
                return ResourceManager.GetString("Enum_137_EN", resourceCulture);
            }
        }
        
        internal static string Enum_137_JP {
            get {
                return ResourceManager.GetString("Enum_137_JP", resourceCulture);
            }
        }
        
        internal static string Enum_138_EN {
            get {
                return ResourceManager.GetString("Enum_138_EN", resourceCulture);
            }
        }
        
        internal static string Enum_138_JP {
            get {
                return ResourceManager.GetString("Enum_138_JP", resourceCulture);
            }
        }
        
        internal static string Enum_139_EN {
            get {
                return ResourceManager.GetString("Enum_139_EN", resourceCulture);
            }
        }
        
        internal static string Enum_139_JP {
            get {
                return ResourceManager.GetString("Enum_139_JP", resourceCulture);
            }
        }
        
        internal static string Enum_14_EN {
            get {
                return ResourceManager.GetString("Enum_14_EN", resourceCulture);
            }
        }
        
        internal static string Enum_14_JP {
            get {
                return ResourceManager.GetString("Enum_14_JP", resourceCulture);
            }
        }
        
        internal static string Enum_140_EN {
            get {
                return ResourceManager.GetString("Enum_140_EN", resourceCulture);
            }
        }
        
        internal static string Enum_140_JP {
            get {
                return ResourceManager.GetString("Enum_140_JP", resourceCulture);
            }
        }
        
        internal static string Enum_141_EN {
            get {
                return ResourceManager.GetString("Enum_141_EN", resourceCulture);
            }
        }
        
        internal static string Enum_141_JP {
            get {
                return ResourceManager.GetString("Enum_141_JP", resourceCulture);
            }
        }
        
        internal static string Enum_142_EN {
            get {
                return ResourceManager.GetString("Enum_142_EN", resourceCulture);
            }
        }
        
        internal static string Enum_142_JP {
            get {
                return ResourceManager.GetString("Enum_142_JP", resourceCulture);
            }
        }
        
        internal static string Enum_143_EN {
            get {
                return ResourceManager.GetString("Enum_143_EN", resourceCulture);
            }
        }
        
        internal static string Enum_143_JP {
            get {
                return ResourceManager.GetString("Enum_143_JP", resourceCulture);
            }
        }
        
        internal static string Enum_144_EN {
            get {
                return ResourceManager.GetString("Enum_144_EN", resourceCulture);
            }
        }
        
        internal static string Enum_144_JP {
            get {
                return ResourceManager.GetString("Enum_144_JP", resourceCulture);
            }
        }
        
        internal static string Enum_145_EN {
            get {
                return ResourceManager.GetString("Enum_145_EN", resourceCulture);
            }
        }
        
        internal static string Enum_145_JP {
            get {
                return ResourceManager.GetString("Enum_145_JP", resourceCulture);
            }
        }
        
        internal static string Enum_146_EN {
            get {
                return ResourceManager.GetString("Enum_146_EN", resourceCulture);
            }
        }
        
        internal static string Enum_146_JP {
            get {
                return ResourceManager.GetString("Enum_146_JP", resourceCulture);
            }
        }
        
        internal static string Enum_15_EN {
            get {
                return ResourceManager.GetString("Enum_15_EN", resourceCulture);
            }
        }
        
        internal static string Enum_15_JP {
            get {
                return ResourceManager.GetString("Enum_15_JP", resourceCulture);
            }
        }
        
        internal static string Enum_153_EN {
            get {
                return ResourceManager.GetString("Enum_153_EN", resourceCulture);
            }
        }
        
        internal static string Enum_153_JP {
            get {
                return ResourceManager.GetString("Enum_153_JP", resourceCulture);
            }
        }
        
        internal static string Enum_154_EN {
            get {
                return ResourceManager.GetString("Enum_154_EN", resourceCulture);
            }
        }
        
        internal static string Enum_154_JP {
            get {
                return ResourceManager.GetString("Enum_154_JP", resourceCulture);
            }
        }
        
        internal static string Enum_155_EN {
            get {
                return ResourceManager.GetString("Enum_155_EN", resourceCulture);
            }
        }
        
        internal static string Enum_155_JP {
            get {
                return ResourceManager.GetString("Enum_155_JP", resourceCulture);
            }
        }
        
        internal static string Enum_156_EN {
            get {
                return ResourceManager.GetString("Enum_156_EN", resourceCulture);
            }
        }
        
        internal static string Enum_156_JP {
            get {
                return ResourceManager.GetString("Enum_156_JP", resourceCulture);
            }
        }
        
        internal static string Enum_157_EN {
            get {
                return ResourceManager.GetString("Enum_157_EN", resourceCulture);
            }
        }
        
        internal static string Enum_157_JP {
            get {
                return ResourceManager.GetString("Enum_157_JP", resourceCulture);
            }
        }
        
        internal static string Enum_158_EN {
            get {
                return ResourceManager.GetString("Enum_158_EN", resourceCulture);
            }
        }
        
        internal static string Enum_158_JP {
            get {
                return ResourceManager.GetString("Enum_158_JP", resourceCulture);
            }
        }
        
        internal static string Enum_159_EN {
            get {
                return ResourceManager.GetString("Enum_159_EN", resourceCulture);
            }
        }
        
        internal static string Enum_159_JP {
            get {
                return ResourceManager.GetString("Enum_159_JP", resourceCulture);
            }
        }
        
        internal static string Enum_16_EN {
            get {
                return ResourceManager.GetString("Enum_16_EN", resourceCulture);
            }
        }
        
        internal static string Enum_16_JP {
            get {
                return ResourceManager.GetString("Enum_16_JP", resourceCulture);
            }
        }
        
        internal static string Enum_160_EN {
            get {
                return ResourceManager.GetString("Enum_160_EN", resourceCulture);
            }
        }
        
        internal static string Enum_160_JP {
            get {
                return ResourceManager.GetString("Enum_160_JP", resourceCulture);
            }
        }
        
        internal static string Enum_161_EN {
            get {
                return ResourceManager.GetString("Enum_161_EN", resourceCulture);
            }
        }
        
        internal static string Enum_161_JP {
            get {
                return ResourceManager.GetString("Enum_161_JP", resourceCulture);
            }
        }
        
        internal static string Enum_162_EN {
            get {
                return ResourceManager.GetString("Enum_162_EN", resourceCulture);
            }
        }
        
        internal static string Enum_162_JP {
            get {
                return ResourceManager.GetString("Enum_162_JP", resourceCulture);
            }
        }
        
        internal static string Enum_163_EN {
            get {
                return ResourceManager.GetString("Enum_163_EN", resourceCulture);
            }
        }
        
        internal static string Enum_163_JP {
            get {
                return ResourceManager.GetString("Enum_163_JP", resourceCulture);
            }
        }
        
        internal static string Enum_164_EN {
            get {
                return ResourceManager.GetString("Enum_164_EN", resourceCulture);
            }
        }
        
        internal static string Enum_164_JP {
            get {
                return ResourceManager.GetString("Enum_164_JP", resourceCulture);
            }
        }
        
        internal static string Enum_165_EN {
            get {
                return ResourceManager.GetString("Enum_165_EN", resourceCulture);
            }
        }
        
        internal static string Enum_165_JP {
            get {
                return ResourceManager.GetString("Enum_165_JP", resourceCulture);
            }
        }
        
        internal static string Enum_166_EN {
            get {
                return ResourceManager.GetString("Enum_166_EN", resourceCulture);
            }
        }
        
        internal static string Enum_166_JP {
            get {
                return ResourceManager.GetString("Enum_166_JP", resourceCulture);
            }
        }
        
        internal static string Enum_167_EN {
            get {
                return ResourceManager.GetString("Enum_167_EN", resourceCulture);
            }
        }
        
        internal static string Enum_167_JP {
            get {
                return ResourceManager.GetString("Enum_167_JP", resourceCulture);
            }
        }
        
        internal static string Enum_168_EN {
            get {
                return ResourceManager.GetString("Enum_168_EN", resourceCulture);
            }
        }
        
        internal static string Enum_168_JP {
            get {
                return ResourceManager.GetString("Enum_168_JP", resourceCulture);
            }
        }
        
        internal static string Enum_169_EN {
            get {
                return ResourceManager.GetString("Enum_169_EN", resourceCulture);
            }
        }
        
        internal static string Enum_169_JP {
            get {
                return ResourceManager.GetString("Enum_169_JP", resourceCulture);
            }
        }
        
        internal static string Enum_17_EN {
            get {
                return ResourceManager.GetString("Enum_17_EN", resourceCulture);
            }
        }
        
        internal static string Enum_17_JP {
            get {
                return ResourceManager.GetString("Enum_17_JP", resourceCulture);
            }
        }
        
        internal static string Enum_170_EN {
            get {
                return ResourceManager.GetString("Enum_170_EN", resourceCulture);
            }
        }
        
        internal static string Enum_170_JP {
            get {
                return ResourceManager.GetString("Enum_170_JP", resourceCulture);
            }
        }
        
        internal static string Enum_171_EN {
            get {
                return ResourceManager.GetString("Enum_171_EN", resourceCulture);
            }
        }
        
        internal static string Enum_171_JP {
            get {
                return ResourceManager.GetString("Enum_171_JP", resourceCulture);
            }
        }
        
        internal static string Enum_172_EN {
            get {
                return ResourceManager.GetString("Enum_172_EN", resourceCulture);
            }
        }
        
        internal static string Enum_172_JP {
            get {
                return ResourceManager.GetString("Enum_172_JP", resourceCulture);
            }
        }
        
        internal static string Enum_173_EN {
            get {
                return ResourceManager.GetString("Enum_173_EN", resourceCulture);
            }
        }
        
        internal static string Enum_173_JP {
            get {
                return ResourceManager.GetString("Enum_173_JP", resourceCulture);
            }
        }
        
        internal static string Enum_174_EN {
            get {
                return ResourceManager.GetString("Enum_174_EN", resourceCulture);
            }
        }
        
        internal static string Enum_174_JP {
            get {
                return ResourceManager.GetString("Enum_174_JP", resourceCulture);
            }
        }
        
        internal static string Enum_175_EN {
            get {
                return ResourceManager.GetString("Enum_175_EN", resourceCulture);
            }
        }
        
        internal static string Enum_175_JP {
            get {
                return ResourceManager.GetString("Enum_175_JP", resourceCulture);
            }
        }
        
        internal static string Enum_176_EN {
            get {
                return ResourceManager.GetString("Enum_176_EN", resourceCulture);
            }
        }
        
        internal static string Enum_176_JP {
            get {
                return ResourceManager.GetString("Enum_176_JP", resourceCulture);
            }
        }
        
        internal static string Enum_177_EN {
            get {
                return ResourceManager.GetString("Enum_177_EN", resourceCulture);
            }
        }
        
        internal static string Enum_177_JP {
            get {
                return ResourceManager.GetString("Enum_177_JP", resourceCulture);
            }
        }
        
        internal static string Enum_178_EN {
            get {
                return ResourceManager.GetString("Enum_178_EN", resourceCulture);
            }
        }
        
        internal static string Enum_178_JP {
            get {
                return ResourceManager.GetString("Enum_178_JP", resourceCulture);
            }
        }
        
        internal static string Enum_179_EN {
            get {
                return ResourceManager.GetString("Enum_179_EN", resourceCulture);
            }
        }
        
        internal static string Enum_179_JP {
            get {
                return ResourceManager.GetString("Enum_179_JP", resourceCulture);
            }
        }
        
        internal static string Enum_18_EN {
            get {
                return ResourceManager.GetString("Enum_18_EN", resourceCulture);
            }
        }
        
        internal static string Enum_18_JP {
            get {
                return ResourceManager.GetString("Enum_18_JP", resourceCulture);
            }
        }
        
        internal static string Enum_180_EN {
            get {
                return ResourceManager.GetString("Enum_180_EN", resourceCulture);
            }
        }
        
        internal static string Enum_180_JP {
            get {
                return ResourceManager.GetString("Enum_180_JP", resourceCulture);
            }
        }
        
        internal static string Enum_181_EN {
            get {
                return ResourceManager.GetString("Enum_181_EN", resourceCulture);
            }
        }
        
        internal static string Enum_181_JP {
            get {
                return ResourceManager.GetString("Enum_181_JP", resourceCulture);
            }
        }
        
        internal static string Enum_182_EN {
            get {
                return ResourceManager.GetString("Enum_182_EN", resourceCulture);
            }
        }
        
        internal static string Enum_182_JP {
            get {
                return ResourceManager.GetString("Enum_182_JP", resourceCulture);
            }
        }
        
        internal static string Enum_183_EN {
            get {
                return ResourceManager.GetString("Enum_183_EN", resourceCulture);
            }
        }
        
        internal static string Enum_183_JP {
            get {
                return ResourceManager.GetString("Enum_183_JP", resourceCulture);
            }
        }
        
        internal static string Enum_184_EN {
            get {
                return ResourceManager.GetString("Enum_184_EN", resourceCulture);
            }
        }
        
        internal static string Enum_184_JP {
            get {
                return ResourceManager.GetString("Enum_184_JP", resourceCulture);
            }
        }
        
        internal static string Enum_185_EN {
            get {
                return ResourceManager.GetString("Enum_185_EN", resourceCulture);
            }
        }
        
        internal static string Enum_185_JP {
            get {
                return ResourceManager.GetString("Enum_185_JP", resourceCulture);
            }
        }
        
        internal static string Enum_186_EN {
            get {
                return ResourceManager.GetString("Enum_186_EN", resourceCulture);
            }
        }
        
        internal static string Enum_186_JP {
            get {
                return ResourceManager.GetString("Enum_186_JP", resourceCulture);
            }
        }
        
        internal static string Enum_187_EN {
            get {
                return ResourceManager.GetString("Enum_187_EN", resourceCulture);
            }
        }
        
        internal static string Enum_187_JP {
            get {
                return ResourceManager.GetString("Enum_187_JP", resourceCulture);
            }
        }
        
        internal static string Enum_188_EN {
            get {
                return ResourceManager.GetString("Enum_188_EN", resourceCulture);
            }
        }
        
        internal static string Enum_188_JP {
            get {
                return ResourceManager.GetString("Enum_188_JP", resourceCulture);
            }
        }
        
        internal static string Enum_189_EN {
            get {
                return ResourceManager.GetString("Enum_189_EN", resourceCulture);
            }
        }
        
        internal static string Enum_189_JP {
            get {
                return ResourceManager.GetString("Enum_189_JP", resourceCulture);
            }
        }
        
        internal static string Enum_19_EN {
            get {
                return ResourceManager.GetString("Enum_19_EN", resourceCulture);
            }
        }
        
        internal static string Enum_19_JP {
            get {
                return ResourceManager.GetString("Enum_19_JP", resourceCulture);
            }
        }
        
        internal static string Enum_190_EN {
            get {
                return ResourceManager.GetString("Enum_190_EN", resourceCulture);
            }
        }
        
        internal static string Enum_190_JP {
            get {
                return ResourceManager.GetString("Enum_190_JP", resourceCulture);
            }
        }
        
        internal static string Enum_191_EN {
            get {
                return ResourceManager.GetString("Enum_191_EN", resourceCulture);
            }
        }
        
        internal static string Enum_191_JP {
            get {
                return ResourceManager.GetString("Enum_191_JP", resourceCulture);
            }
        }
        
        internal static string Enum_192_EN {
            get {
                return ResourceManager.GetString("Enum_192_EN", resourceCulture);
            }
        }
        
        internal static string Enum_192_JP {
            get {
                return ResourceManager.GetString("Enum_192_JP", resourceCulture);
            }
        }
        
        internal static string Enum_193_EN {
            get {
                return ResourceManager.GetString("Enum_193_EN", resourceCulture);
            }
        }
        
        internal static string Enum_193_JP {
            get {
                return ResourceManager.GetString("Enum_193_JP", resourceCulture);
            }
        }
        
        internal static string Enum_194_EN {
            get {
                return ResourceManager.GetString("Enum_194_EN", resourceCulture);
            }
        }
        
        internal static string Enum_194_JP {
            get {
                return ResourceManager.GetString("Enum_194_JP", resourceCulture);
            }
        }
        
        internal static string Enum_195_EN {
            get {
                return ResourceManager.GetString("Enum_195_EN", resourceCulture);
            }
        }
        
        internal static string Enum_195_JP {
            get {
                return ResourceManager.GetString("Enum_195_JP", resourceCulture);
            }
        }
        
        internal static string Enum_196_EN {
            get {
                return ResourceManager.GetString("Enum_196_EN", resourceCulture);
            }
        }
        
        internal static string Enum_196_JP {
            get {
                return ResourceManager.GetString("Enum_196_JP", resourceCulture);
            }
        }
        
        internal static string Enum_197_EN {
            get {
                return ResourceManager.GetString("Enum_197_EN", resourceCulture);
            }
        }
        
        internal static string Enum_197_JP {
            get {
                return ResourceManager.GetString("Enum_197_JP", resourceCulture);
            }
        }
        
        internal static string Enum_198_EN {
            get {
                return ResourceManager.GetString("Enum_198_EN", resourceCulture);
            }
        }
        
        internal static string Enum_198_JP {
            get {
                return ResourceManager.GetString("Enum_198_JP", resourceCulture);
            }
        }
        
        internal static string Enum_199_EN {
            get {
                return ResourceManager.GetString("Enum_199_EN", resourceCulture);
            }
        }
        
        internal static string Enum_199_JP {
            get {
                return ResourceManager.GetString("Enum_199_JP", resourceCulture);
            }
        }
        
        internal static string Enum_2_EN {
            get {
                return ResourceManager.GetString("Enum_2_EN", resourceCulture);
            }
        }
        
        internal static string Enum_2_JP {
            get {
                return ResourceManager.GetString("Enum_2_JP", resourceCulture);
            }
        }
        
        internal static string Enum_20_EN {
            get {
                return ResourceManager.GetString("Enum_20_EN", resourceCulture);
            }
        }
        
        internal static string Enum_20_JP {
            get {
                return ResourceManager.GetString("Enum_20_JP", resourceCulture);
            }
        }
        
        internal static string Enum_200_EN {
            get {
                return ResourceManager.GetString("Enum_200_EN", resourceCulture);
            }
        }
        
        internal static string Enum_200_JP {
            get {
                return ResourceManager.GetString("Enum_200_JP", resourceCulture);
            }
        }
        
        internal static string Enum_201_EN {
            get {
                return ResourceManager.GetString("Enum_201_EN", resourceCulture);
            }
        }
        
        internal static string Enum_201_JP {
            get {
                return ResourceManager.GetString("Enum_201_JP", resourceCulture);
            }
        }
        
        internal static string Enum_202_EN {
            get {
                return ResourceManager.GetString("Enum_202_EN", resourceCulture);
            }
        }
        
        internal static string Enum_202_JP {
            get {
                return ResourceManager.GetString("Enum_202_JP", resourceCulture);
            }
        }
        
        internal static string Enum_203_EN {
            get {
                return ResourceManager.GetString("Enum_203_EN", resourceCulture);
            }
        }
        
        internal static string Enum_203_JP {
            get {
                return ResourceManager.GetString("Enum_203_JP", resourceCulture);
            }
        }
        
        internal static string Enum_204_EN {
            get {
                return ResourceManager.GetString("Enum_204_EN", resourceCulture);
            }
        }
        
        internal static string Enum_204_JP {
            get {
                return ResourceManager.GetString("Enum_204_JP", resourceCulture);
            }
        }
        
        internal static string Enum_205_EN {
            get {
                return ResourceManager.GetString("Enum_205_EN", resourceCulture);
            }
        }
        
        internal static string Enum_205_JP {
            get {
                return ResourceManager.GetString("Enum_205_JP", resourceCulture);
            }
        }
        
        internal static string Enum_206_EN {
            get {
                return ResourceManager.GetString("Enum_206_EN", resourceCulture);
            }
        }
        
        internal static string Enum_206_JP {
            get {
                return ResourceManager.GetString("Enum_206_JP", resourceCulture);
            }
        }
        
        internal static string Enum_207_EN {
            get {
                return ResourceManager.GetString("Enum_207_EN", resourceCulture);
            }
        }
        
        internal static string Enum_207_JP {
            get {
                return ResourceManager.GetString("Enum_207_JP", resourceCulture);
            }
        }
        
        internal static string Enum_208_EN {
            get {
                return ResourceManager.GetString("Enum_208_EN", resourceCulture);
            }
        }
        
        internal static string Enum_208_JP {
            get {
                return ResourceManager.GetString("Enum_208_JP", resourceCulture);
            }
        }
        
        internal static string Enum_209_EN {
            get {
                return ResourceManager.GetString("Enum_209_EN", resourceCulture);
            }
        }
        
        internal static string Enum_209_JP {
            get {
                return ResourceManager.GetString("Enum_209_JP", resourceCulture);
            }
        }
        
        internal static string Enum_21_EN {
            get {
                return ResourceManager.GetString("Enum_21_EN", resourceCulture);
            }
        }
        
        internal static string Enum_21_JP {
            get {
                return ResourceManager.GetString("Enum_21_JP", resourceCulture);
            }
        }
        
        internal static string Enum_210_EN {
            get {
                return ResourceManager.GetString("Enum_210_EN", resourceCulture);
            }
        }
        
        internal static string Enum_210_JP {
            get {
                return ResourceManager.GetString("Enum_210_JP", resourceCulture);
            }
        }
        
        internal static string Enum_211_EN {
            get {
                return ResourceManager.GetString("Enum_211_EN", resourceCulture);
            }
        }
        
        internal static string Enum_211_JP {
            get {
                return ResourceManager.GetString("Enum_211_JP", resourceCulture);
            }
        }
        
        internal static string Enum_212_EN {
            get {
                return ResourceManager.GetString("Enum_212_EN", resourceCulture);
            }
        }
        
        internal static string Enum_212_JP {
            get {
                return ResourceManager.GetString("Enum_212_JP", resourceCulture);
            }
        }
        
        internal static string Enum_213_EN {
            get {
                return ResourceManager.GetString("Enum_213_EN", resourceCulture);
            }
        }
        
        internal static string Enum_213_JP {
            get {
                return ResourceManager.GetString("Enum_213_JP", resourceCulture);
            }
        }
        
        internal static string Enum_214_EN {
            get {
                return ResourceManager.GetString("Enum_214_EN", resourceCulture);
            }
        }
        
        internal static string Enum_214_JP {
            get {
                return ResourceManager.GetString("Enum_214_JP", resourceCulture);
            }
        }
        
        internal static string Enum_215_EN {
            get {
                return ResourceManager.GetString("Enum_215_EN", resourceCulture);
            }
        }
        
        internal static string Enum_215_JP {
            get {
                return ResourceManager.GetString("Enum_215_JP", resourceCulture);
            }
        }
        
        internal static string Enum_216_EN {
            get {
                return ResourceManager.GetString("Enum_216_EN", resourceCulture);
            }
        }
        
        internal static string Enum_216_JP {
            get {
                return ResourceManager.GetString("Enum_216_JP", resourceCulture);
            }
        }
        
        internal static string Enum_217_EN {
            get {
                return ResourceManager.GetString("Enum_217_EN", resourceCulture);
            }
        }
        
        internal static string Enum_217_JP {
            get {
                return ResourceManager.GetString("Enum_217_JP", resourceCulture);
            }
        }
        
        internal static string Enum_218_EN {
            get {
                return ResourceManager.GetString("Enum_218_EN", resourceCulture);
            }
        }
        
        internal static string Enum_218_JP {
            get {
                return ResourceManager.GetString("Enum_218_JP", resourceCulture);
            }
        }
        
        internal static string Enum_219_EN {
            get {
                return ResourceManager.GetString("Enum_219_EN", resourceCulture);
            }
        }
        
        internal static string Enum_219_JP {
            get {
                return ResourceManager.GetString("Enum_219_JP", resourceCulture);
            }
        }
        
        internal static string Enum_22_EN {
            get {
                return ResourceManager.GetString("Enum_22_EN", resourceCulture);
            }
        }
        
        internal static string Enum_22_JP {
            get {
                return ResourceManager.GetString("Enum_22_JP", resourceCulture);
            }
        }
        
        internal static string Enum_220_EN {
            get {
                return ResourceManager.GetString("Enum_220_EN", resourceCulture);
            }
        }
        
        internal static string Enum_220_JP {
            get {
                return ResourceManager.GetString("Enum_220_JP", resourceCulture);
            }
        }
        
        internal static string Enum_221_EN {
            get {
                return ResourceManager.GetString("Enum_221_EN", resourceCulture);
            }
        }
        
        internal static string Enum_221_JP {
            get {
                return ResourceManager.GetString("Enum_221_JP", resourceCulture);
            }
        }
        
        internal static string Enum_222_EN {
            get {
                return ResourceManager.GetString("Enum_222_EN", resourceCulture);
            }
        }
        
        internal static string Enum_222_JP {
            get {
                return ResourceManager.GetString("Enum_222_JP", resourceCulture);
            }
        }
        
        internal static string Enum_223_EN {
            get {
                return ResourceManager.GetString("Enum_223_EN", resourceCulture);
            }
        }
        
        internal static string Enum_223_JP {
            get {
                return ResourceManager.GetString("Enum_223_JP", resourceCulture);
            }
        }
        
        internal static string Enum_224_EN {
            get {
                return ResourceManager.GetString("Enum_224_EN", resourceCulture);
            }
        }
        
        internal static string Enum_224_JP {
            get {
                return ResourceManager.GetString("Enum_224_JP", resourceCulture);
            }
        }
        
        internal static string Enum_225_EN {
            get {
                return ResourceManager.GetString("Enum_225_EN", resourceCulture);
            }
        }
        
        internal static string Enum_225_JP {
            get {
                return ResourceManager.GetString("Enum_225_JP", resourceCulture);
            }
        }
        
        internal static string Enum_226_EN {
            get {
                return ResourceManager.GetString("Enum_226_EN", resourceCulture);
            }
        }
        
        internal static string Enum_226_JP {
            get {
                return ResourceManager.GetString("Enum_226_JP", resourceCulture);
            }
        }
        
        internal static string Enum_227_EN {
            get {
                return ResourceManager.GetString("Enum_227_EN", resourceCulture);
            }
        }
        
        internal static string Enum_227_JP {
            get {
                return ResourceManager.GetString("Enum_227_JP", resourceCulture);
            }
        }
        
        internal static string Enum_228_EN {
            get {
                return ResourceManager.GetString("Enum_228_EN", resourceCulture);
            }
        }
        
        internal static string Enum_228_JP {
            get {
                return ResourceManager.GetString("Enum_228_JP", resourceCulture);
            }
        }
        
        internal static string Enum_229_EN {
            get {
                return ResourceManager.GetString("Enum_229_EN", resourceCulture);
            }
        }
        
        internal static string Enum_229_JP {
            get {
                return ResourceManager.GetString("Enum_229_JP", resourceCulture);
            }
        }
        
        internal static string Enum_23_EN {
            get {
                return ResourceManager.GetString("Enum_23_EN", resourceCulture);
            }
        }
        
        internal static string Enum_23_JP {
            get {
                return ResourceManager.GetString("Enum_23_JP", resourceCulture);
            }
        }
        
        internal static string Enum_230_EN {
            get {
                return ResourceManager.GetString("Enum_230_EN", resourceCulture);
            }
        }
        
        internal static string Enum_230_JP {
            get {
                return ResourceManager.GetString("Enum_230_JP", resourceCulture);
            }
        }
        
        internal static string Enum_231_EN {
            get {
                return ResourceManager.GetString("Enum_231_EN", resourceCulture);
            }
        }
        
        internal static string Enum_231_JP {
            get {
                return ResourceManager.GetString("Enum_231_JP", resourceCulture);
            }
        }
        
        internal static string Enum_232_EN {
            get {
                return ResourceManager.GetString("Enum_232_EN", resourceCulture);
            }
        }
        
        internal static string Enum_232_JP {
            get {
                return ResourceManager.GetString("Enum_232_JP", resourceCulture);
            }
        }
        
        internal static string Enum_233_EN {
            get {
                return ResourceManager.GetString("Enum_233_EN", resourceCulture);
            }
        }
        
        internal static string Enum_233_JP {
            get {
                return ResourceManager.GetString("Enum_233_JP", resourceCulture);
            }
        }
        
        internal static string Enum_234_EN {
            get {
                return ResourceManager.GetString("Enum_234_EN", resourceCulture);
            }
        }
    }
}
