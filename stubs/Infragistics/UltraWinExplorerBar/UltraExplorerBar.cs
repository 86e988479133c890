// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): an
// Outlook-style navigation pane. Each group has a header button at the bottom; the selected
// group's container fills the rest. Animation and the style settings are kept but not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum AnimationSpeed { None }

    public enum GroupStyle { Default, OutlookInCaptionView }

    public enum UltraExplorerBarStyle { Default, OutlookNavigationPane }

    public enum UltraExplorerBarViewStyle { Default, Office2003 }

    public class UltraExplorerBarContainerControl : Panel
    {
    }

    public class GroupAppearances
    {
        public GroupAppearances()
        {
            ActiveHeaderAppearance = new Appearance();
            HeaderAppearance = new Appearance();
            HeaderHotTrackAppearance = new Appearance();
            SelectedHeaderAppearance = new Appearance();
        }

        public Appearance ActiveHeaderAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance HeaderHotTrackAppearance { get; set; }
        public Appearance SelectedHeaderAppearance { get; set; }
    }

    public class UltraExplorerBarGroupSettings
    {
        public UltraExplorerBarGroupSettings()
        {
            AppearancesLarge = new GroupAppearances();
            AppearancesSmall = new GroupAppearances();
        }

        public GroupAppearances AppearancesLarge { get; private set; }
        public GroupAppearances AppearancesSmall { get; private set; }
        public GroupStyle Style { get; set; }
    }

    public class UltraExplorerBarGroup
    {
        internal readonly Button Header = new Button { Dock = DockStyle.Bottom, Height = 26, TextImageRelation = TextImageRelation.ImageBeforeText };
        internal UltraExplorerBar Bar;
        private bool visible = true;

        public UltraExplorerBarGroup()
        {
            Settings = new UltraExplorerBarGroupSettings();
            Settings.AppearancesSmall.HeaderAppearance.Changed += delegate
            {
                Header.Image = Settings.AppearancesSmall.HeaderAppearance.Image as Image;
            };
            Header.Click += delegate { Bar.SelectedGroup = this; };
        }

        public UltraExplorerBarContainerControl Container { get; set; }
        public UltraExplorerBarGroupSettings Settings { get; private set; }

        public string Text
        {
            get { return Header.Text; }
            set { Header.Text = value; }
        }

        /// <summary>A hidden group loses its header; if it was selected, the first visible group is selected.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Header.Visible = value;
                if (!value && Bar != null && Bar.SelectedGroup == this)
                    Bar.SelectFirstVisible();
            }
        }

        public int Index
        {
            get { return Bar == null ? -1 : Bar.Groups.IndexOf(this); }
        }
    }

    public class GroupsCollection : IEnumerable<UltraExplorerBarGroup>
    {
        private readonly List<UltraExplorerBarGroup> groups = new List<UltraExplorerBarGroup>();
        private readonly UltraExplorerBar bar;

        internal GroupsCollection(UltraExplorerBar bar)
        {
            this.bar = bar;
        }

        public int Count
        {
            get { return groups.Count; }
        }

        public UltraExplorerBarGroup this[int index]
        {
            get { return groups[index]; }
        }

        public int IndexOf(UltraExplorerBarGroup group)
        {
            return groups.IndexOf(group);
        }

        public void AddRange(UltraExplorerBarGroup[] newGroups)
        {
            foreach (UltraExplorerBarGroup group in newGroups)
            {
                group.Bar = bar;
                groups.Add(group);
                bar.Controls.Add(group.Header);
            }
            if (bar.SelectedGroup == null)
                bar.SelectFirstVisible();
        }

        public IEnumerator<UltraExplorerBarGroup> GetEnumerator()
        {
            return groups.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraExplorerBar : Control, ISupportInitialize
    {
        private UltraExplorerBarGroup selectedGroup;

        public UltraExplorerBar()
        {
            Groups = new GroupsCollection(this);
            GroupSettings = new UltraExplorerBarGroupSettings();
        }

        public bool AnimationEnabled { get; set; }
        public AnimationSpeed AnimationSpeed { get; set; }
        public Appearance Appearance { get; set; }
        public GroupsCollection Groups { get; private set; }
        public UltraExplorerBarGroupSettings GroupSettings { get; private set; }
        public int NavigationMaxGroupHeaders { get; set; }
        public UltraExplorerBarStyle Style { get; set; }
        public DefaultableBoolean UseLargeGroupHeaderImages { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        /// <summary>Shows the selected group's container and hides the others.</summary>
        public UltraExplorerBarGroup SelectedGroup
        {
            get { return selectedGroup; }
            set
            {
                selectedGroup = value;
                foreach (UltraExplorerBarGroup group in Groups)
                {
                    if (group.Container == null)
                        continue;
                    group.Container.Dock = DockStyle.Fill;
                    group.Container.Visible = group == value;
                    group.Header.Font = new Font(Font, group == value ? FontStyle.Bold : FontStyle.Regular);
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            SelectedGroup = selectedGroup;
        }

        internal void SelectFirstVisible()
        {
            foreach (UltraExplorerBarGroup group in Groups)
            {
                if (group.Visible)
                {
                    SelectedGroup = group;
                    return;
                }
            }
        }
    }
}
