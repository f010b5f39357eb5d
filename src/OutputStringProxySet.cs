using System;
using Agilent.B1500.GuiModels ;
using Agilent.B1500.CommandInterface.ServiceInterface ;

namespace Agilent.B1500.CommandInterface.Operation {
    /// <summary>
    /// <para>Proxy set for <b>CONTROL_OUT</b> command.</para>
    /// </summary>
    public class OutputStringProxySet {

        /// <summary>
        /// Property for obtaining proxy bound to a variable object
        /// corresponding to <b>RESULT</b> argument.</summary>
        internal StringProxy Result {
            get { 
                if (result == null) {
                    // Built once on first access and cached, so every later caller shares the same
                    // proxy instance.
                    result = OutputResultProxy.Create(info, command) ;
                }
                return result ;
            }
        }
        
        /// <summary>
        /// Property for obtaining proxy bound to a variable object
        /// corresponding to <b>STRVALUE</b> argument.</summary>
        internal StringProxy StrValue {
            get { 
                if (strValue == null) {
                    // Cached after first creation; repeated reads of this property return the same
                    // proxy.
                    strValue = OutputStdoutProxy.Create(info, command) ;
                }
                return strValue ;
            }
        }

        /// <summary>
        /// Property for obtaining proxy bound to a variable object
        /// corresponding to <b>READACTUALLY</b> argument. </summary>
        internal StringProxy ReadActually {
            get { 
                if (readActually == null) {
                    // Lazily created and cached like the other proxies, so the pane's field and
                    // any other user stay bound to one instance.
                    readActually = OutputStdoutCountOutProxy.Create(info, command) ;
                }
                return readActually ;
            }
        }
        /// <summary>
        /// Proxy instance related to output string.
        /// </summary>
        private StringProxy result ;
        /// <summary>
        /// Proxy instance related to output string value.
        /// </summary>
        private StringProxy strValue ;
        /// <summary>
        /// Proxy instance related to actually read the number of characters.
        /// </summary>
        private StringProxy readActually ;
        /// <summary>
        /// Variable information.
        /// </summary>
        private VariableInfo info;
        /// <summary>
        /// CommandInterface instance.
        /// </summary>
        private ICommandInterface command ;
        #region Internal constructor
        /// <summary>
        /// Creates instance by specifying arguments.
        /// </summary>
        /// <param name="argInfo">> VariableInfo object.</param>
        /// <param name="argCommand">> ICommandInterface instance.</param>
        internal OutputStringProxySet(VariableInfo argInfo,
                                      ICommandInterface argCommand) {
            // Both arguments are required because every proxy getter passes them to a Create call;
            // a null here would otherwise surface only on first property access.
            if ( argInfo == null || argCommand == null) {
                throw new ArgumentNullException() ;
            }
            // Proxies start unset so each getter builds its proxy lazily on first access.
            this.result = null ;
            this.strValue = null ;
            this.readActually = null ;
            this.info = argInfo ;
            this.command = argCommand ;
        }
        #endregion
    }
}
