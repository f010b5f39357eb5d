/*
 * Contract for an editor pane that exposes its WinForms control, binds to a proxy suite, and
 * reports edits through ValueChanged.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.CommandInterface.Operation {
    public interface ICommandIOSetupEditorUI : IItemizing, IMessaging, IDisposable {
        Control Control { get; }
        void SetProxy(CommandIOSetupProxySuite proxySuite);
        event EventHandler ValueChanged;

        bool IsDummy();
    }
}
