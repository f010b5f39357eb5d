/*
 * Guard helpers that throw ArgumentNullException, without a parameter name, for null values.
 */
using System;

namespace Agilent.B1500.CommandInterface.Operation {
    class Throw {
        public static void ForNull(object x) {
            if (x == null) {
                throw new System.ArgumentNullException();
            }
        }

        /// <summary>
        /// The array itself is checked first, then each element in turn; the first null stops the
        /// scan.
        /// </summary>
        public static void ForNullArgs(params object[] args) {
            Throw.ForNull(args);
            foreach (var x in args) {
                if (x == null) {
                    throw new System.ArgumentNullException();
                }
            }
        }
    }
}
