/*
 * Holds four lookup lists: tool categories, subcategories, substrates and manufacturers. They can
 * be loaded together from a web service, or read from and written to an INI source as child config
 * lists. The Find methods return the first item whose number matches, or null when the list is
 * empty or nothing matches. GetFromServer replaces the list objects rather than filling them, and
 * Flow is rebuilt on every use so that reads and writes act on whatever lists the properties hold
 * at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Ralvero.Common.Data;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
  public class ToolInfos : ConfigBase
  {
    public List<ToolCategory> ToolCategories { get; set; } = new List<ToolCategory>();
    public List<ToolSubcategory> ToolSubcategories { get; set; } = new List<ToolSubcategory>();
    public List<ToolSubstrate> ToolSubstrates { get; set; } = new List<ToolSubstrate>();
    public List<ToolManufacture> ToolManufacture { get; set; } = new List<ToolManufacture>();

    /// <summary>
    /// Created on each access and bound to the current list references. Caching it would keep the
    /// old lists alive after GetFromServer replaces them.
    /// </summary>
    private IniFlow<ToolInfos> Flow
    {
      get
      {
        var f = new IniFlow<ToolInfos>(this);
        f.AddChildConfigList(ToolCategories, "ToolCategories");
        f.AddChildConfigList(ToolSubcategories, "ToolSubcategories");
        f.AddChildConfigList(ToolSubstrates, "ToolSubstrates");
        f.AddChildConfigList(ToolManufacture, "ToolManufacture");
        return f;
      }
    }

    public void GetFromServer(Ralvero.Valvario.KMC.Plugin.IWebService service)
    {
      // The four service calls run concurrently, and each one assigns a different property, so
      // they share no list. WaitAll blocks until all four have finished.
      TaskMixin.WaitAll(new List<Task> {
        Skin.Async(() => ToolCategories = service.GetToolCategory()),
        Skin.Async(() => ToolSubstrates = service.GetToolSubstrate()),
        Skin.Async(() => ToolSubcategories = service.GetToolSubcategory()),
        Skin.Async(() => ToolManufacture = service.GetToolManufacture()) });
    }

    protected override bool ReadInner(IniBase ini)
    {
      // Reads each section into the list instance held when Flow is built.
      return Flow.Read(ini);
    }

    protected override bool WriteInner(IniBase ini, bool all)
    {
      return Flow.Write(ini, all);
    }

    public ToolSubcategory FindSubcategory(int no)
    {
      // On duplicate numbers the first entry in list order wins.
      if (ToolSubcategories.IsNullOrEmpty())
        return null;
      return ToolSubcategories.FirstOrDefault(x => x.No == no);
    }

    public ToolCategory FindCategory(int no)
    {
      if (ToolCategories.IsNullOrEmpty())
        return null;
      return ToolCategories.FirstOrDefault(x => x.No == no);
    }

    public ToolSubstrate FindSubstrate(int no)
    {
      if (ToolSubstrates.IsNullOrEmpty())
        return null;
      return ToolSubstrates.FirstOrDefault(x => x.No == no);
    }

    public ToolManufacture FindManufacture(int no)
    {
      if (ToolManufacture.IsNullOrEmpty())
        return null;
      // Manufacturers are matched on Id, not on No as in the other three lookups.
      return ToolManufacture.FirstOrDefault(x => x.Id == no);
    }

    /// <summary>
    /// Dispatches on the simple name of T, so only these four types are handled and any other
    /// IToolInfo type throws NotSupportedException. Any type with one of these simple names also
    /// matches, whatever its namespace.
    /// </summary>
    public IToolInfo Find<T>(int no) where T: IToolInfo 
    {
      switch (typeof(T).Name)
      {
        case nameof(ToolCategory):
          return FindCategory(no);
        case nameof(ToolSubcategory):
          return FindSubcategory(no);
        case nameof(ToolSubstrate):
          return FindSubstrate(no);
        case nameof(ToolManufacture):
          return FindManufacture(no);
        default:
          throw new NotSupportedException();
      }
    }
  }
}
