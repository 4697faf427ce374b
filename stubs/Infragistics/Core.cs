// Stands in for the Infragistics controls: a small replacement built on Windows Forms.
// This file holds the pieces the others share: keyed items and their lists, appearances,
// the plain panel and the design-time data source.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Shared
{
    /// <summary>
    /// An item found by its key: tools, columns, bands, tabs, groups and panes.
    /// </summary>
    public abstract class KeyedItemBase
    {
        protected KeyedItemBase(string key)
        {
            Key = key;
        }

        public string Key { get; set; }
    }
}

namespace Infragistics
{
    /// <summary>
    /// A list of keyed items, indexable by position and by key (case-insensitive).
    /// </summary>
    public class KeyedList<T> : Collection<T> where T : KeyedItemBase
    {
        public T this[string key]
        {
            get
            {
                foreach (T item in this)
                {
                    if (string.Equals(item.Key, key, StringComparison.OrdinalIgnoreCase))
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        public void AddRange(IEnumerable items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }
    }
}

namespace Infragistics.Win
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    /// <summary>
    /// Look settings kept for the designer; only Image is shown (on toolbar items).
    /// </summary>
    public class Appearance
    {
        public string TextHAlignAsString { get; set; }

        public object Image { get; set; }
    }
}

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// A plain panel.
    /// </summary>
    public class UltraPanel : Panel
    {
    }
}

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn : KeyedItemBase
    {
        public UltraDataColumn(string key) : base(key)
        {
        }
    }

    public class UltraDataBand
    {
        public string Key { get; set; }

        public KeyedList<UltraDataColumn> Columns { get; } = new KeyedList<UltraDataColumn>();
    }

    /// <summary>
    /// Design-time column list; it holds no rows.
    /// </summary>
    public class UltraDataSource : Component, ISupportInitialize
    {
        public UltraDataSource(IContainer container)
        {
            container.Add(this);
        }

        public UltraDataBand Band { get; } = new UltraDataBand();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
