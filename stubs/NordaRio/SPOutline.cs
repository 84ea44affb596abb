// Stand-in for the GalmeZo control's bookmark objects (NordaRio SPOutlineCollection / SPOutlineItem, native COM
// objects not on this machine): the collection is an in-memory tree of items addressed by ids, which the control
// fills from a document's outlines (GetBookmark) and writes back into them (SetBookmark).
using System.Collections.Generic;

namespace NordaRio;

public partial class SPOutlineItemObject
{
    internal readonly List<SPOutlineItemObject> Children = new List<SPOutlineItemObject>();
    internal SPOutlineItemObject Parent;

    /// <summary>A copy of the given item's values (not its place in a tree) with the given id.</summary>
    internal static SPOutlineItemObject CopyOf(SPOutlineItem item, int id) => new SPOutlineItemObject
    {
        ItemID = id, ActionType = item.ActionType, JumpPageNumber = item.JumpPageNumber, URI = item.URI,
        FitType = item.FitType, FitLeft = item.FitLeft, FitRight = item.FitRight, FitTop = item.FitTop,
        FitBottom = item.FitBottom, FitZoom = item.FitZoom, FontStyle = item.FontStyle, Title = item.Title,
        OpenChild = item.OpenChild, TextColorR = item.TextColorR, TextColorG = item.TextColorG, TextColorB = item.TextColorB
    };
}

public partial class SPOutlineCollectionObject
{
    private const int Found = 0, NotFound = 1;
    private readonly List<SPOutlineItemObject> topItems = new List<SPOutlineItemObject>();
    private int lastId;

    /// <summary>The top-level items, in order, each with its children.</summary>
    internal IList<SPOutlineItemObject> TopItems => topItems;

    public virtual int GetTopItem(out SPOutlineItem itemParam) => GetItem(0, out itemParam);

    public virtual int GetItem(int indexParam, out SPOutlineItem itemParam) => Item(topItems, indexParam, out itemParam);

    public virtual int GetChild(int idParam, int indexParam, out SPOutlineItem itemParam)
    {
        itemParam = null;
        var parent = Find(idParam);
        return parent == null ? NotFound : Item(parent.Children, indexParam, out itemParam);
    }

    public virtual int GetNext(int idParam, out SPOutlineItem itemParam) => Sibling(idParam, 1, out itemParam);



    /// <summary>Creates a copy of itemParam: as the first child of the item idParam (insertAsChildParam), else as
    /// the next sibling after it; an id that names no item (-1) puts it first on the top level.</summary>
    public virtual int CreateNewItem(int idParam, bool insertAsChildParam, SPOutlineItem itemParam)
    {
        var created = SPOutlineItemObject.CopyOf(itemParam, ++lastId);
        var at = Find(idParam);
        if (at == null)
        {
            if (insertAsChildParam && idParam != -1)
                return NotFound;
            topItems.Insert(0, created);
        }
        else if (insertAsChildParam)
        {
            created.Parent = at;
            at.Children.Insert(0, created);
        }
        else
        {
            created.Parent = at.Parent;
            Siblings(at).Insert(Siblings(at).IndexOf(at) + 1, created);
        }
        return Update();
    }

    public virtual int DeleteAllItems()
    {
        topItems.Clear();
        return Update();
    }

    /// <summary>Adds an item with the next id at the end of the parent's children (the top level for null).</summary>
    internal SPOutlineItemObject Append(SPOutlineItemObject parent, SPOutlineItem values)
    {
        var item = SPOutlineItemObject.CopyOf(values, ++lastId);
        item.Parent = parent;
        (parent == null ? topItems : parent.Children).Add(item);
        Update();
        return item;
    }

    private int Update()
    {
        NumberOfTopLevelItems = topItems.Count;
        foreach (var item in All(topItems))
            item.ChildCount = item.Children.Count;
        return Found;
    }

    private List<SPOutlineItemObject> Siblings(SPOutlineItemObject item) => item.Parent == null ? topItems : item.Parent.Children;

    private SPOutlineItemObject Find(int id)
    {
        foreach (var item in All(topItems))
            if (item.ItemID == id)
                return item;
        return null;
    }

    private int Sibling(int id, int step, out SPOutlineItem itemParam)
    {
        itemParam = null;
        var item = Find(id);
        return item == null ? NotFound : Item(Siblings(item), Siblings(item).IndexOf(item) + step, out itemParam);
    }

    private static int Item(List<SPOutlineItemObject> items, int index, out SPOutlineItem itemParam)
    {
        itemParam = index >= 0 && index < items.Count ? items[index] : null;
        return itemParam == null ? NotFound : Found;
    }

    private static IEnumerable<SPOutlineItemObject> All(IEnumerable<SPOutlineItemObject> items)
    {
        foreach (var item in items)
        {
            yield return item;
            foreach (var child in All(item.Children))
                yield return child;
        }
    }
}
