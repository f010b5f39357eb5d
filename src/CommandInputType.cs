/*
 * Command input kinds; no member takes 2, which CommandOutputType gives to Value.
 */
using System;

namespace Agilent.B1500.CommandInterface.Operation {
    public enum CommandInputType {
        None = 0,
        String = 1,
        Vector = 3
    }
}
