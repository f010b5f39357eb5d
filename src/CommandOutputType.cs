/*
 * Command output kinds, numbered so that String and Vector match CommandInputType.
 */
using System;

namespace Agilent.B1500.CommandInterface.Operation {
    public enum CommandOutputType {
        None = 0,
        String = 1,
        Value = 2,
        Vector = 3
    }
}
