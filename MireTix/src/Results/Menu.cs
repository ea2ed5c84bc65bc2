/*
 * A navigation menu tree. Each item keeps its parent, its URI information, its child list and a
 * free Tag. The menu holds a list of root items and a flat list meant for all items.
 */
using System.Collections.Generic;
using System.Diagnostics;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Results
{
    [ DebuggerDisplay("{Info.AbsoluteUri}") ]
    public sealed class MenuItem
    {
        public MenuItem ParentItem { get; }

        /// <summary>
        /// The parent is fixed when the item is built. Adding an item to another item's ChildItems
        /// does not change it.
        /// </summary>
        public MenuItem( MenuItem parentItem, UriResourceInformation information )
        {
            ParentItem = parentItem;
            Info = information;
            ChildItems = new MenuItemCollection();
        }

        public UriResourceInformation Info { get; }

        public MenuItemCollection ChildItems { get; }

        public object Tag
        {
            get;
            set;
        }
    }

    public sealed class MenuItemCollection : List< MenuItem >
    {
        public object Tag
        {
            get;
            set;
        }
    }

    [ DebuggerDisplay("RootItems = {RootItems.Count}, AllItems = {AllItems.Count}") ]
    public sealed class Menu
    {
        /// <summary>
        /// Both lists start empty. Adding an item to RootItems or to any ChildItems list does not
        /// add it to AllItems.
        /// </summary>
        public Menu()
        {
            RootItems = new MenuItemCollection();
            AllItems = new MenuItemCollection();
        }

        public MenuItemCollection RootItems { get; }

        public MenuItemCollection AllItems { get; }
    }

}
