// Stand-in for the host program's GuiModels framework: the interfaces, menu states and string
// proxies that the plug-in uses, and nothing else.
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    public interface IItemizer
    {
    }

    public interface IMessenger
    {
    }

    public interface IItemizing
    {
        void SetItemizer(IItemizer itemizer);
    }

    public interface IMessaging
    {
        void SetMessenger(IMessenger messenger);
    }

    /// <summary>
    /// The host's Edit commands; MenuStateList names them by their position in this list.
    /// </summary>
    public interface IEditMenu
    {
        void Cut();
        void Copy();
        void Paste();
        void Rename();
        void Delete();
        void DeleteAll();
        void Select();
        void SelectAll();
        void UnSelectAll();
        void Extended();
        void RemarkFlag();
    }

    public delegate void EditMenuChangeRequestEventHandler(int[] list, IEditMenu menu);

    public interface IEditMenuChangeRequestReporter
    {
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;
    }

    /// <summary>
    /// The indices, in IEditMenu's order, of the Edit commands that apply in each state.
    /// </summary>
    public class MenuStateList
    {
        public readonly int[] MenuEditInitState = new int[0];
        // Cut, Copy, Paste, Delete, SelectAll
        public readonly int[] MenuEditTextBoxSelectState = { 0, 1, 2, 4, 7 };
        // Select
        public readonly int[] MenuEditButtonSelectState = { 6 };
        public readonly int[] MenuEditVariousBoxSelectState = { 0, 1, 2, 4, 7 };
    }

    public interface IObjectGuiMediator
    {
        object Target { get; }
        Control Gui { get; }
    }

    public interface IObjectGuiMediatorProvider
    {
        IObjectGuiMediator Create(object target);
        bool Test(object target);
    }

    /// <summary>
    /// What a field reads and writes: the value, the choices, and a request to show the value again.
    /// </summary>
    public interface IStringProxy
    {
        string Value { get; set; }
        string[] Enumerate();
        event EventHandler ValueAsserted;
    }

    public interface IStringProxyManip
    {
        void AssertValueChange();
    }

    public class StringProxy : IStringProxy, IStringProxyManip
    {
        public delegate void SetValueMethod(string value);
        public delegate string GetValueMethod();
        public delegate string[] EnumeratingMethod();

        private SetValueMethod setValue;
        private GetValueMethod getValue;
        private EnumeratingMethod enumerate;

        /// <summary>
        /// a and b are unused here; every caller passes null for them.
        /// </summary>
        public StringProxy(SetValueMethod set, GetValueMethod get, object a, object b, EnumeratingMethod enumerate)
        {
            this.setValue = set;
            this.getValue = get;
            this.enumerate = enumerate;
        }

        public string Value
        {
            get { return getValue(); }
            set { setValue(value); }
        }

        public string[] Enumerate()
        {
            return enumerate == null ? new string[0] : enumerate();
        }

        public event EventHandler ValueAsserted;

        public void AssertValueChange()
        {
            if (ValueAsserted != null)
            {
                ValueAsserted(this, EventArgs.Empty);
            }
        }
    }
}
