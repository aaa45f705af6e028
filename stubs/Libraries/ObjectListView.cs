// Stand-in for the BrightIdeasSoftware ObjectListView library, which can't be had here.
// A ListView that shows objects: one row per object, each cell read from its column's
// AspectName. Mono draws no group headers in Details view, so each group is a header row
// (name, description, task text) above its rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum ColumnSelectBehaviour { None }

        private List<object> m_objects = new List<object>();
        private OLVColumn m_sortColumn;
        private SortOrder m_sortOrder = SortOrder.None;

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public OLVColumn AlwaysGroupByColumn { get; set; }
        public new bool ShowGroups { get; set; } = true;
        public string EmptyListMsg { get; set; }
        public bool UseHyperlinks { get; set; }
        public ImageList GroupImageList { get; set; }
        public bool CopySelectionOnControlC { get; set; }
        public bool CopySelectionOnControlCUsesDragSource { get; set; }
        public bool UseAlternatingBackColors { get; set; }
        public bool UseHotItem { get; set; }
        public bool UseTranslucentHotItem { get; set; }
        public bool ShowFilterMenuOnRightClick { get; set; }
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }

        public event EventHandler<CellClickEventArgs> CellClick;
        public event EventHandler<GroupTaskClickedEventArgs> GroupTaskClicked;

        public void BeginInit() { }
        public void EndInit() { }

        public void SetObjects(IEnumerable objects)
        {
            m_objects = objects == null ? new List<object>() : objects.Cast<object>().ToList();
            BuildList();
        }

        /// <summary>
        /// Rebuilds every row here; the real library refreshes only the row of this object.
        /// </summary>
        public void RefreshObject(object modelObject)
        {
            BuildList();
        }

        public void Sort(OLVColumn column, SortOrder order)
        {
            m_sortColumn = column;
            m_sortOrder = order;
            BuildList();
        }

        /// <summary>Shows the columns of AllColumns whose IsVisible is set, in that order.</summary>
        public void RebuildColumns()
        {
            Columns.Clear();
            Columns.AddRange(AllColumns.Where(c => c.IsVisible).ToArray<ColumnHeader>());
            BuildList();
        }

        private void BuildList()
        {
            BeginUpdate();
            Items.Clear();
            if (m_objects.Count == 0 && !string.IsNullOrEmpty(EmptyListMsg))
            {
                // The message is added as an ordinary gray item, so it counts in Items; the real
                // library draws it over an empty list.
                Items.Add(new ListViewItem(EmptyListMsg) { ForeColor = Color.Gray });
            }
            IEnumerable<object> rows = m_objects;
            if (m_sortColumn != null && m_sortOrder != SortOrder.None)
            {
                // Orders by each cell's text with the current culture, whereas the real library
                // compares the aspect values themselves, so numbers and dates can sort differently
                // here.
                rows = m_sortOrder == SortOrder.Ascending
                    ? rows.OrderBy(o => m_sortColumn.GetAspectText(o), StringComparer.CurrentCulture)
                    : rows.OrderByDescending(o => m_sortColumn.GetAspectText(o), StringComparer.CurrentCulture);
            }
            if (AlwaysGroupByColumn != null && ShowGroups)
            {
                // Each group becomes a bold header row carrying the OLVGroup in its Tag, instead
                // of a ListView group; groups keep the order of their first row.
                foreach (var group in rows.GroupBy(o => AlwaysGroupByColumn.GetAspectText(o)))
                {
                    OLVGroup olvGroup = AlwaysGroupByColumn.FindGroup(group.Key);
                    ListViewItem header = new ListViewItem(new[] { olvGroup.Header, olvGroup.Subtitle ?? "", olvGroup.Task ?? "" });
                    header.Tag = olvGroup;
                    header.Font = new Font(Font, FontStyle.Bold);
                    header.BackColor = Color.Gainsboro;
                    Items.Add(header);
                    foreach (object row in group)
                    {
                        Items.Add(MakeItem(row));
                    }
                }
            }
            else
            {
                foreach (object row in rows)
                {
                    Items.Add(MakeItem(row));
                }
            }
            EndUpdate();
        }

        private ListViewItem MakeItem(object row)
        {
            ListViewItem item = new ListViewItem { Tag = row, UseItemStyleForSubItems = false };
            for (int i = 0; i < Columns.Count; i++)
            {
                OLVColumn column = Columns[i] as OLVColumn;
                string text = column == null ? "" : column.GetAspectText(row);
                ListViewItem.ListViewSubItem subItem = i == 0 ? item.SubItems[0] : item.SubItems.Add(text);
                subItem.Text = text;
                if (UseHyperlinks && column != null && column.Hyperlink)
                {
                    subItem.ForeColor = Color.Blue;
                    subItem.Font = new Font(Font, FontStyle.Underline);
                }
            }
            return item;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ListViewHitTestInfo hit = HitTest(e.Location);
            if (hit.Item == null)
            {
                return;
            }
            // A click anywhere on a header row raises GroupTaskClicked when the group has a task;
            // the real library raises it only for a click on the task link.
            OLVGroup group = hit.Item.Tag as OLVGroup;
            if (group != null)
            {
                if (!string.IsNullOrEmpty(group.Task) && GroupTaskClicked != null)
                {
                    GroupTaskClicked(this, new GroupTaskClickedEventArgs(group));
                }
                return;
            }
            if (CellClick != null)
            {
                CellClick(this, new CellClickEventArgs(hit.Item, hit.SubItem));
            }
        }
    }

    public class OLVColumn : ColumnHeader
    {
        private readonly List<OLVGroup> m_groups = new List<OLVGroup>();

        public string AspectName { get; set; }
        public Func<object, object> AspectGetter { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool Hyperlink { get; set; }
        public bool UseInitialLetterForGroup { get; set; }
        public int MaximumWidth { get; set; } = -1;
        public int MinimumWidth { get; set; } = -1;
        public Color HeaderForeColor { get; set; }
        public string ToolTipText { get; set; }

        /// <summary>
        /// Defines one group per value: rows whose aspect equals values[i] go under a header
        /// showing names[i], descriptions[i] and tasks[i]; tags[i] is handed back on a task click.
        /// </summary>
        public void MakeEqualGroupies(string[] values, string[] names, object[] imageKeys, string[] descriptions, string[] tasks, string[] tags)
        {
            m_groups.Clear();
            for (int i = 0; i < values.Length; i++)
            {
                m_groups.Add(new OLVGroup(values[i], names[i], imageKeys[i], descriptions[i], tasks[i], tags[i]));
            }
        }

        internal OLVGroup FindGroup(string value)
        {
            return m_groups.FirstOrDefault(g => g.Key == value) ?? new OLVGroup(value, value, null, null, null, value);
        }

        internal string GetAspectText(object row)
        {
            if (AspectGetter == null)
            {
                return Convert.ToString(MakeGetter(row.GetType(), AspectName)(row));
            }
            return Convert.ToString(AspectGetter(row));
        }

        /// <summary>Reads the field or property named aspectName; any other name reads as null.</summary>
        internal static Func<object, object> MakeGetter(Type type, string aspectName)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            FieldInfo field = string.IsNullOrEmpty(aspectName) ? null : type.GetField(aspectName, flags);
            if (field != null)
            {
                return field.GetValue;
            }
            PropertyInfo property = string.IsNullOrEmpty(aspectName) ? null : type.GetProperty(aspectName, flags);
            if (property != null)
            {
                return property.GetValue;
            }
            // A dotted path or a method name reads as null here, while the real library's
            // AspectName accepts both.
            return row => null;
        }
    }

    public class TypedObjectListView<T> where T : class
    {
        private readonly ObjectListView m_listView;

        public TypedObjectListView(ObjectListView listView)
        {
            m_listView = listView;
        }

        public void GenerateAspectGetters()
        {
            foreach (OLVColumn column in m_listView.AllColumns)
            {
                column.AspectGetter = OLVColumn.MakeGetter(typeof(T), column.AspectName);
            }
        }
    }

    public class OLVGroup
    {
        internal OLVGroup(string key, string header, object imageKey, string subtitle, string task, object tag)
        {
            Key = key;
            Header = header;
            Subtitle = subtitle;
            Task = task;
            Tag = tag;
        }

        public string Key { get; }
        public string Header { get; }
        public string Subtitle { get; }
        public string Task { get; }
        public object Tag { get; }
    }

    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(ListViewItem item, ListViewItem.ListViewSubItem subItem)
        {
            Item = item;
            SubItem = subItem;
        }

        public ListViewItem Item { get; }
        public ListViewItem.ListViewSubItem SubItem { get; }
        public object Model { get { return Item.Tag; } }
    }

    public class GroupTaskClickedEventArgs : EventArgs
    {
        public GroupTaskClickedEventArgs(OLVGroup group)
        {
            Group = group;
        }

        public OLVGroup Group { get; }
    }
}
