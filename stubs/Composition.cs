// Stand-in for the host program's GuiModels.Composition framework: titled edit panes and a
// scrolling collection of parameter editors.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
    public class ParamProxy
    {
    }

    public class ParamEditEventArgs : EventArgs
    {
        public ParamEditEventArgs()
        {
        }

        /// <summary>
        /// The editor also comes as the event's sender, so it is not kept here.
        /// </summary>
        public ParamEditEventArgs(IParamEditorUI editor)
        {
        }
    }

    public class ParamEditSortEventArgs : EventArgs
    {
        /// <summary>
        /// 1 moves up, 2 moves down.
        /// </summary>
        public int Direction { get; set; }
    }

    public delegate void ParamEditEventHandler(object sender, ParamEditEventArgs e);

    public delegate void ParamEditSortEventHandler(object sender, ParamEditSortEventArgs e);

    /// <summary>
    /// A caption along the top and a panel that fills the rest.
    /// </summary>
    public class TitledParamEditPane : UserControl
    {
        protected Label label_Caption;
        protected Panel basepanel;

        public TitledParamEditPane()
        {
            label_Caption = new Label();
            basepanel = new Panel();
            SuspendLayout();
            Size = new Size(640, 200);
            label_Caption.Name = "label_Caption";
            label_Caption.Dock = DockStyle.Top;
            label_Caption.Height = 24;
            label_Caption.TextAlign = ContentAlignment.MiddleLeft;
            basepanel.Name = "basepanel";
            basepanel.Dock = DockStyle.Fill;
            Controls.Add(basepanel);
            Controls.Add(label_Caption);
            ResumeLayout();
        }
    }

    /// <summary>
    /// Adds the Add, Delete, Up and Down buttons inside basepanel.
    /// </summary>
    public class TitledParamCollectionEditPane : TitledParamEditPane
    {
        protected Button button_Add;
        protected Button button_Delete;
        protected Button button_Up;
        protected Button button_Down;

        public TitledParamCollectionEditPane()
        {
            button_Add = NewButton("button_Add", "Add", 0);
            button_Delete = NewButton("button_Delete", "Delete", 1);
            button_Up = NewButton("button_Up", "Up", 2);
            button_Down = NewButton("button_Down", "Down", 3);
            button_Add.Click += (sender, e) => OnAddItem();
            button_Delete.Click += (sender, e) => OnDeleteItem(new ParamEditEventArgs());
            button_Up.Click += (sender, e) => OnSortItem(new ParamEditSortEventArgs { Direction = 1 });
            button_Down.Click += (sender, e) => OnSortItem(new ParamEditSortEventArgs { Direction = 2 });
        }

        private Button NewButton(string name, string text, int column)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.SetBounds(4 + 92 * column, 3, 86, 24);
            basepanel.Controls.Add(button);
            return button;
        }

        public bool Add_Enabled
        {
            set { button_Add.Enabled = value; }
        }

        public bool Delete_Enabled
        {
            set { button_Delete.Enabled = value; }
        }

        public bool Up_Enabled
        {
            set { button_Up.Enabled = value; }
        }

        public bool Down_Enabled
        {
            set { button_Down.Enabled = value; }
        }

        public event ParamEditEventHandler AddItem;
        public event ParamEditEventHandler DeleteItem;
        public event ParamEditSortEventHandler SortItem;

        protected void OnAddItem()
        {
            if (AddItem != null)
            {
                AddItem(this, new ParamEditEventArgs());
            }
        }

        protected void OnDeleteItem(ParamEditEventArgs e)
        {
            if (DeleteItem != null)
            {
                DeleteItem(this, e);
            }
        }

        protected void OnSortItem(ParamEditSortEventArgs e)
        {
            if (SortItem != null)
            {
                SortItem(this, e);
            }
        }
    }

    public interface IParamEditorUI
    {
        bool Selected { get; set; }
    }

    public class ParamEditor : UserControl, IParamEditorUI
    {
        private bool selected;

        public virtual bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        /// <summary>
        /// The position among the collection's editors.
        /// </summary>
        public int Index
        {
            get { return Parent == null ? -1 : Parent.Controls.GetChildIndex(this); }
        }

        public event ParamEditEventHandler Item_Clicked;

        protected void OnItemClicked(ParamEditEventArgs e)
        {
            if (Item_Clicked != null)
            {
                Item_Clicked(this, e);
            }
        }
    }

    /// <summary>
    /// A scrolling list of editors, stacked top to bottom in index order. Every child is an editor.
    /// </summary>
    public abstract class ParamEditorCollection : UserControl
    {
        protected int marginOfScrollBar = SystemInformation.VerticalScrollBarWidth;

        protected ParamEditorCollection()
        {
            AutoScroll = true;
        }

        public abstract int AddEditor(ParamProxy param);

        public int Add(ParamProxy param)
        {
            return AddEditor(param);
        }

        public ParamEditor this[int index]
        {
            get { return (ParamEditor)Controls[index]; }
        }

        public int Count
        {
            get { return Controls.Count; }
        }

        public int[] SelectedIndices
        {
            get
            {
                List<int> indices = new List<int>();
                for (int i = 0; i < Controls.Count; i++)
                {
                    if (((IParamEditorUI)Controls[i]).Selected)
                    {
                        indices.Add(i);
                    }
                }
                return indices.ToArray();
            }
        }

        public int IndexOf(IParamEditorUI editor)
        {
            return Controls.IndexOf(editor as Control);
        }

        public void RemoveAt(int index)
        {
            Control editor = Controls[index];
            Controls.RemoveAt(index);
            editor.Dispose();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            int top = AutoScrollPosition.Y;
            foreach (Control editor in Controls)
            {
                editor.Location = new Point(AutoScrollPosition.X, top);
                top += editor.Height;
            }
            base.OnLayout(e);
        }
    }
}
