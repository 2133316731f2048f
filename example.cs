/*
 * Registers each argument after the first as a page whose layout field links to the indexed item,
 * runs GetDatasourceDependencies on that item and prints the Uri of each collected dependency.
 */
#:project src
using Sitecore;
using Sitecore.ContentSearch;
using Sitecore.ContentSearch.Pipelines.GetDependencies;
using Sitecore.Data.Items;
using Sitecore.Links;
using Sitecore.Support.ContentSearch.Pipelines.GetDependencies;

// Args: the indexed item, then pages whose layout uses it.
var item = new SitecoreIndexableItem(args[0]);
// The stub link database matches fields by reference, so these links must use the
// FieldIDs.LayoutField object itself.
Globals.LinkDatabase.AddRange(args.Skip(1).Select(page => new ItemLink(new Item(page), FieldIDs.LayoutField, item)));
List<SitecoreItemUniqueId> dependencies = [];
new GetDatasourceDependencies().Process(new GetDependenciesArgs(item, dependencies));
dependencies.ForEach(dependency => Console.WriteLine(dependency.Uri));
