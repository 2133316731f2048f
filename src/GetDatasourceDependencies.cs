/*
 * Adds to an indexed item's dependencies every other item whose layout field links to it, taken
 * from the link database.
 */
using Sitecore.ContentSearch;
using Sitecore.ContentSearch.Pipelines.GetDependencies;
using Sitecore.Data;
using Sitecore.Data.Items;
using Sitecore.Diagnostics;
using Sitecore.Links;
using System.Collections.Generic;
using System.Linq;

namespace Sitecore.Support.ContentSearch.Pipelines.GetDependencies
{
  public class GetDatasourceDependencies : BaseProcessor
  {
    public override void Process(GetDependenciesArgs context)
    {
      Assert.IsNotNull((object)context.IndexedItem, "indexed item");
      Assert.IsNotNull((object)context.Dependencies, "dependencies");
      // Indexables that aren't Sitecore items are skipped.
      Item sourceItemObj = context.IndexedItem as SitecoreIndexableItem;
      if (sourceItemObj != null)
      {
        var links = Globals.LinkDatabase.GetReferrers(sourceItemObj, FieldIDs.LayoutField);
        // Links whose source item can't be loaded and links from the item itself are dropped, and
        // Distinct keeps each URI once.
        var renderingItems = links.Select(l => l.GetSourceItem()?.Uri).Where(uri => uri != null && uri != sourceItemObj.Uri).Distinct();
        context.Dependencies.AddRange(renderingItems.Select(x => (SitecoreItemUniqueId)x));
      }
    }
  }
}
