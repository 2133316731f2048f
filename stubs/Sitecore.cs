// Stand-in for Sitecore: only the members the processor calls.
using Sitecore.Data.Items;
using System.Collections.Generic;
using System.Linq;

namespace Sitecore
{
  public static class FieldIDs
  {
    public static object LayoutField = new();
  }
  public static class Globals
  {
    public static Links.LinkDatabase LinkDatabase = new();
  }
}

namespace Sitecore.Data.Items
{
  public record Item(string Uri);
}

namespace Sitecore.Links
{
  // A null Source can't be loaded.
  public record ItemLink(Item Source, object Field, Item Target)
  {
    /// <summary>
    /// Returns the stored Source without any lookup, whereas Sitecore's ItemLink loads the source
    /// item from its database and gives null when it cannot.
    /// </summary>
    public Item GetSourceItem() => Source;
  }
  public class LinkDatabase : List<ItemLink>
  {
    public IEnumerable<ItemLink> GetReferrers(Item item, object field) => this.Where(link => link.Target.Uri == item.Uri && link.Field == field);
  }
}

namespace Sitecore.Diagnostics
{
  public static class Assert
  {
    public static void IsNotNull(object value, string name) => System.ArgumentNullException.ThrowIfNull(value, name);
  }
}

namespace Sitecore.ContentSearch
{
  public record SitecoreIndexableItem(string Uri) : Item(Uri);
  public record SitecoreItemUniqueId(string Uri)
  {
    public static implicit operator SitecoreItemUniqueId(string uri) => new(uri);
  }
}

namespace Sitecore.ContentSearch.Pipelines.GetDependencies
{
  public abstract class BaseProcessor
  {
    public abstract void Process(GetDependenciesArgs context);
  }
  public record GetDependenciesArgs(object IndexedItem, List<SitecoreItemUniqueId> Dependencies);
}
