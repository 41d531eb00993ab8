using System;
using System.Collections.Generic;
using System.Linq;

using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.Common.IA
{


  /// <summary>
  /// Configuración de IADll
  /// </summary>
  [System.ComponentModel.TypeConverter(typeof(CommentPropertyConverter))]
  public class IAOcrZoomConfig : ConfigBase
  {
    /// <summary>
    /// Indica si utilizar o no la interpolación.
    /// </summary>
    public bool Use { get; set; }

    /// <summary>
    /// El valor mínimo del umbral de adaptación
    /// </summary>
    public IADoubleTag RateMin { get; set; }

    /// <summary>
    /// El valor máximo del umbral de adaptación
    /// </summary>
    public IADoubleTag RateMax { get; set; }

    /// <summary>
    /// El número de valores a generar.
    /// </summary>
    public IAIntTag RateCount { get; set; }


    /// <summary>
    /// Read and write both build their flow here, so the same properties and defaults apply in both
    /// directions.
    /// </summary>
    private IniFlow<IAOcrZoomConfig> CreateFlow() {
      var f = new IniFlow<IAOcrZoomConfig>(this);
      f.Add(x => x.Use, false);
      f.Add(x => x.RateMin, new IADoubleTag(1.0));
      f.Add(x => x.RateMax, new IADoubleTag(3.0));
      f.Add(x => x.RateCount, new IAIntTag(3));
      return f;
    }


    override protected bool ReadInner(IniBase ini) {
      return CreateFlow().Read(ini);
    }

    override protected bool WriteInner(IniBase ini, bool all) {
      return CreateFlow().Write(ini, all);
    }

    public List<double> GetRates(IAResult result) {
      // When disabled, the list holds only 1.0, so it is never empty.
      if (Use.Not()) return new List<double>(1) { 1.0 };
      var min = result.GetObject(RateMin);
      var max = result.GetObject(RateMax);
      var count = result.GetObject(RateCount);
      // Distinct drops repeated rates, so each rate appears once in the list.
      return Range.New(min, max).GetLogValues(count).Distinct().ToList(); 
    }

    /// <summary>
    /// Las claves de las tareas de entrada utilizadas
    /// </summary>
    public List<string> UsedTaskKeys { 
      get { var ret = new List<string>();
        // Only tags with a non-empty key add their task keys, and duplicates across tags are kept.
        if (RateMin.Key.Any()) ret.AddRange(RateMin.TaskKeys);
        if (RateMax.Key.Any()) ret.AddRange(RateMax.TaskKeys);
        if (RateCount.Key.Any()) ret.AddRange(RateCount.TaskKeys);
        return ret; } }



  }
}
