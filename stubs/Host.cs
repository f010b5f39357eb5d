// Stand-in for the host program's InterOpModels and Scripting.Operation parts that the plug-in
// builds on.
using System;

namespace Agilent.B1500.InterOpModels
{
    /// <summary>
    /// Holds the edited object for as long as its editor lives.
    /// </summary>
    public class SingleAutoRefHolder
    {
        private object target;

        public SingleAutoRefHolder(object target)
        {
            this.target = target;
        }
    }
}

namespace Agilent.B1500.Scripting.Operation
{
    public interface IStatementChangeReporter
    {
        event EventHandler StatementChanged;
    }
}
