// Stand-in for the host program's GuiModels text fields: a text box and a combo box, each bound
// to a string proxy through its coordinator.
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    public interface ITextFieldCoordinator
    {
        IStringProxy Proxy { get; set; }
        IItemizer Itemizer { get; set; }
        IMessenger Messenger { get; set; }
        event EventHandler ValueChanged;
    }

    /// <summary>
    /// Writes the field's text through the proxy on every change, then raises ValueChanged.
    /// Showing the proxy's value in the field is never written back.
    /// </summary>
    internal class TextFieldCoordinator : ITextFieldCoordinator
    {
        private Control field;
        private IStringProxy proxy;
        private bool showing;

        internal TextFieldCoordinator(Control field)
        {
            this.field = field;
            field.TextChanged += Field_TextChanged;
        }

        public IStringProxy Proxy
        {
            get { return proxy; }
            set
            {
                if (proxy != null)
                {
                    proxy.ValueAsserted -= Proxy_ValueAsserted;
                }
                proxy = value;
                if (proxy != null)
                {
                    proxy.ValueAsserted += Proxy_ValueAsserted;
                    Quietly(() => field.Text = proxy.Value);
                }
            }
        }

        public IItemizer Itemizer { get; set; }

        public IMessenger Messenger { get; set; }

        public event EventHandler ValueChanged;

        internal void Quietly(Action change)
        {
            showing = true;
            try
            {
                change();
            }
            finally
            {
                showing = false;
            }
        }

        private void Proxy_ValueAsserted(object sender, EventArgs e)
        {
            Quietly(() => field.Text = proxy.Value);
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            if (showing)
            {
                return;
            }
            if (proxy != null)
            {
                proxy.Value = field.Text;
            }
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Cut, Copy, Paste, SelectAll and Select come with TextBox.
    /// </summary>
    public class TextBoxStringField : TextBox, IEditMenu
    {
        private TextFieldCoordinator coordinator;

        public TextBoxStringField()
        {
            coordinator = new TextFieldCoordinator(this);
        }

        public ITextFieldCoordinator Coordinator
        {
            get { return coordinator; }
        }

        public void Delete()
        {
            SelectedText = "";
        }

        public void Rename() { }
        public void DeleteAll() { }
        public void UnSelectAll() { }
        public void Extended() { }
        public void RemarkFlag() { }
    }

    /// <summary>
    /// An editable combo box whose drop-down lists the proxy's choices, fetched anew each time.
    /// </summary>
    public class ComboBoxStringField : ComboBox, IEditMenu
    {
        private TextFieldCoordinator coordinator;

        public ComboBoxStringField()
        {
            coordinator = new TextFieldCoordinator(this);
        }

        public ITextFieldCoordinator Coordinator
        {
            get { return coordinator; }
        }

        public new object[] Items
        {
            set
            {
                base.Items.Clear();
                base.Items.AddRange(value);
            }
        }

        public bool SelectionOnly
        {
            set { DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>
        /// Mono sizes the drop-down before it raises DropDown, so the choices are fetched on
        /// entering the field as well.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            FetchChoices();
            base.OnEnter(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            FetchChoices();
            base.OnDropDown(e);
        }

        private void FetchChoices()
        {
            if (coordinator.Proxy != null)
            {
                coordinator.Quietly(() =>
                {
                    string text = Text;
                    Items = coordinator.Proxy.Enumerate();
                    Text = text;
                });
            }
        }

        public void Cut()
        {
            Copy();
            Delete();
        }

        public void Copy()
        {
            if (SelectionLength > 0)
            {
                Clipboard.SetText(SelectedText);
            }
        }

        public void Paste()
        {
            if (Clipboard.ContainsText())
            {
                SelectedText = Clipboard.GetText();
            }
        }

        public void Delete()
        {
            SelectedText = "";
        }

        public void Rename() { }
        public void DeleteAll() { }
        public void UnSelectAll() { }
        public void Extended() { }
        public void RemarkFlag() { }
    }
}
