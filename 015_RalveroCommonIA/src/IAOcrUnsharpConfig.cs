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
  public class IAOcrUnsharpConfig : ConfigBase
  {
    /// <summary>
    /// Indica si utilizar o no el enfoque.
    /// </summary>
    public bool Use { get; set; }

    /// <summary>
    /// El tamaño mínimo de la máscara
    /// </summary>
    public IAIntTag SizeMin { get; set; }

    /// <summary>
    /// El tamaño máximo de la máscara
    /// </summary>
    public IAIntTag SizeMax { get; set; }

    /// <summary>
    /// El número de tamaños utilizado
    /// </summary>
    public IAIntTag SizeCount { get; set; }


    /// <summary>
    /// El factor k mínimo
    /// </summary>
    public IADoubleTag KMin { get; set; }

    /// <summary>
    /// El factor k máximo
    /// </summary>
    public IADoubleTag KMax { get; set; }

    /// <summary>
    /// El número de factores k utilizado
    /// </summary>
    public IAIntTag KCount { get; set; }


    /// <summary>
    /// El número de procesos en paralelo
    /// </summary>
    public int ParallelCount { get; set; }


    /// <summary>
    /// ParallelCount is a plain integer, so unlike the other settings it cannot be taken from a
    /// task result.
    /// </summary>
    private IniFlow<IAOcrUnsharpConfig> CreateFlow() {
      var f = new IniFlow<IAOcrUnsharpConfig>(this);
      f.Add(x => x.Use, false);
      f.Add(x => x.SizeMin, new IAIntTag(1));
      f.Add(x => x.SizeMax, new IAIntTag(5));
      f.Add(x => x.SizeCount, new IAIntTag(3));
      f.Add(x => x.KMin, new IADoubleTag(1.0));
      f.Add(x => x.KMax, new IADoubleTag(1.0));
      f.Add(x => x.KCount, new IAIntTag(1));      
      f.Add(x => x.ParallelCount, 1);
      return f;
    }


    override protected bool ReadInner(IniBase ini) {
      return CreateFlow().Read(ini);
    }

    override protected bool WriteInner(IniBase ini, bool all) {
      return CreateFlow().Write(ini, all);
    }

    public List<int> GetSizes(IAResult result) {
      var min = result.GetObject(SizeMin);
      var max = result.GetObject(SizeMax);
      var count = result.GetObject(SizeCount);
      // Even sizes are raised to the next odd value, so 2 becomes 3 and 4 becomes 5. Distinct then
      // merges sizes that collide, such as 2 and 3 both giving 3.
      return Range.New(min, max).GetLogValues(count).ToList(x => x.IsOdd() ? x : x + 1).Distinct().ToList(); 
    }

    public List<double> GetKs(IAResult result) {
      var min = result.GetObject(KMin);
      var max = result.GetObject(KMax);
      var count = result.GetObject(KCount);
      // Factors use even spacing, unlike the logarithmic spacing of the sizes. The defaults of 1.0
      // to 1.0 leave a single factor after Distinct.
      return Range.New(min, max).GetValues(count).Distinct().ToList(); 
    }



    /// <summary>
    /// Las claves de las tareas de entrada utilizadas
    /// </summary>
    public List<string> UsedTaskKeys { 
      get { var ret = new List<string>();
        // Only tags with a non-empty key add their task keys, and duplicates are kept.
        if (SizeMin.Key.Any()) ret.AddRange(SizeMin.TaskKeys);
        if (SizeMax.Key.Any()) ret.AddRange(SizeMax.TaskKeys);
        if (SizeCount.Key.Any()) ret.AddRange(SizeCount.TaskKeys);
        if (KMin.Key.Any()) ret.AddRange(KMin.TaskKeys);
        if (KMax.Key.Any()) ret.AddRange(KMax.TaskKeys);
        if (KCount.Key.Any()) ret.AddRange(KCount.TaskKeys);
        return ret; } }
  }



}
