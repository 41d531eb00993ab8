namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {
        
        internal static string Enum_234_JP {
            get {
                return ResourceManager.GetString("Enum_234_JP", resourceCulture);
            }
        }
        
        internal static string Enum_235_EN {
            get {
                return ResourceManager.GetString("Enum_235_EN", resourceCulture);
            }
        }
        
        internal static string Enum_235_JP {
            get {
                return ResourceManager.GetString("Enum_235_JP", resourceCulture);
            }
        }
        
        internal static string Enum_236_EN {
            get {
                return ResourceManager.GetString("Enum_236_EN", resourceCulture);
            }
        }
        
        internal static string Enum_236_JP {
            get {
                return ResourceManager.GetString("Enum_236_JP", resourceCulture);
            }
        }
        
        internal static string Enum_237_EN {
            get {
                return ResourceManager.GetString("Enum_237_EN", resourceCulture);
            }
        }
        
        internal static string Enum_237_JP {
            get {
                return ResourceManager.GetString("Enum_237_JP", resourceCulture);
            }
        }
        
        internal static string Enum_238_EN {
            get {
                return ResourceManager.GetString("Enum_238_EN", resourceCulture);
            }
        }
        
        internal static string Enum_238_JP {
            get {
                return ResourceManager.GetString("Enum_238_JP", resourceCulture);
            }
        }
        
        internal static string Enum_239_EN {
            get {
                return ResourceManager.GetString("Enum_239_EN", resourceCulture);
            }
        }
        
        internal static string Enum_239_JP {
            get {
                return ResourceManager.GetString("Enum_239_JP", resourceCulture);
            }
        }
        
        internal static string Enum_24_EN {
            get {
                return ResourceManager.GetString("Enum_24_EN", resourceCulture);
            }
        }
        
        internal static string Enum_24_JP {
            get {
                return ResourceManager.GetString("Enum_24_JP", resourceCulture);
            }
        }
        
        internal static string Enum_240_EN {
            get {
                return ResourceManager.GetString("Enum_240_EN", resourceCulture);
            }
        }
        
        internal static string Enum_240_JP {
            get {
                return ResourceManager.GetString("Enum_240_JP", resourceCulture);
            }
        }
        
        internal static string Enum_241_EN {
            get {
                return ResourceManager.GetString("Enum_241_EN", resourceCulture);
            }
        }
        
        internal static string Enum_241_JP {
            get {
                return ResourceManager.GetString("Enum_241_JP", resourceCulture);
            }
        }
        
        internal static string Enum_242_EN {
            get {
                return ResourceManager.GetString("Enum_242_EN", resourceCulture);
            }
        }
        
        internal static string Enum_242_JP {
            get {
                return ResourceManager.GetString("Enum_242_JP", resourceCulture);
            }
        }
        
        internal static string Enum_243_EN {
            get {
                return ResourceManager.GetString("Enum_243_EN", resourceCulture);
            }
        }
        
        internal static string Enum_243_JP {
            get {
                return ResourceManager.GetString("Enum_243_JP", resourceCulture);
            }
        }
        
        internal static string Enum_244_EN {
            get {
                return ResourceManager.GetString("Enum_244_EN", resourceCulture);
            }
        }
        
        internal static string Enum_244_JP {
            get {
                return ResourceManager.GetString("Enum_244_JP", resourceCulture);
            }
        }
        
        internal static string Enum_245_EN {
            get {
                return ResourceManager.GetString("Enum_245_EN", resourceCulture);
            }
        }
        
        internal static string Enum_245_JP {
            get {
                return ResourceManager.GetString("Enum_245_JP", resourceCulture);
            }
        }
        
        internal static string Enum_246_EN {
            get {
                return ResourceManager.GetString("Enum_246_EN", resourceCulture);
            }
        }
        
        internal static string Enum_246_JP {
            get {
                return ResourceManager.GetString("Enum_246_JP", resourceCulture);
            }
        }
        
        internal static string Enum_247_EN {
            get {
                return ResourceManager.GetString("Enum_247_EN", resourceCulture);
            }
        }
        
        internal static string Enum_247_JP {
            get {
                return ResourceManager.GetString("Enum_247_JP", resourceCulture);
            }
        }
        
        internal static string Enum_248_EN {
            get {
                return ResourceManager.GetString("Enum_248_EN", resourceCulture);
            }
        }
        
        internal static string Enum_248_JP {
            get {
                return ResourceManager.GetString("Enum_248_JP", resourceCulture);
            }
        }
        
        internal static string Enum_249_EN {
            get {
                return ResourceManager.GetString("Enum_249_EN", resourceCulture);
            }
        }
        
        internal static string Enum_249_JP {
            get {
                return ResourceManager.GetString("Enum_249_JP", resourceCulture);
            }
        }
        
        internal static string Enum_25_EN {
            get {
                return ResourceManager.GetString("Enum_25_EN", resourceCulture);
            }
        }
        
        internal static string Enum_25_JP {
            get {
                return ResourceManager.GetString("Enum_25_JP", resourceCulture);
            }
        }
        
        internal static string Enum_250_EN {
            get {
                return ResourceManager.GetString("Enum_250_EN", resourceCulture);
            }
        }
        
        internal static string Enum_250_JP {
            get {
                return ResourceManager.GetString("Enum_250_JP", resourceCulture);
            }
        }
        
        internal static string Enum_251_EN {
            get {
                return ResourceManager.GetString("Enum_251_EN", resourceCulture);
            }
        }
        
        internal static string Enum_251_JP {
            get {
                return ResourceManager.GetString("Enum_251_JP", resourceCulture);
            }
        }
        
        internal static string Enum_252_EN {
            get {
                return ResourceManager.GetString("Enum_252_EN", resourceCulture);
            }
        }
        
        internal static string Enum_252_JP {
            get {
                return ResourceManager.GetString("Enum_252_JP", resourceCulture);
            }
        }
        
        internal static string Enum_253_EN {
            get {
                return ResourceManager.GetString("Enum_253_EN", resourceCulture);
            }
        }
        
        internal static string Enum_253_JP {
            get {
                return ResourceManager.GetString("Enum_253_JP", resourceCulture);
            }
        }
        
        internal static string Enum_254_EN {
            get {
                return ResourceManager.GetString("Enum_254_EN", resourceCulture);
            }
        }
        
        internal static string Enum_254_JP {
            get {
                return ResourceManager.GetString("Enum_254_JP", resourceCulture);
            }
        }
        
        internal static string Enum_255_EN {
            get {
                return ResourceManager.GetString("Enum_255_EN", resourceCulture);
            }
        }
        
        internal static string Enum_255_JP {
            get {
                return ResourceManager.GetString("Enum_255_JP", resourceCulture);
            }
        }
        
        internal static string Enum_256_EN {
            get {
                return ResourceManager.GetString("Enum_256_EN", resourceCulture);
            }
        }
        
        internal static string Enum_256_JP {
            get {
                return ResourceManager.GetString("Enum_256_JP", resourceCulture);
            }
        }
        
        internal static string Enum_257_EN {
            get {
                return ResourceManager.GetString("Enum_257_EN", resourceCulture);
            }
        }
        
        internal static string Enum_257_JP {
            get {
                return ResourceManager.GetString("Enum_257_JP", resourceCulture);
            }
        }
        
        internal static string Enum_258_EN {
            get {
                return ResourceManager.GetString("Enum_258_EN", resourceCulture);
            }
        }
        
        internal static string Enum_258_JP {
            get {
                return ResourceManager.GetString("Enum_258_JP", resourceCulture);
            }
        }
        
        internal static string Enum_259_EN {
            get {
                return ResourceManager.GetString("Enum_259_EN", resourceCulture);
            }
        }
        
        internal static string Enum_259_JP {
            get {
                return ResourceManager.GetString("Enum_259_JP", resourceCulture);
            }
        }
        
        internal static string Enum_26_EN {
            get {
                return ResourceManager.GetString("Enum_26_EN", resourceCulture);
            }
        }
        
        internal static string Enum_26_JP {
            get {
                return ResourceManager.GetString("Enum_26_JP", resourceCulture);
            }
        }
        
        internal static string Enum_260_EN {
            get {
                return ResourceManager.GetString("Enum_260_EN", resourceCulture);
            }
        }
        
        internal static string Enum_260_JP {
            get {
                return ResourceManager.GetString("Enum_260_JP", resourceCulture);
            }
        }
        
        internal static string Enum_261_EN {
            get {
                return ResourceManager.GetString("Enum_261_EN", resourceCulture);
            }
        }
        
        internal static string Enum_261_JP {
            get {
                return ResourceManager.GetString("Enum_261_JP", resourceCulture);
            }
        }
        
        internal static string Enum_262_EN {
            get {
                return ResourceManager.GetString("Enum_262_EN", resourceCulture);
            }
        }
        
        internal static string Enum_262_JP {
            get {
                return ResourceManager.GetString("Enum_262_JP", resourceCulture);
            }
        }
        
        internal static string Enum_263_EN {
            get {
                return ResourceManager.GetString("Enum_263_EN", resourceCulture);
            }
        }
        
        internal static string Enum_263_JP {
            get {
                return ResourceManager.GetString("Enum_263_JP", resourceCulture);
            }
        }
        
        internal static string Enum_264_EN {
            get {
                return ResourceManager.GetString("Enum_264_EN", resourceCulture);
            }
        }
        
        internal static string Enum_264_JP {
            get {
                return ResourceManager.GetString("Enum_264_JP", resourceCulture);
            }
        }
        
        internal static string Enum_265_EN {
            get {
                return ResourceManager.GetString("Enum_265_EN", resourceCulture);
            }
        }
        
        internal static string Enum_265_JP {
            get {
                return ResourceManager.GetString("Enum_265_JP", resourceCulture);
            }
        }
        
        internal static string Enum_266_EN {
            get {
                return ResourceManager.GetString("Enum_266_EN", resourceCulture);
            }
        }
        
        internal static string Enum_266_JP {
            get {
                return ResourceManager.GetString("Enum_266_JP", resourceCulture);
            }
        }
        
        internal static string Enum_267_EN {
            get {
                return ResourceManager.GetString("Enum_267_EN", resourceCulture);
            }
        }
        
        internal static string Enum_267_JP {
            get {
                return ResourceManager.GetString("Enum_267_JP", resourceCulture);
            }
        }
        
        internal static string Enum_268_EN {
            get {
                return ResourceManager.GetString("Enum_268_EN", resourceCulture);
            }
        }
        
        internal static string Enum_268_JP {
            get {
                return ResourceManager.GetString("Enum_268_JP", resourceCulture);
            }
        }
        
        internal static string Enum_269_EN {
            get {
                return ResourceManager.GetString("Enum_269_EN", resourceCulture);
            }
        }
        
        internal static string Enum_269_JP {
            get {
                return ResourceManager.GetString("Enum_269_JP", resourceCulture);
            }
        }
        
        internal static string Enum_27_EN {
            get {
                return ResourceManager.GetString("Enum_27_EN", resourceCulture);
            }
        }
        
        internal static string Enum_27_JP {
            get {
                return ResourceManager.GetString("Enum_27_JP", resourceCulture);
            }
        }
        
        internal static string Enum_270_EN {
            get {
                return ResourceManager.GetString("Enum_270_EN", resourceCulture);
            }
        }
        
        internal static string Enum_270_JP {
            get {
                return ResourceManager.GetString("Enum_270_JP", resourceCulture);
            }
        }
        
        internal static string Enum_271_EN {
            get {
                return ResourceManager.GetString("Enum_271_EN", resourceCulture);
            }
        }
        
        internal static string Enum_271_JP {
            get {
                return ResourceManager.GetString("Enum_271_JP", resourceCulture);
            }
        }
        
        internal static string Enum_272_EN {
            get {
                return ResourceManager.GetString("Enum_272_EN", resourceCulture);
            }
        }
        
        internal static string Enum_272_JP {
            get {
                return ResourceManager.GetString("Enum_272_JP", resourceCulture);
            }
        }
        
        internal static string Enum_273_EN {
            get {
                return ResourceManager.GetString("Enum_273_EN", resourceCulture);
            }
        }
        
        internal static string Enum_273_JP {
            get {
                return ResourceManager.GetString("Enum_273_JP", resourceCulture);
            }
        }
        
        internal static string Enum_274_EN {
            get {
                return ResourceManager.GetString("Enum_274_EN", resourceCulture);
            }
        }
        
        internal static string Enum_274_JP {
            get {
                return ResourceManager.GetString("Enum_274_JP", resourceCulture);
            }
        }
        
        internal static string Enum_275_EN {
            get {
                return ResourceManager.GetString("Enum_275_EN", resourceCulture);
            }
        }
        
        internal static string Enum_275_JP {
            get {
                return ResourceManager.GetString("Enum_275_JP", resourceCulture);
            }
        }
        
        internal static string Enum_276_EN {
            get {
                return ResourceManager.GetString("Enum_276_EN", resourceCulture);
            }
        }
        
        internal static string Enum_276_JP {
            get {
                return ResourceManager.GetString("Enum_276_JP", resourceCulture);
            }
        }
        
        internal static string Enum_277_EN {
            get {
                return ResourceManager.GetString("Enum_277_EN", resourceCulture);
            }
        }
        
        internal static string Enum_277_JP {
            get {
                return ResourceManager.GetString("Enum_277_JP", resourceCulture);
            }
        }
        
        internal static string Enum_278_EN {
            get {
                return ResourceManager.GetString("Enum_278_EN", resourceCulture);
            }
        }
        
        internal static string Enum_278_JP {
            get {
                return ResourceManager.GetString("Enum_278_JP", resourceCulture);
            }
        }
        
        internal static string Enum_279_EN {
            get {
                return ResourceManager.GetString("Enum_279_EN", resourceCulture);
            }
        }
        
        internal static string Enum_279_JP {
            get {
                return ResourceManager.GetString("Enum_279_JP", resourceCulture);
            }
        }
        
        internal static string Enum_28_EN {
            get {
                return ResourceManager.GetString("Enum_28_EN", resourceCulture);
            }
        }
        
        internal static string Enum_28_JP {
            get {
                return ResourceManager.GetString("Enum_28_JP", resourceCulture);
            }
        }
        
        internal static string Enum_280_EN {
            get {
                return ResourceManager.GetString("Enum_280_EN", resourceCulture);
            }
        }
        
        internal static string Enum_280_JP {
            get {
                return ResourceManager.GetString("Enum_280_JP", resourceCulture);
            }
        }
        
        internal static string Enum_281_EN {
            get {
                return ResourceManager.GetString("Enum_281_EN", resourceCulture);
            }
        }
        
        internal static string Enum_281_JP {
            get {
                return ResourceManager.GetString("Enum_281_JP", resourceCulture);
            }
        }
        
        internal static string Enum_282_EN {
            get {
                return ResourceManager.GetString("Enum_282_EN", resourceCulture);
            }
        }
        
        internal static string Enum_282_JP {
            get {
                return ResourceManager.GetString("Enum_282_JP", resourceCulture);
            }
        }
        
        internal static string Enum_283_EN {
            get {
                return ResourceManager.GetString("Enum_283_EN", resourceCulture);
            }
        }
        
        internal static string Enum_283_JP {
            get {
                return ResourceManager.GetString("Enum_283_JP", resourceCulture);
            }
        }
        
        internal static string Enum_284_EN {
            get {
                return ResourceManager.GetString("Enum_284_EN", resourceCulture);
            }
        }
        
        internal static string Enum_284_JP {
            get {
                return ResourceManager.GetString("Enum_284_JP", resourceCulture);
            }
        }
        
        internal static string Enum_285_EN {
            get {
                return ResourceManager.GetString("Enum_285_EN", resourceCulture);
            }
        }
        
        internal static string Enum_285_JP {
            get {
                return ResourceManager.GetString("Enum_285_JP", resourceCulture);
            }
        }
        
        internal static string Enum_286_EN {
            get {
                return ResourceManager.GetString("Enum_286_EN", resourceCulture);
            }
        }
        
        internal static string Enum_286_JP {
            get {
                return ResourceManager.GetString("Enum_286_JP", resourceCulture);
            }
        }
        
        internal static string Enum_287_EN {
            get {
                return ResourceManager.GetString("Enum_287_EN", resourceCulture);
            }
        }
        
        internal static string Enum_287_JP {
            get {
                return ResourceManager.GetString("Enum_287_JP", resourceCulture);
            }
        }
        
        internal static string Enum_288_EN {
            get {
                return ResourceManager.GetString("Enum_288_EN", resourceCulture);
            }
        }
        
        internal static string Enum_288_JP {
            get {
                return ResourceManager.GetString("Enum_288_JP", resourceCulture);
            }
        }
        
        internal static string Enum_289_EN {
            get {
                return ResourceManager.GetString("Enum_289_EN", resourceCulture);
            }
        }
        
        internal static string Enum_289_JP {
            get {
                return ResourceManager.GetString("Enum_289_JP", resourceCulture);
            }
        }
        
        internal static string Enum_29_EN {
            get {
                return ResourceManager.GetString("Enum_29_EN", resourceCulture);
            }
        }
        
        internal static string Enum_29_JP {
            get {
                return ResourceManager.GetString("Enum_29_JP", resourceCulture);
            }
        }
        
        internal static string Enum_290_EN {
            get {
                return ResourceManager.GetString("Enum_290_EN", resourceCulture);
            }
        }
        
        internal static string Enum_290_JP {
            get {
                return ResourceManager.GetString("Enum_290_JP", resourceCulture);
            }
        }
        
        internal static string Enum_291_EN {
            get {
                return ResourceManager.GetString("Enum_291_EN", resourceCulture);
            }
        }
        
        internal static string Enum_291_JP {
            get {
                return ResourceManager.GetString("Enum_291_JP", resourceCulture);
            }
        }
        
        internal static string Enum_292_EN {
            get {
                return ResourceManager.GetString("Enum_292_EN", resourceCulture);
            }
        }
        
        internal static string Enum_292_JP {
            get {
                return ResourceManager.GetString("Enum_292_JP", resourceCulture);
            }
        }
        
        internal static string Enum_293_EN {
            get {
                return ResourceManager.GetString("Enum_293_EN", resourceCulture);
            }
        }
        
        internal static string Enum_293_JP {
            get {
                return ResourceManager.GetString("Enum_293_JP", resourceCulture);
            }
        }
        
        internal static string Enum_294_EN {
            get {
                return ResourceManager.GetString("Enum_294_EN", resourceCulture);
            }
        }
        
        internal static string Enum_294_JP {
            get {
                return ResourceManager.GetString("Enum_294_JP", resourceCulture);
            }
        }
        
        internal static string Enum_295_EN {
            get {
                return ResourceManager.GetString("Enum_295_EN", resourceCulture);
            }
        }
        
        internal static string Enum_295_JP {
            get {
                return ResourceManager.GetString("Enum_295_JP", resourceCulture);
            }
        }
        
        internal static string Enum_296_EN {
            get {
                return ResourceManager.GetString("Enum_296_EN", resourceCulture);
            }
        }
        
        internal static string Enum_296_JP {
            get {
                return ResourceManager.GetString("Enum_296_JP", resourceCulture);
            }
        }
        
        internal static string Enum_297_EN {
            get {
                return ResourceManager.GetString("Enum_297_EN", resourceCulture);
            }
        }
        
        internal static string Enum_297_JP {
            get {
                return ResourceManager.GetString("Enum_297_JP", resourceCulture);
            }
        }
        
        internal static string Enum_298_EN {
            get {
                return ResourceManager.GetString("Enum_298_EN", resourceCulture);
            }
        }
        
        internal static string Enum_298_JP {
            get {
                return ResourceManager.GetString("Enum_298_JP", resourceCulture);
            }
        }
        
        internal static string Enum_299_EN {
            get {
                return ResourceManager.GetString("Enum_299_EN", resourceCulture);
            }
        }
        
        internal static string Enum_299_JP {
            get {
                return ResourceManager.GetString("Enum_299_JP", resourceCulture);
            }
        }
        
        internal static string Enum_3_EN {
            get {
                return ResourceManager.GetString("Enum_3_EN", resourceCulture);
            }
        }
        
        internal static string Enum_3_JP {
            get {
                return ResourceManager.GetString("Enum_3_JP", resourceCulture);
            }
        }
        
        internal static string Enum_30_EN {
            get {
                return ResourceManager.GetString("Enum_30_EN", resourceCulture);
            }
        }
        
        internal static string Enum_30_JP {
            get {
                return ResourceManager.GetString("Enum_30_JP", resourceCulture);
            }
        }
        
        internal static string Enum_300_EN {
            get {
                return ResourceManager.GetString("Enum_300_EN", resourceCulture);
            }
        }
        
        internal static string Enum_300_JP {
            get {
                return ResourceManager.GetString("Enum_300_JP", resourceCulture);
            }
        }
        
        internal static string Enum_301_EN {
            get {
                return ResourceManager.GetString("Enum_301_EN", resourceCulture);
            }
        }
        
        internal static string Enum_301_JP {
            get {
                return ResourceManager.GetString("Enum_301_JP", resourceCulture);
            }
        }
        
        internal static string Enum_302_EN {
            get {
                return ResourceManager.GetString("Enum_302_EN", resourceCulture);
            }
        }
        
        internal static string Enum_302_JP {
            get {
                return ResourceManager.GetString("Enum_302_JP", resourceCulture);
            }
        }
        
        internal static string Enum_303_EN {
            get {
                return ResourceManager.GetString("Enum_303_EN", resourceCulture);
            }
        }
        
        internal static string Enum_303_JP {
            get {
                return ResourceManager.GetString("Enum_303_JP", resourceCulture);
            }
        }
        
        internal static string Enum_304_EN {
            get {
                return ResourceManager.GetString("Enum_304_EN", resourceCulture);
            }
        }
        
        internal static string Enum_304_JP {
            get {
                return ResourceManager.GetString("Enum_304_JP", resourceCulture);
            }
        }
        
        internal static string Enum_305_EN {
            get {
                return ResourceManager.GetString("Enum_305_EN", resourceCulture);
            }
        }
        
        internal static string Enum_305_JP {
            get {
                return ResourceManager.GetString("Enum_305_JP", resourceCulture);
            }
        }
        
        internal static string Enum_306_EN {
            get {
                return ResourceManager.GetString("Enum_306_EN", resourceCulture);
            }
        }
        
        internal static string Enum_306_JP {
            get {
                return ResourceManager.GetString("Enum_306_JP", resourceCulture);
            }
        }
        
        internal static string Enum_307_EN {
            get {
                return ResourceManager.GetString("Enum_307_EN", resourceCulture);
            }
        }
        
        internal static string Enum_307_JP {
            get {
                return ResourceManager.GetString("Enum_307_JP", resourceCulture);
            }
        }
        
        internal static string Enum_308_EN {
            get {
                return ResourceManager.GetString("Enum_308_EN", resourceCulture);
            }
        }
        
        internal static string Enum_308_JP {
            get {
                return ResourceManager.GetString("Enum_308_JP", resourceCulture);
            }
        }
        
        internal static string Enum_309_EN {
            get {
                return ResourceManager.GetString("Enum_309_EN", resourceCulture);
            }
        }
        
        internal static string Enum_309_JP {
            get {
                return ResourceManager.GetString("Enum_309_JP", resourceCulture);
            }
        }
        
        internal static string Enum_31_EN {
            get {
                return ResourceManager.GetString("Enum_31_EN", resourceCulture);
            }
        }
        
        internal static string Enum_31_JP {
            get {
                return ResourceManager.GetString("Enum_31_JP", resourceCulture);
            }
        }
        
        internal static string Enum_310_EN {
            get {
                return ResourceManager.GetString("Enum_310_EN", resourceCulture);
            }
        }
        
        internal static string Enum_310_JP {
            get {
                return ResourceManager.GetString("Enum_310_JP", resourceCulture);
            }
        }
        
        internal static string Enum_311_EN {
            get {
                return ResourceManager.GetString("Enum_311_EN", resourceCulture);
            }
        }
        
        internal static string Enum_311_JP {
            get {
                return ResourceManager.GetString("Enum_311_JP", resourceCulture);
            }
        }
        
        internal static string Enum_312_EN {
            get {
                return ResourceManager.GetString("Enum_312_EN", resourceCulture);
            }
        }
        
        internal static string Enum_312_JP {
            get {
                return ResourceManager.GetString("Enum_312_JP", resourceCulture);
            }
        }
        
        internal static string Enum_313_EN {
            get {
                return ResourceManager.GetString("Enum_313_EN", resourceCulture);
            }
        }
        
        internal static string Enum_313_JP {
            get {
                return ResourceManager.GetString("Enum_313_JP", resourceCulture);
            }
        }
        
        internal static string Enum_314_EN {
            get {
                return ResourceManager.GetString("Enum_314_EN", resourceCulture);
            }
        }
        
        internal static string Enum_314_JP {
            get {
                return ResourceManager.GetString("Enum_314_JP", resourceCulture);
            }
        }
        
        internal static string Enum_315_EN {
            get {
                return ResourceManager.GetString("Enum_315_EN", resourceCulture);
            }
        }
        
        internal static string Enum_315_JP {
            get {
                return ResourceManager.GetString("Enum_315_JP", resourceCulture);
            }
        }
        
        internal static string Enum_316_EN {
            get {
                return ResourceManager.GetString("Enum_316_EN", resourceCulture);
            }
        }
        
        internal static string Enum_316_JP {
            get {
                return ResourceManager.GetString("Enum_316_JP", resourceCulture);
            }
        }
        
        internal static string Enum_317_EN {
            get {
                return ResourceManager.GetString("Enum_317_EN", resourceCulture);
            }
        }
        
        internal static string Enum_317_JP {
            get {
                return ResourceManager.GetString("Enum_317_JP", resourceCulture);
            }
        }
        
        internal static string Enum_318_EN {
            get {
                return ResourceManager.GetString("Enum_318_EN", resourceCulture);
            }
        }
        
        internal static string Enum_318_JP {
            get {
                return ResourceManager.GetString("Enum_318_JP", resourceCulture);
            }
        }
        
        internal static string Enum_319_EN {
            get {
                return ResourceManager.GetString("Enum_319_EN", resourceCulture);
            }
        }
        
        internal static string Enum_319_JP {
            get {
                return ResourceManager.GetString("Enum_319_JP", resourceCulture);
            }
        }
        
        internal static string Enum_32_EN {
            get {
                return ResourceManager.GetString("Enum_32_EN", resourceCulture);
            }
        }
        
        internal static string Enum_32_JP {
            get {
                return ResourceManager.GetString("Enum_32_JP", resourceCulture);
            }
        }
        
        internal static string Enum_320_EN {
            get {
                return ResourceManager.GetString("Enum_320_EN", resourceCulture);
            }
        }
        
        internal static string Enum_320_JP {
            get {
                return ResourceManager.GetString("Enum_320_JP", resourceCulture);
            }
        }
        
        internal static string Enum_321_EN {
            get {
                return ResourceManager.GetString("Enum_321_EN", resourceCulture);
            }
        }
        
        internal static string Enum_321_JP {
            get {
                return ResourceManager.GetString("Enum_321_JP", resourceCulture);
            }
        }
        
        internal static string Enum_322_EN {
            get {
                return ResourceManager.GetString("Enum_322_EN", resourceCulture);
            }
        }
        
        internal static string Enum_322_JP {
            get {
                return ResourceManager.GetString("Enum_322_JP", resourceCulture);
            }
        }
        
        internal static string Enum_323_EN {
            get {
                return ResourceManager.GetString("Enum_323_EN", resourceCulture);
            }
        }
        
        internal static string Enum_323_JP {
            get {
                return ResourceManager.GetString("Enum_323_JP", resourceCulture);
            }
        }
        
        internal static string Enum_324_EN {
            get {
                return ResourceManager.GetString("Enum_324_EN", resourceCulture);
            }
        }
        
        internal static string Enum_324_JP {
            get {
                return ResourceManager.GetString("Enum_324_JP", resourceCulture);
            }
        }
        
        internal static string Enum_325_EN {
            get {
                return ResourceManager.GetString("Enum_325_EN", resourceCulture);
            }
        }
        
        internal static string Enum_325_JP {
            get {
                return ResourceManager.GetString("Enum_325_JP", resourceCulture);
            }
        }
        
        internal static string Enum_326_EN {
            get {
                return ResourceManager.GetString("Enum_326_EN", resourceCulture);
            }
        }
        
        internal static string Enum_326_JP {
            get {
                return ResourceManager.GetString("Enum_326_JP", resourceCulture);
            }
        }
        
        internal static string Enum_327_EN {
            get {
                return ResourceManager.GetString("Enum_327_EN", resourceCulture);
            }
        }
        
        internal static string Enum_327_JP {
            get {
                return ResourceManager.GetString("Enum_327_JP", resourceCulture);
            }
        }
        
        internal static string Enum_328_EN {
            get {
                return ResourceManager.GetString("Enum_328_EN", resourceCulture);
            }
        }
        
        internal static string Enum_328_JP {
            get {
                return ResourceManager.GetString("Enum_328_JP", resourceCulture);
            }
        }
        
        internal static string Enum_329_EN {
            get {
                return ResourceManager.GetString("Enum_329_EN", resourceCulture);
            }
        }
        
        internal static string Enum_329_JP {
            get {
                return ResourceManager.GetString("Enum_329_JP", resourceCulture);
            }
        }
        
        internal static string Enum_33_EN {
            get {
                return ResourceManager.GetString("Enum_33_EN", resourceCulture);
            }
        }
        
        internal static string Enum_33_JP {
            get {
                return ResourceManager.GetString("Enum_33_JP", resourceCulture);
            }
        }
        
        internal static string Enum_330_EN {
            get {
                return ResourceManager.GetString("Enum_330_EN", resourceCulture);
            }
        }
        
        internal static string Enum_330_JP {
            get {
                return ResourceManager.GetString("Enum_330_JP", resourceCulture);
            }
        }
        
        internal static string Enum_331_EN {
            get {
                return ResourceManager.GetString("Enum_331_EN", resourceCulture);
            }
        }
        
        internal static string Enum_331_JP {
            get {
                return ResourceManager.GetString("Enum_331_JP", resourceCulture);
            }
        }
        
        internal static string Enum_332_EN {
            get {
                return ResourceManager.GetString("Enum_332_EN", resourceCulture);
            }
        }
        
        internal static string Enum_332_JP {
            get {
                return ResourceManager.GetString("Enum_332_JP", resourceCulture);
            }
        }
        
        internal static string Enum_333_EN {
            get {
                return ResourceManager.GetString("Enum_333_EN", resourceCulture);
            }
        }
        
        internal static string Enum_333_JP {
            get {
                return ResourceManager.GetString("Enum_333_JP", resourceCulture);
            }
        }
        
        internal static string Enum_334_EN {
            get {
                return ResourceManager.GetString("Enum_334_EN", resourceCulture);
            }
        }
        
        internal static string Enum_334_JP {
            get {
                return ResourceManager.GetString("Enum_334_JP", resourceCulture);
            }
        }
        
        internal static string Enum_335_EN {
            get {
                return ResourceManager.GetString("Enum_335_EN", resourceCulture);
            }
        }
        
        internal static string Enum_335_JP {
            get {
                return ResourceManager.GetString("Enum_335_JP", resourceCulture);
            }
        }
        
        internal static string Enum_336_EN {
            get {
                return ResourceManager.GetString("Enum_336_EN", resourceCulture);
            }
        }
        
        internal static string Enum_336_JP {
            get {
                return ResourceManager.GetString("Enum_336_JP", resourceCulture);
            }
        }
        
        internal static string Enum_337_EN {
            get {
                return ResourceManager.GetString("Enum_337_EN", resourceCulture);
            }
        }
        
        internal static string Enum_337_JP {
            get {
                return ResourceManager.GetString("Enum_337_JP", resourceCulture);
            }
        }
        
        internal static string Enum_338_EN {
            get {
                return ResourceManager.GetString("Enum_338_EN", resourceCulture);
            }
        }
        
        internal static string Enum_338_JP {
            get {
                return ResourceManager.GetString("Enum_338_JP", resourceCulture);
            }
        }
        
        internal static string Enum_339_EN {
            get {
                return ResourceManager.GetString("Enum_339_EN", resourceCulture);
            }
        }
        
        internal static string Enum_339_JP {
            get {
                return ResourceManager.GetString("Enum_339_JP", resourceCulture);
            }
        }
        
        internal static string Enum_34_EN {
            get {
                return ResourceManager.GetString("Enum_34_EN", resourceCulture);
            }
        }
        
        internal static string Enum_34_JP {
            get {
                return ResourceManager.GetString("Enum_34_JP", resourceCulture);
            }
        }
        
        internal static string Enum_340_EN {
            get {
                return ResourceManager.GetString("Enum_340_EN", resourceCulture);
            }
        }
        
        internal static string Enum_340_JP {
            get {
                return ResourceManager.GetString("Enum_340_JP", resourceCulture);
            }
        }
        
        internal static string Enum_341_EN {
            get {
                return ResourceManager.GetString("Enum_341_EN", resourceCulture);
            }
        }
    }
}
